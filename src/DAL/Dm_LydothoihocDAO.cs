/*
 * Reads and writes rows of the Dm_Lydothoihoc table through SQL Server stored procedures. Every
 * method builds its own SqlConnection from the ConnectionString held by BaseDAO and disposes it
 * before returning. Write calls send the entity's ID, name, note and Ischangeable flag as typed
 * parameters, and the combined write also sends a one-character mode flag. Reads go through
 * GetOnlyOneEntityFromReader for entity results, while the ID check and the list loader fill a
 * DataTable. SqlExceptions are rethrown as plain Exception with the same message.
 */
using System;
using System.Collections.Generic;
using GalnoTix.Entity;
using System.Data;
using System.Data.SqlClient;

using Common;


namespace GalnoTix.DAL
{
	/// <summary>
	/// A thin subclass of BaseDAO whose constructors only choose which connection string BaseDAO
	/// keeps.
	/// </summary>
	public class Dm_LydothoihocDAO : BaseDAO
   {
   		// default constructor - use default connection string	of BaseDAO

    	public Dm_LydothoihocDAO() : base()
        {
        }
        
        //  construct and Init connection string

        public Dm_LydothoihocDAO(string strConnect) : base(strConnect)
        {
    
        }
        // Insert
        public void Create(Dm_Lydothoihoc objDm_Lydothoihoc)
        {
            // Same parameter shape as the other inserts: VarChar ID, NVarChar name and note so
            // Unicode text is kept, and Bit for Ischangeable.
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Lydothoihoc_Ins", connect);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Lydothoihocid", SqlDbType.VarChar).Value = objDm_Lydothoihoc.Lydothoihocid;
					cmd.Parameters.Add("@Tenlydothoihoc", SqlDbType.NVarChar).Value = objDm_Lydothoihoc.Tenlydothoihoc;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Lydothoihoc.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Lydothoihoc.Ischangeable;
                    // The connection is opened after the command is complete and is closed by the
                    // using block, whether or not ExecuteNonQuery succeeds.
                    connect.Open();
                    cmd.ExecuteNonQuery();
                }
                
              }
            catch (SqlException ex)
            {
                // The new Exception keeps the SqlException's Message but receives its
                // InnerException, not the SqlException itself, so SQL error details such as error
                // numbers are not carried over.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        // update
         public void Update(Dm_Lydothoihoc objDm_Lydothoihoc)
        {
            // Update sends the same four values as Create to sp_Dm_Lydothoihoc_Upd.
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Lydothoihoc_Upd", connect);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Lydothoihocid", SqlDbType.VarChar).Value = objDm_Lydothoihoc.Lydothoihocid;
					cmd.Parameters.Add("@Tenlydothoihoc", SqlDbType.NVarChar).Value = objDm_Lydothoihoc.Tenlydothoihoc;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Lydothoihoc.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Lydothoihoc.Ischangeable;
                    connect.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Create_Update(Dm_Lydothoihoc objDm_Lydothoihoc,string IsAddEdit)
        {
           try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Lydothoihoc_InsUpd", connect);

                    cmd.CommandType = CommandType.StoredProcedure;
                    // The flag is declared as a single Char.
                    cmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                    
                    cmd.Parameters.Add("@Lydothoihocid", SqlDbType.VarChar).Value = objDm_Lydothoihoc.Lydothoihocid;
					cmd.Parameters.Add("@Tenlydothoihoc", SqlDbType.NVarChar).Value = objDm_Lydothoihoc.Tenlydothoihoc;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Lydothoihoc.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Lydothoihoc.Ischangeable;
                    connect.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
            
        }

        // Get Only One Entity From Database ( From Reader )
        public Dm_Lydothoihoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Assumes the reader is already positioned on a row by a successful Read(), and maps
            // just that row. It rewraps only SqlException, so other errors from the reader escape
            // as they are.
            Dm_Lydothoihoc objDm_Lydothoihoc = new Dm_Lydothoihoc();
            try
            {
                // NULL text columns become empty strings through DBNull.ToString(), so the string
                // fields are never null after mapping.
                objDm_Lydothoihoc.Lydothoihocid=	reader["Lydothoihocid"].ToString();
				objDm_Lydothoihoc.Tenlydothoihoc=	reader["Tenlydothoihoc"].ToString();
				objDm_Lydothoihoc.Ghichu=	reader["Ghichu"].ToString();
				// Convert.ToBoolean turns a stored 1 into true but throws InvalidCastException on
				// NULL, and that exception is not caught here.
				objDm_Lydothoihoc.Ischangeable=	Convert.ToBoolean(reader["Ischangeable"]);
				
                return objDm_Lydothoihoc;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
            
        }

        // Delete 
        public void Delete(Dm_Lydothoihoc objDm_Lydothoihoc)
        {
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    // Only Lydothoihocid is taken from the entity; its other fields play no part
                    // in the delete.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Lydothoihoc_Del", connect);
                    cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add("@Lydothoihocid", SqlDbType.VarChar).Value = objDm_Lydothoihoc.Lydothoihocid;
                    connect.Open();
                    cmd.ExecuteNonQuery();
                }                
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        // Delete base on a Entity ID 
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    // Same procedure and parameter as the entity overload, with the ID given
                    // directly.
                    SqlCommand  cmd = new SqlCommand("sp_Dm_Lydothoihoc_Del", connect);
                    cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add("@Lydothoihocid", SqlDbType.VarChar).Value = strIDEntity;
                    connect.Open();
                    cmd.ExecuteNonQuery();
                }
            }

            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        // Get All Entity 
        public List<Dm_Lydothoihoc> SelectAllEntity(string strFilterExp)
        {
            // An empty list, not null, comes back when nothing matches.
            List<Dm_Lydothoihoc> listEntity = new List<Dm_Lydothoihoc>();
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                        SqlCommand cmd = new SqlCommand("sp_Dm_Lydothoihoc_Select", connect);
                		cmd.CommandType = CommandType.StoredProcedure;
						// The filter is forwarded to sp_Dm_Lydothoihoc_Select unchanged.
						cmd.Parameters.Add ("@filter",SqlDbType.NVarChar ).Value=strFilterExp;
        
                        connect.Open();
                        // The reader's CloseConnection behavior closes the connection when the
                        // reader is disposed. Rows are added in the order the procedure returns
                        // them.
                        using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (reader.Read())
                                listEntity.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    
                }
                

                return listEntity;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        // Get A Entity Base on ID
        public Dm_Lydothoihoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            // If no row is found, this new, unfilled Dm_Lydothoihoc is what the caller receives.
            Dm_Lydothoihoc entity = new Dm_Lydothoihoc();
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Lydothoihoc_GetEntityByID", connect);
					cmd.CommandType = CommandType.StoredProcedure;
                    // The ID is bound to @lydothoihocid as NVarChar for
                    // sp_Dm_Lydothoihoc_GetEntityByID, rather than being written into a filter
                    // string.
                    cmd.Parameters.Add("@lydothoihocid", SqlDbType.NVarChar).Value = strIDEntity;
                    connect.Open();
                    // SingleRow restricts the read to one row, and only the first row is ever
                    // mapped.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            entity = GetOnlyOneEntityFromReader(reader);
                    }
                }
  
                return entity;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);

            }
        }

        // Check ID Exits in DB 
        public int CheckIDExitsInDB(string strID)
        {
            // Parameterised text query run directly against the table, not a stored procedure.
            string strQuery = "Select LyDoThoiHocID from Dm_Lydothoihoc Where (LyDoThoiHocID=@ID)";
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(strQuery, connect);
                    cmd.CommandType = CommandType.Text;
                    // A null strID is bound as an empty string.
                    cmd.Parameters.Add("@ID", SqlDbType.VarChar).Value = strID ?? string.Empty;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;

                    connect.Open();
                    da.Fill(dt);

                    // The row count is returned, for example 1 when the ID exists and 0 when it
                    // does not.
                    if (dt != null && dt.Rows.Count != 0)
                        return dt.Rows.Count;
                    else
                        return 0;
                }
             
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
		
		/// <summary>
		/// Loads sp_Dm_Lydothoihoc_Load's result for the caller's filter into a DataTable named
		/// LOADDATA, which remains usable after the connection is gone.
		/// </summary>
		public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Lydothoihoc_Load", connect);
					cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
           
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    
                    connect.Open();
                    // The connection was opened explicitly, so Fill keeps it open until the using
                    // block disposes it.
                    da.Fill(dt);
                    
                    return dt;
                }
                
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

    }
}
