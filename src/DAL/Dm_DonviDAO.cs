/*
 * Maps the Dm_Donvi table to Dm_Donvi objects through stored procedures, plus one inline SQL query
 * for existence checks. Each method opens its own SqlConnection from the base-class
 * ConnectionString inside a using block, runs one command and disposes the connection before
 * returning, so no connection or transaction spans two calls. The write methods copy the nine
 * entity fields into parameters. The read methods either turn rows back into entities through
 * GetOnlyOneEntityFromReader or return them raw as a DataTable. A SqlException is rewrapped as a
 * plain Exception carrying the SQL message, while other exceptions pass through unwrapped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Class ánh xạ bằng Stored Procedure cho table Dm_Donvi 
    /// </summary>
    public class Dm_DonviDAO: BaseDAO
    {
		#region Constructors
        /// <summary>
        /// Uses the base class's parameterless constructor, so ConnectionString is whatever that
        /// constructor sets.
        /// </summary>
        public Dm_DonviDAO()
        {
        }

		/// <summary>
		/// Stores the connection string in the base class, and every method below opens a new
		/// connection from it.
		/// </summary>
		public Dm_DonviDAO(string strConnect)
			: base(strConnect)
		{
		}
		#endregion

        /// <summary>
        /// Add any object  into Entity 
        /// </summary>
        /// <param name="objDm_Donvi">Object Dm_DonviEntity</param>
        public void Create(Dm_Donvi objDm_Donvi)
        {
            try                  
            {                
                // The using block disposes the connection even when ExecuteNonQuery throws, so a
                // failed insert does not leave it open.
                using(SqlConnection sqlConnect = new SqlConnection(ConnectionString))
                {
                SqlCommand sqlCmd = new SqlCommand("sp_Dm_Donvi_Ins", sqlConnect);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // Parameters are added without a size, so SqlClient sizes each one from its value.
                // A null property is sent as not supplied rather than as DBNull.Value.
                sqlCmd.Parameters.Add("@Donviid", SqlDbType.NVarChar).Value = objDm_Donvi.Donviid;
                sqlCmd.Parameters.Add("@Fk_Matinhid", SqlDbType.NVarChar).Value = objDm_Donvi.Fk_Matinhid;
                // Fk_Capquanlyid alone is sent as non-Unicode VarChar; the other text fields go as
                // NVarChar.
                sqlCmd.Parameters.Add("@Fk_Capquanlyid", SqlDbType.VarChar).Value = objDm_Donvi.Fk_Capquanlyid;
                sqlCmd.Parameters.Add("@Tendonvi", SqlDbType.NVarChar).Value = objDm_Donvi.Tendonvi;
                sqlCmd.Parameters.Add("@Diachi", SqlDbType.NVarChar).Value = objDm_Donvi.Diachi;
                sqlCmd.Parameters.Add("@Dienthoai", SqlDbType.NVarChar).Value = objDm_Donvi.Dienthoai;
                sqlCmd.Parameters.Add("@Fax", SqlDbType.NVarChar).Value = objDm_Donvi.Fax;
                sqlCmd.Parameters.Add("@Email", SqlDbType.NVarChar).Value = objDm_Donvi.Email;
                sqlCmd.Parameters.Add("@Macha", SqlDbType.NVarChar).Value = objDm_Donvi.Macha;
                // The connection is opened only after all parameters are set, so it stays open
                // just for the execute.
                sqlConnect.Open();
                sqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exSql)                
            {                    
                // The new Exception carries the SqlException's message and its InnerException, not
                // the SqlException itself, so details such as the SQL error Number are not in the
                // chain callers receive. Exceptions other than SqlException are not caught here.
                throw new Exception(exSql.Message, exSql.InnerException);
            }  
        }

        /// <summary>
        /// Update any object into Entity Dm_DonviEntity
        /// </summary>
        /// <param name="objDm_Donvi">Object Dm_DonviEntity</param>
        public void Update(Dm_Donvi objDm_Donvi)
        {
            try                  
            {                
                using(SqlConnection sqlConnect = new SqlConnection(ConnectionString))
                {
                // Sends the same nine parameters as Create, in the same order, to the update
                // procedure.
                SqlCommand sqlCmd = new SqlCommand("sp_Dm_Donvi_Upd", sqlConnect);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.Parameters.Add("@Donviid", SqlDbType.NVarChar).Value = objDm_Donvi.Donviid;
                sqlCmd.Parameters.Add("@Fk_Matinhid", SqlDbType.NVarChar).Value = objDm_Donvi.Fk_Matinhid;
                sqlCmd.Parameters.Add("@Fk_Capquanlyid", SqlDbType.VarChar).Value = objDm_Donvi.Fk_Capquanlyid;
                sqlCmd.Parameters.Add("@Tendonvi", SqlDbType.NVarChar).Value = objDm_Donvi.Tendonvi;
                sqlCmd.Parameters.Add("@Diachi", SqlDbType.NVarChar).Value = objDm_Donvi.Diachi;
                sqlCmd.Parameters.Add("@Dienthoai", SqlDbType.NVarChar).Value = objDm_Donvi.Dienthoai;
                sqlCmd.Parameters.Add("@Fax", SqlDbType.NVarChar).Value = objDm_Donvi.Fax;
                sqlCmd.Parameters.Add("@Email", SqlDbType.NVarChar).Value = objDm_Donvi.Email;
                sqlCmd.Parameters.Add("@Macha", SqlDbType.NVarChar).Value = objDm_Donvi.Macha;
                sqlConnect.Open();
                sqlCmd.ExecuteNonQuery(); 
                }
            }
            catch (SqlException exSql)                
            {                    
				throw new Exception(exSql.Message, exSql.InnerException);
            }  
        }

        public void Create_Update(Dm_Donvi objDm_Donvi, string IsAddEdit)
        {
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(ConnectionString))
                {
                    // A single procedure takes the mode in @flag; its other nine parameters match
                    // Create and Update.
                    SqlCommand sqlCmd = new SqlCommand("sp_Dm_Donvi_InsUpd", sqlConnect);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    // Because the size is fixed at 1, only the first character of IsAddEdit is
                    // sent; for example, "AE" would go as "A".
                    sqlCmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    sqlCmd.Parameters.Add("@Donviid", SqlDbType.NVarChar).Value = objDm_Donvi.Donviid;
                    sqlCmd.Parameters.Add("@Fk_Matinhid", SqlDbType.NVarChar).Value = objDm_Donvi.Fk_Matinhid;
                    sqlCmd.Parameters.Add("@Fk_Capquanlyid", SqlDbType.VarChar).Value = objDm_Donvi.Fk_Capquanlyid;
                    sqlCmd.Parameters.Add("@Tendonvi", SqlDbType.NVarChar).Value = objDm_Donvi.Tendonvi;
                    sqlCmd.Parameters.Add("@Diachi", SqlDbType.NVarChar).Value = objDm_Donvi.Diachi;
                    sqlCmd.Parameters.Add("@Dienthoai", SqlDbType.NVarChar).Value = objDm_Donvi.Dienthoai;
                    sqlCmd.Parameters.Add("@Fax", SqlDbType.NVarChar).Value = objDm_Donvi.Fax;
                    sqlCmd.Parameters.Add("@Email", SqlDbType.NVarChar).Value = objDm_Donvi.Email;
                    sqlCmd.Parameters.Add("@Macha", SqlDbType.NVarChar).Value = objDm_Donvi.Macha;
                    sqlConnect.Open();
                    sqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exSql)
            {
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }

        /// <summary>
        /// Expects the reader to be positioned on a row already, after a true Read(). It copies the
        /// current row by column name into a new Dm_Donvi and does not advance the reader.
        /// </summary>
        public Dm_Donvi GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Donvi refDm_Donvi = new Dm_Donvi();
            try
            {             
                // ToString on a database NULL (DBNull) gives an empty string, so each null column
                // becomes "" rather than null in the entity.
                refDm_Donvi.Donviid = reader["Donviid"].ToString();
                refDm_Donvi.Fk_Matinhid = reader["Fk_Matinhid"].ToString();
                refDm_Donvi.Fk_Capquanlyid = reader["Fk_Capquanlyid"].ToString();
                refDm_Donvi.Tendonvi = reader["Tendonvi"].ToString();
                refDm_Donvi.Diachi = reader["Diachi"].ToString();
                refDm_Donvi.Dienthoai = reader["Dienthoai"].ToString();
                refDm_Donvi.Fax = reader["Fax"].ToString();
                refDm_Donvi.Email = reader["Email"].ToString();
                refDm_Donvi.Macha = reader["Macha"].ToString();
            return refDm_Donvi;
            }
            catch (SqlException exSql)
            {
                // Reading a column that is missing from the result throws
                // IndexOutOfRangeException, which this SqlException catch does not intercept.
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }

        /// <summary>
        /// Delete an object in Entity Dm_DonviEntity.
        /// </summary>
        /// <param name="objDm_Donvi">Object Dm_DonviEntity</param>
        public void Delete(Dm_Donvi objDm_Donvi)
        {
            try
            {
                using(SqlConnection sqlConnect = new SqlConnection(ConnectionString))
                {
                // Only Donviid is taken from the entity; the other fields play no part in the
                // delete.
                SqlCommand sqlCmd = new SqlCommand("sp_Dm_Donvi_Del", sqlConnect);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.Parameters.Add("@Donviid", SqlDbType.NVarChar).Value = objDm_Donvi.Donviid;
                sqlConnect.Open();
                sqlCmd.ExecuteNonQuery(); 
                }
            }
            catch (SqlException exSql)
            {
				throw new Exception(exSql.Message, exSql.InnerException);
            }   
        }
       
        /// <summary>
        /// Delete an object in Entity Dm_DonviEntity.
        /// </summary>
        /// <param name="strIDEntity">ID of Object Dm_DonviEntity</param>
        public void Delete(string strIDEntity)
        {
            try
            {
                using(SqlConnection sqlConnect = new SqlConnection(ConnectionString))
                {
                // Uses the same procedure and parameter as the entity overload, for callers that
                // hold only the id.
                SqlCommand sqlCmd = new SqlCommand("sp_Dm_Donvi_Del", sqlConnect);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.Parameters.Add("@Donviid", SqlDbType.NVarChar).Value = strIDEntity;
                sqlConnect.Open();
                sqlCmd.ExecuteNonQuery(); 
                }
            }
            catch (SqlException exSql)
            {
				throw new Exception(exSql.Message, exSql.InnerException);
            }  
        }

        /// <summary>
        /// Get a collection of Dm_Donvi.
        /// </summary>
        /// <returns>Collection of Dm_Donvi</returns>
        public List<Dm_Donvi> SelectAllEntity(string strFilterExp)
        {
            // The list is created before the query, so an empty result returns an empty list,
            // never null.
            List<Dm_Donvi> refList = new List<Dm_Donvi>();
            try
            {
                 using(SqlConnection sqlConnect = new SqlConnection(ConnectionString))
                {
                SqlCommand sqlCmd = new SqlCommand("sp_Dm_Donvi_Select", sqlConnect);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // The filter string travels as a parameter, and how it is applied is up to
                // sp_Dm_Donvi_Select.
                sqlCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                sqlConnect.Open();
                // CloseConnection closes the connection when the reader is disposed; disposing it
                // again afterwards in the outer using is allowed.
                using (IDataReader reader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // Each row becomes its own Dm_Donvi through the shared mapper, in the
                        // order the procedure returns the rows.
                        refList.Add(this.GetOnlyOneEntityFromReader(reader));
                    }
                }
                }
            return refList;
            }
            catch (SqlException exSql)
            {
				throw new Exception(exSql.Message, exSql.InnerException);
            }  
        }

        /// <summary>
        /// Get a Dm_Donvi.
        /// </summary>
        /// <param name="strIDEntity">ID of Table Dm_Donvi</param>
        /// <returns>A Records In Table Dm_Donvi</returns>
        public Dm_Donvi SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Starts as a new Dm_Donvi, so a missing id returns this default object rather than
            // null. Callers cannot detect a missing id by testing for null.
            Dm_Donvi refDm_Donvi = new Dm_Donvi();
            try
            {
                using(SqlConnection sqlConnect = new SqlConnection(ConnectionString))
                {
                SqlCommand sqlCmd = new SqlCommand("sp_Dm_Donvi_GetEntityByID", sqlConnect);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // The parameter name here is @DonViID, spelled differently from the @Donviid used
                // by the write procedures.
                sqlCmd.Parameters.Add("@DonViID", SqlDbType.NVarChar).Value = strIDEntity;
                sqlConnect.Open();
                // SingleRow asks for at most one row; if the procedure returns several, only the
                // first is mapped.
                using (IDataReader reader = sqlCmd.ExecuteReader(CommandBehavior.SingleRow))
                {
                    if (reader.Read())
                    { 
                        refDm_Donvi = this.GetOnlyOneEntityFromReader(reader);                        
                    }
                }
                }
            return refDm_Donvi;
            }
            catch (SqlException exSql)
            {
				throw new Exception(exSql.Message, exSql.InnerException);
            }  
        }

        /// <summary>
        /// Check IDEntity exist in DB
        /// </summary>
        /// <param name="strID">ID of Table Dm_Donvi</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using(SqlConnection sqlConnect = new SqlConnection(ConnectionString))
                {
                // This is plain parameterized SQL against Dm_Donvi, not a stored procedure; the id
                // travels as a parameter, not inside the SQL text.
                SqlCommand sqlCmd = new SqlCommand("Select DonViID from Dm_Donvi Where (DonViID=@DonViID)", sqlConnect);
                sqlCmd.CommandType = CommandType.Text;
                // A null id is searched as the empty string, so CheckIDExitsInDB(null) counts the
                // rows whose DonViID is empty.
                sqlCmd.Parameters.Add("@DonViID", SqlDbType.NVarChar).Value = strID ?? string.Empty;
                DataTable refDataTable = new DataTable("LOADDATA");
                SqlDataAdapter refSqlDataAdapter = new SqlDataAdapter();
                refSqlDataAdapter.SelectCommand = sqlCmd;
                sqlConnect.Open();
                // Fill uses the connection that is already open and leaves it open; the using
                // block then closes it.
                refSqlDataAdapter.Fill(refDataTable);
                // Returns the number of matching rows: 0 when none match, 1 for a single match, or
                // 2 if two rows share the id.
                return (refDataTable != null && refDataTable.Rows.Count > 0) 
                            ? refDataTable.Rows.Count : 0;
                }
             }
            catch (SqlException exSql)
            {
				throw new Exception(exSql.Message, exSql.InnerException);
            }  
        }

        /// <summary>
        /// Get a Dm_Donvi.
        /// </summary>
        /// <returns>Collection of Records</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using(SqlConnection sqlConnect = new SqlConnection(ConnectionString))
                {
                // Unlike SelectAllEntity, the rows are not mapped to entities; the DataTable keeps
                // whatever columns sp_Dm_Donvi_Load returns.
                SqlCommand sqlCmd = new SqlCommand("sp_Dm_Donvi_Load", sqlConnect);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                sqlCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                DataTable refDataTable = new DataTable("LOADDATA");
                SqlDataAdapter refSqlDataAdapter = new SqlDataAdapter();
                refSqlDataAdapter.SelectCommand = sqlCmd;
                sqlConnect.Open();
                refSqlDataAdapter.Fill(refDataTable);
                // The table is named LOADDATA, as in CheckIDExitsInDB. An empty result gives a
                // table with no rows, not null.
                return refDataTable;
                }
            }
            catch (SqlException exSql)
            {
				throw new Exception(exSql.Message, exSql.InnerException);
            }  
        }

    }
}
