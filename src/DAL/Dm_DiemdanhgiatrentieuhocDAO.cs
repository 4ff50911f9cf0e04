/*
 * Reads and writes rows of one lookup table through stored procedures, plus one parameterized text
 * query for the id check. Each database method opens its own SqlConnection inside a using block,
 * copies entity properties into named parameters, and executes, so no connection or transaction is
 * shared between calls. The only state the methods share is ConnectionString from BaseDAO. Row
 * reads all go through GetOnlyOneEntityFromReader, so a column change there affects both select
 * methods. SqlExceptions are rethrown as plain Exception objects that carry the SqlException's
 * message and its InnerException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Common;

namespace GalnoTix.DAL
{
	/// <summary> 
	///	Data access object serves for bussiness.
	/// </summary>
    public class Dm_DiemdanhgiatrentieuhocDAO : BaseDAO
	{
        #region " constructors "

        public Dm_DiemdanhgiatrentieuhocDAO() : base() {}
        /// <summary>
        /// The connection string given here becomes the ConnectionString that every method below
        /// opens a fresh connection with.
        /// </summary>
        public Dm_DiemdanhgiatrentieuhocDAO(string strConnect) : base(strConnect) { }

        #endregion
        #region "Insert data base"
        /// <summary>
		/// Insert data to database
		/// </summary>
		public void Create(GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc objDm_Diemdanhgiatrentieuhoc)
		{
			try
			{
                // The using block closes and disposes the connection when the call ends, including
                // when ExecuteNonQuery throws.
                using (SqlConnection SqlConnection = new SqlConnection(ConnectionString))
				{
                    SqlCommand sqcmInsert = new SqlCommand("sp_Dm_Diemdanhgiatrentieuhoc_Ins", SqlConnection);
					sqcmInsert.CommandType = CommandType.StoredProcedure;

					// Parameters are matched to the procedure by name, so their order here does
					// not matter. A null property puts null rather than DBNull.Value into Value,
					// and SqlClient then treats the parameter as not supplied.
					sqcmInsert.Parameters.Add("@Diemdanhgiatrentieuhocid", System.Data.SqlDbType.VarChar).Value = objDm_Diemdanhgiatrentieuhoc.Diemdanhgiatrentieuhocid;
					sqcmInsert.Parameters.Add("@Tendiemdanhgiatrentieuhoc", System.Data.SqlDbType.NVarChar).Value = objDm_Diemdanhgiatrentieuhoc.Tendiemdanhgiatrentieuhoc;
					sqcmInsert.Parameters.Add("@Ghichu", System.Data.SqlDbType.NVarChar).Value = objDm_Diemdanhgiatrentieuhoc.Ghichu;
                    sqcmInsert.Parameters.Add("@Ischangeable", System.Data.SqlDbType.Bit).Value = objDm_Diemdanhgiatrentieuhoc.Ischangeable;

					// The connection is opened only after the command is fully built, so it stays
					// open just for the execute. The affected-row count from ExecuteNonQuery is
					// not used, so a call that inserts nothing still returns normally.
					SqlConnection.Open();
					sqcmInsert.ExecuteNonQuery();
				}
			}
            catch (SqlException ex)
			{
				// Only SqlException is caught here; an exception of any other type, such as a
				// failed Open on a bad connection string, reaches the caller unchanged.
				throw new Exception(ex.Message, ex.InnerException);
			}
		}
        #endregion
		
        #region "Update to database"
        /// <summary>
		/// Update data to database
		/// </summary>
        public void Update(GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc objDm_Diemdanhgiatrentieuhoc)
		{
			try
			{
                using (SqlConnection SqlConnection = new SqlConnection(ConnectionString))
				{
                    // Same parameter set as Create. The id only identifies the row, and which
                    // columns change is decided inside the update procedure.
                    SqlCommand sqcmUpdate = new SqlCommand("sp_Dm_Diemdanhgiatrentieuhoc_Upd", SqlConnection);
					sqcmUpdate.CommandType = CommandType.StoredProcedure;

					sqcmUpdate.Parameters.Add("@Diemdanhgiatrentieuhocid", System.Data.SqlDbType.VarChar).Value = objDm_Diemdanhgiatrentieuhoc.Diemdanhgiatrentieuhocid;
					sqcmUpdate.Parameters.Add("@Tendiemdanhgiatrentieuhoc", System.Data.SqlDbType.NVarChar).Value = objDm_Diemdanhgiatrentieuhoc.Tendiemdanhgiatrentieuhoc;
					sqcmUpdate.Parameters.Add("@Ghichu", System.Data.SqlDbType.NVarChar).Value = objDm_Diemdanhgiatrentieuhoc.Ghichu;
                    sqcmUpdate.Parameters.Add("@Ischangeable", System.Data.SqlDbType.Bit).Value = objDm_Diemdanhgiatrentieuhoc.Ischangeable;

					SqlConnection.Open();
					sqcmUpdate.ExecuteNonQuery();
				}
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
		}
        #endregion

        #region "Insert and Update records"
        /// <summary>
        /// insert a only entity or multi entity
        /// </summary>
        /// <param name="objDm_Diemdanhgiatrentieuhoc">Entity object</param>
        /// <param name="IsAddEdit">equal "A":Insert,"E":Update</param>
        public void Create_Update(GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc objDm_Diemdanhgiatrentieuhoc, string IsAddEdit)
        {
            try
            {
                using (SqlConnection SqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqcmInsertUpdate = new SqlCommand("sp_Dm_Diemdanhgiatrentieuhoc_InsUpd", SqlConnection);
                    sqcmInsertUpdate.CommandType = CommandType.StoredProcedure;

                    // Char with size 1 means only the first character is sent, so for example
                    // "Add" reaches the procedure as "A". Per the doc comment, "A" selects insert
                    // and "E" selects update.
                    sqcmInsertUpdate.Parameters.Add("@flag", System.Data.SqlDbType.Char, 1).Value = IsAddEdit;
                    sqcmInsertUpdate.Parameters.Add("@Diemdanhgiatrentieuhocid", System.Data.SqlDbType.VarChar).Value = objDm_Diemdanhgiatrentieuhoc.Diemdanhgiatrentieuhocid;
                    sqcmInsertUpdate.Parameters.Add("@Tendiemdanhgiatrentieuhoc", System.Data.SqlDbType.NVarChar).Value = objDm_Diemdanhgiatrentieuhoc.Tendiemdanhgiatrentieuhoc;
                    sqcmInsertUpdate.Parameters.Add("@Ghichu", System.Data.SqlDbType.NVarChar).Value = objDm_Diemdanhgiatrentieuhoc.Ghichu;
                    sqcmInsertUpdate.Parameters.Add("@Ischangeable", System.Data.SqlDbType.Bit).Value = objDm_Diemdanhgiatrentieuhoc.Ischangeable;
                    
                    SqlConnection.Open();
                    sqcmInsertUpdate.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion

        #region "Read a data row Dm_Diemdanhgiatrentieuhoc"

		/// <summary>
		/// Return Entity from a reader
		/// </summary>
		/// <param name="reader"></param>
		/// <returns>GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc</returns>
        public GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc GetOnlyOneEntityFromReader(IDataReader reader)
		{
            // The entity is built before any column is read; the caller must already have
            // positioned the reader on a row with Read().
            GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc entityDm_Diemdanhgiatrentieuhoc = new GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc();

			try
			{
				// ToString() on a database NULL gives an empty string, so NULL text columns arrive
				// as "" rather than null.
				entityDm_Diemdanhgiatrentieuhoc.Diemdanhgiatrentieuhocid = reader["Diemdanhgiatrentieuhocid"].ToString();
				entityDm_Diemdanhgiatrentieuhoc.Tendiemdanhgiatrentieuhoc = reader["Tendiemdanhgiatrentieuhoc"].ToString();
				entityDm_Diemdanhgiatrentieuhoc.Ghichu = reader["Ghichu"].ToString();
                // A NULL Ischangeable makes Convert.ToBoolean throw InvalidCastException. That is
                // not a SqlException, so the catch below does not wrap it.
                entityDm_Diemdanhgiatrentieuhoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);

				return entityDm_Diemdanhgiatrentieuhoc;
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
		}
		#endregion 

		#region "Delete"
		/// <summary>
		/// Delete information in the Dm_Diemdanhgiatrentieuhoc database
		/// </summary>
		/// <param name="objDm_Diemdanhgiatrentieuhoc"></param>
        public void Delete(GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc objDm_Diemdanhgiatrentieuhoc)
		{
			try
			{
                using (SqlConnection SqlConnection = new SqlConnection(ConnectionString))
				{
                    SqlCommand sqlcmdelete = new SqlCommand("sp_Dm_Diemdanhgiatrentieuhoc_Del", SqlConnection);
					sqlcmdelete.CommandType = CommandType.StoredProcedure;
					// Only the id is taken from the entity. Its other properties play no part in
					// the delete.
					sqlcmdelete.Parameters.Add("@Diemdanhgiatrentieuhocid", System.Data.SqlDbType.VarChar).Value = objDm_Diemdanhgiatrentieuhoc.Diemdanhgiatrentieuhocid;
					SqlConnection.Open();
					sqlcmdelete.ExecuteNonQuery();
				}
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
			

		}
        /// <summary>
        /// Delete information in the Dm_Diemdanhgiatrentieuhoc database
        /// </summary>
        /// <param name="strIDEntity">Primary key</param>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection SqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlcmdelete = new SqlCommand("sp_Dm_Diemdanhgiatrentieuhoc_Del", SqlConnection);
                    sqlcmdelete.CommandType = CommandType.StoredProcedure;
                    // A null strIDEntity leaves the parameter unsupplied, so the procedure's own
                    // default or error decides the outcome.
                    sqlcmdelete.Parameters.Add("@Diemdanhgiatrentieuhocid", System.Data.SqlDbType.VarChar).Value = strIDEntity;
                    SqlConnection.Open();
                    sqlcmdelete.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
		#endregion

		#region	"Select"
		/// <summary>
		/// Select all entity
		/// </summary>
		/// <returns>List of entities.</returns>
        public List<GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc> SelectAllEntity(string strFilterExp)
		{
            List<GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc> listDm_Diemdanhgiatrentieuhoc = new List<GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc>();

			try
			{
                using (SqlConnection SqlConnection = new SqlConnection(ConnectionString))
				{
                    SqlCommand sqlcmdSelect = new SqlCommand("sp_Dm_Diemdanhgiatrentieuhoc_Select", SqlConnection);

                    sqlcmdSelect.CommandType = CommandType.StoredProcedure;
                    // The filter string goes to the procedure unchanged, and how it narrows the
                    // rows is defined there. A null filter is handled the same way as a null id in
                    // the write methods.
                    sqlcmdSelect.Parameters.Add("@filter", System.Data.SqlDbType.NVarChar).Value = strFilterExp;
                    SqlConnection.Open();
					// CloseConnection closes the connection as soon as the reader is disposed; the
					// outer using then disposes a connection that is already closed.
					using (IDataReader reader = sqlcmdSelect.ExecuteReader(CommandBehavior.CloseConnection))
					{
						// Each row becomes a new entity. An empty result returns an empty list,
						// never null.
						while (reader.Read())
							listDm_Diemdanhgiatrentieuhoc.Add(GetOnlyOneEntityFromReader(reader));
					}
				}
				return listDm_Diemdanhgiatrentieuhoc;
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
		}

		/// <summary>
		/// Select only one entity by Primary key
		/// </summary>
		/// <param name="strIDEntity">Primary key.</param>
		/// <returns>Entity Object.</returns>
        public GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc SelectOnlyOneEntityByID(string strIDEntity)
		{
            // The entity is created up front, so when no row matches the caller gets an entity
            // with default property values instead of null. Callers cannot tell "not found" from a
            // null return.
            GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc entityDm_Diemdanhgiatrentieuhoc = new GalnoTix.Entity.Dm_Diemdanhgiatrentieuhoc();
			try
			{
                using (SqlConnection SqlConnection = new SqlConnection(ConnectionString))
				{
                    SqlCommand sqlcmdSelect = new SqlCommand("sp_Dm_Diemdanhgiatrentieuhoc_GetEntityByID", SqlConnection);

                    sqlcmdSelect.CommandType = CommandType.StoredProcedure;
                    // Unlike the write methods, the id here is sent as NVarChar.
                    sqlcmdSelect.Parameters.Add("@diemdanhgiatrentieuhocid", System.Data.SqlDbType.NVarChar).Value = strIDEntity;
                    SqlConnection.Open();
					// SingleRow asks the provider for at most one row. Only the first matching row
					// is ever mapped.
					using (IDataReader reader = sqlcmdSelect.ExecuteReader(CommandBehavior.SingleRow))
					{
						if (reader.Read()) 
							entityDm_Diemdanhgiatrentieuhoc = GetOnlyOneEntityFromReader(reader);
					}
				}
				return entityDm_Diemdanhgiatrentieuhoc;
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
		}
		#endregion

        #region "Check ID entity (PRIMARY) duplicate"
        /// <summary>
        /// Check ID entity (PRIMARY) duplicate
        /// </summary>
        /// <param name="strID">Primary key</param>
        /// <returns>
        /// 0: Not exits
        /// 1: exits
        /// </returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection SqlConnection = new SqlConnection(ConnectionString))
                {
                    // A parameterized text query is used here instead of a stored procedure, so
                    // the id is passed as a value and never spliced into the SQL text.
                    SqlCommand sqlcmdSelect = new SqlCommand("Select DiemDanhGiaTrenTieuHocID from Dm_Diemdanhgiatrentieuhoc Where (DiemDanhGiaTrenTieuHocID=@id)", SqlConnection);

                    sqlcmdSelect.CommandType = CommandType.Text;
                    // A null id is replaced by "", so the query still runs and matches only rows
                    // whose id is an empty string.
                    sqlcmdSelect.Parameters.Add("@id", System.Data.SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dtbLoadData = new DataTable("LOADDATA");
                    SqlDataAdapter sqlApdater = new SqlDataAdapter();
                    sqlApdater.SelectCommand = sqlcmdSelect;
                    SqlConnection.Open();
                    // Fill loads every matching row into the in-memory table before the count is
                    // taken.
                    sqlApdater.Fill(dtbLoadData);

                    // The result is the number of matching rows, not a 0/1 flag. For example, two
                    // rows with the same id return 2, so callers should test for a value greater
                    // than 0.
                    if (dtbLoadData == null || dtbLoadData.Rows.Count == 0)
                        return 0;
                    else
                        return dtbLoadData.Rows.Count;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion

        #region "Load items into a list"

        /// <summary>
        /// Select all entity into List
        /// </summary>
        /// <returns>List Object.</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection SqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlcmdSelect = new SqlCommand("sp_Dm_Diemdanhgiatrentieuhoc_Load", SqlConnection);

                    sqlcmdSelect.CommandType = CommandType.StoredProcedure;
                    sqlcmdSelect.Parameters.Add("@filter", System.Data.SqlDbType.NVarChar).Value = strFilterExp;
                    // The table is named "LOADDATA". Its columns are whatever the load procedure
                    // returns, so they may differ from the entity's properties.
                    DataTable dtbLoadData = new DataTable("LOADDATA");
                    SqlDataAdapter sqlApdater = new SqlDataAdapter();
                    sqlApdater.SelectCommand = sqlcmdSelect;
                    SqlConnection.Open();
                    sqlApdater.Fill(dtbLoadData);

                    // A DataTable holds no connection, so it stays usable after the using block
                    // closes the connection on return.
                    return dtbLoadData;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
	}
}
