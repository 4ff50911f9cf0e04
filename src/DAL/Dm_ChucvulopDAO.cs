/*
 * Reads and writes Dm_Chucvulop records, each an ID, a name, a note and a changeable flag, against
 * SQL Server, with one stored procedure per operation. Create, Update and the flag-driven
 * Create_Update send all four fields, and the two Delete overloads send only the ID.
 * SelectAllEntity and SelectOnlyOneEntityByID pass each reader row to GetOnlyOneEntityFromReader
 * to build entities. Load_Items_Into_List returns raw rows, and CheckIDExitsInDB counts matching
 * IDs with a parameterized text query. No method keeps a connection beyond its own call, and each
 * SqlException becomes a plain Exception with the same message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using GalnoTix.Entity;
using Common;
namespace GalnoTix.DAL
{
    public class Dm_ChucvulopDAO : BaseDAO
    {
        /// <summary>
        /// Uses whatever connection string BaseDAO's parameterless constructor sets up.
        /// </summary>
        public Dm_ChucvulopDAO()
        {
        }
        /// <summary>
        /// Passes the connection string to BaseDAO, where ConnectionString is read by every method
        /// below.
        /// </summary>
        public Dm_ChucvulopDAO(string strConnect)
            : base(strConnect)
        {
        }

        #region void Create-Update(Dm_Chucvulop objDm_Chucvulop)
        /// <summary>
        /// Adds one position record via sp_Dm_Chucvulop_Ins with no return value, so a caller
        /// learns of a failed insert only through the exception.
        /// </summary>
        public void Create(Dm_Chucvulop objDm_Chucvulop)
		{
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Chucvulop_Ins", connection);
					command.CommandType = CommandType.StoredProcedure;
					// The ID goes as VarChar, while the name and note go as NVarChar.
					command.Parameters.Add("@Chucvulopid"  , SqlDbType.VarChar).Value=objDm_Chucvulop.Chucvulopid;
					command.Parameters.Add("@Tenchucvulop", SqlDbType.NVarChar).Value=objDm_Chucvulop.Tenchucvulop;
					command.Parameters.Add("@Ghichu"      , SqlDbType.NVarChar).Value=objDm_Chucvulop.Ghichu;
                    // Bit parameter: true is stored as 1 and false as 0.
                    command.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chucvulop.Ischangeable;
				    connection.Open(); 
					command.ExecuteNonQuery();
				}
			}	
			catch (SqlException e)
			{
				// Rewraps only SqlException, keeping its message and inner exception; any other
				// exception propagates as thrown.
				throw new Exception(e.Message, e.InnerException);
			}
		}

        /// <summary>
        /// Mirrors Create's parameters but calls sp_Dm_Chucvulop_Upd, which decides from the values
        /// which row to change.
        /// </summary>
        public void Update(Dm_Chucvulop objDm_Chucvulop) 
		{ 
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{ 
                    SqlCommand command = new SqlCommand("sp_Dm_Chucvulop_Upd", connection); 
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@Chucvulopid"  , SqlDbType.VarChar).Value=objDm_Chucvulop.Chucvulopid;
					command.Parameters.Add("@Tenchucvulop", SqlDbType.NVarChar).Value=objDm_Chucvulop.Tenchucvulop;
					command.Parameters.Add("@Ghichu"      , SqlDbType.NVarChar).Value=objDm_Chucvulop.Ghichu;
                    command.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chucvulop.Ischangeable;
					connection.Open(); 
					command.ExecuteNonQuery();
				}
			}	
			catch (SqlException e)
			{  
				throw new Exception(e.Message, e.InnerException);
			}
		}
        public void Create_Update(Dm_Chucvulop objDm_Chucvulop, string IsAddEdit)
		{ 
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{ 
                    SqlCommand command = new SqlCommand("sp_Dm_Chucvulop_InsUpd", connection); 
					command.CommandType = CommandType.StoredProcedure;
                    // Declared as a one-character Char parameter, so the procedure receives a
                    // single character as the flag.
                    command.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
					command.Parameters.Add("@Chucvulopid"  , SqlDbType.VarChar).Value=objDm_Chucvulop.Chucvulopid;
					command.Parameters.Add("@Tenchucvulop", SqlDbType.NVarChar).Value=objDm_Chucvulop.Tenchucvulop;
					command.Parameters.Add("@Ghichu"      , SqlDbType.NVarChar).Value=objDm_Chucvulop.Ghichu;
                    command.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chucvulop.Ischangeable;
					// Opened only after every parameter is set, and closed by the using block once
					// ExecuteNonQuery returns.
					connection.Open(); 
					command.ExecuteNonQuery();
				}
			}	
			catch (SqlException e)
			{ 
				throw new Exception(e.Message, e.InnerException);
			}
		}
        #endregion

		#region Object GetOnlyOneEntityFromReader(IDataReader reader)
        /// <summary>
        /// Maps the current row of a reader on which Read has already returned true. NULL text
        /// columns come out as empty strings through ToString.
        /// </summary>
        public Dm_Chucvulop GetOnlyOneEntityFromReader(IDataReader reader)
		{
            Dm_Chucvulop objDm_Chucvulop = new Dm_Chucvulop();
			try
			{ 
                objDm_Chucvulop.Chucvulopid  = reader["Chucvulopid"].ToString();
                objDm_Chucvulop.Tenchucvulop = reader["Tenchucvulop"].ToString();
                objDm_Chucvulop.Ghichu       = reader["Ghichu"].ToString();
                // A NULL Ischangeable makes Convert.ToBoolean throw InvalidCastException, and a
                // misnamed column makes the indexer throw; neither matches the SqlException catch.
                objDm_Chucvulop.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
				return objDm_Chucvulop;
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}
        #endregion
       
        #region void Delete(Dm_Chucvulop objDm_Chucvulop)
        /// <summary>
        /// Deletes by the entity's Chucvulopid alone; the other fields play no part.
        /// </summary>
        public void Delete(Dm_Chucvulop objDm_Chucvulop)
		{
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Chucvulop_Del", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@Chucvulopid", SqlDbType.VarChar).Value=objDm_Chucvulop.Chucvulopid;
					connection.Open();
					command.ExecuteNonQuery();
				}
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}

        /// <summary>
        /// ID-only form of the delete above, calling the same procedure with the same parameter.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand command = new SqlCommand("sp_Dm_Chucvulop_Del", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@Chucvulopid", SqlDbType.VarChar).Value = strIDEntity;
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
		#endregion

		#region List<Dm_Chucvulop> SelectAllEntity(string strFilterExp)
        /// <summary>
        /// Returns every row that sp_Dm_Chucvulop_Select yields for the given filter as a list of
        /// entities, or an empty list when there are none.
        /// </summary>
        public List<Dm_Chucvulop> SelectAllEntity(string strFilterExp)
		{
            List<Dm_Chucvulop> objData = new List<Dm_Chucvulop>();
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Chucvulop_Select", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@filter",SqlDbType.NVarChar).Value=strFilterExp;
					connection.Open();
					// Disposing the reader with CloseConnection also closes the connection before
					// the outer using runs.
					using (IDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
					{
						while(reader.Read()) objData.Add(GetOnlyOneEntityFromReader(reader));	
					}
				}
				return objData;
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}
		#endregion

		#region Dm_Chucvulop SelectOnlyOneEntityByID(string strIDEntity)
        /// <summary>
        /// Fetches one position by ID and returns the freshly built Dm_Chucvulop, with default
        /// field values, when no row matches, so the result is never null.
        /// </summary>
        public Dm_Chucvulop SelectOnlyOneEntityByID(string strIDEntity)
		{
            Dm_Chucvulop objDm_Chucvulop = new Dm_Chucvulop();
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Chucvulop_GetEntityByID", connection);
					command.CommandType = CommandType.StoredProcedure;
                    // This lookup sends the ID as NVarChar, while the write and delete calls send
                    // it as VarChar.
                    command.Parameters.Add("@chucvulopid", SqlDbType.NVarChar).Value = strIDEntity;
					connection.Open();
					using (IDataReader reader = command.ExecuteReader(CommandBehavior.SingleRow))
					{
						// Maps at most one row; SingleRow keeps the reader from going further.
						if (reader.Read()) objDm_Chucvulop = GetOnlyOneEntityFromReader(reader);	
					}
				}
				return objDm_Chucvulop;
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}
		#endregion
		
        #region int CheckIDExitsInDB(string strID)
        /// <summary>
        /// Returns the number of Dm_Chucvulop rows whose ChucVuLopID equals strID: 0 when absent, 1
        /// for a single existing row. A null strID is replaced by an empty string.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString))
                {
                    // Plain SQL text with the ID bound as @id rather than pasted in.
                    SqlCommand command = new SqlCommand("Select ChucVuLopID from Dm_Chucvulop Where (ChucVuLopID=@id)", connection);
                    command.CommandType = CommandType.Text;
                    command.Parameters.Add("@id", SqlDbType.VarChar).Value = strID ?? string.Empty;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = command;
                    connection.Open();
                    // The adapter fills the table over the connection opened just above and leaves
                    // it open for the using block to close.
                    da.Fill(dt);

                    if (dt == null || dt.Rows.Count == 0)
                        return 0;
                    else
                        return dt.Rows.Count;
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        #endregion

        #region DataTable Load_Items_Into_List(string strFilterExp) 
        /// <summary>
        /// Returns sp_Dm_Chucvulop_Load's output for the filter as a DataTable named LOADDATA, with
        /// its columns set by the procedure and no entity mapping.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand command = new SqlCommand("sp_Dm_Chucvulop_Load", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = command;
                    connection.Open();
                    da.Fill(dt);
                    // The filled table stays usable after the connection is disposed on leaving
                    // the using block.
                    return dt;
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        #endregion
    }
}
