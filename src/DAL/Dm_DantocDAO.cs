/*
 * Reads and writes rows of the Dm_Dantoc table through SQL Server stored procedures. Each call
 * opens its own short-lived SqlConnection from the ConnectionString inherited from BaseDAO. The
 * write methods (Create, Update, Create_Update and both Delete overloads) copy entity fields into
 * typed parameters and run a non-query. The read methods either map data-reader rows into
 * Dm_Dantoc objects through GetOnlyOneEntityFromReader or fill a DataTable. No state is kept
 * between calls beyond the connection string, so the methods need no particular calling order.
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
	/// Both constructors only forward to BaseDAO: the parameterless one keeps its default
	/// connection string, the other passes strConnect through.
	/// </summary>
	public class Dm_DantocDAO : BaseDAO
   {
   		// default constructor - use default connection string	of BaseDAO

    	public Dm_DantocDAO() : base()
        {
        }
        
        //  construct and Init connection string

        public Dm_DantocDAO(string strConnect) : base(strConnect)
        {
    
        }
        // Insert
        public void Create(Dm_Dantoc objDm_Dantoc)
        {
            // The ID is sent as VarChar, the name and note as NVarChar so Unicode text is kept,
            // and Ischangeable as a Bit.
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dantoc_Ins", connect);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Dantocid", SqlDbType.VarChar).Value = objDm_Dantoc.Dantocid;
					cmd.Parameters.Add("@Tendantoc", SqlDbType.NVarChar).Value = objDm_Dantoc.Tendantoc;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dantoc.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dantoc.Ischangeable;
                    // The connection opens only after the command is fully built, and the using
                    // block closes it even when ExecuteNonQuery throws.
                    connect.Open();
                    cmd.ExecuteNonQuery();
                }
                
              }
            catch (SqlException ex)
            {
                // Only SqlException is caught. It becomes a plain Exception with the same Message,
                // and its InnerException is the SqlException's own InnerException, not the
                // SqlException. Callers must therefore catch Exception here.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        // update
         public void Update(Dm_Dantoc objDm_Dantoc)
        {
            // Sends exactly the same four parameters as Create, but to sp_Dm_Dantoc_Upd.
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dantoc_Upd", connect);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Dantocid", SqlDbType.VarChar).Value = objDm_Dantoc.Dantocid;
					cmd.Parameters.Add("@Tendantoc", SqlDbType.NVarChar).Value = objDm_Dantoc.Tendantoc;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dantoc.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dantoc.Ischangeable;
                    connect.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Create_Update(Dm_Dantoc objDm_Dantoc,string IsAddEdit)
        {
           try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dantoc_InsUpd", connect);

                    cmd.CommandType = CommandType.StoredProcedure;
                    // Declared as Char with size 1, so a single-character flag is expected.
                    cmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                    
                    cmd.Parameters.Add("@Dantocid", SqlDbType.VarChar).Value = objDm_Dantoc.Dantocid;
					cmd.Parameters.Add("@Tendantoc", SqlDbType.NVarChar).Value = objDm_Dantoc.Tendantoc;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dantoc.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dantoc.Ischangeable;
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
        public Dm_Dantoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Maps only the row the reader currently points at, so the caller must already have
            // called Read() and got true. A column name missing from the result set makes the
            // indexer throw.
            Dm_Dantoc objDm_Dantoc = new Dm_Dantoc();
            try
            {
                // ToString() on a database NULL (DBNull) gives an empty string, so Dantocid,
                // Tendantoc and Ghichu are never null after mapping.
                objDm_Dantoc.Dantocid=	reader["Dantocid"].ToString();
				objDm_Dantoc.Tendantoc=	reader["Tendantoc"].ToString();
				objDm_Dantoc.Ghichu=	reader["Ghichu"].ToString();
				// A bit value of 1 arrives as true. A NULL here makes Convert.ToBoolean throw
				// InvalidCastException, which the SqlException catch below does not intercept.
				objDm_Dantoc.Ischangeable=	Convert.ToBoolean(reader["Ischangeable"]);
				
                return objDm_Dantoc;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
            
        }

        // Delete 
        public void Delete(Dm_Dantoc objDm_Dantoc)
        {
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    // Only Dantocid is sent and the other entity fields are ignored, so this
                    // overload behaves the same as Delete(string).
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dantoc_Del", connect);
                    cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add("@Dantocid", SqlDbType.VarChar).Value = objDm_Dantoc.Dantocid;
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
                    // Same procedure and single parameter as Delete(Dm_Dantoc), with the ID
                    // supplied directly.
                    SqlCommand  cmd = new SqlCommand("sp_Dm_Dantoc_Del", connect);
                    cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add("@Dantocid", SqlDbType.VarChar).Value = strIDEntity;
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
        public List<Dm_Dantoc> SelectAllEntity(string strFilterExp)
        {
            // When the procedure yields no rows, the result is an empty list rather than null.
            List<Dm_Dantoc> listEntity = new List<Dm_Dantoc>();
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                        SqlCommand cmd = new SqlCommand("sp_Dm_Dantoc_Select", connect);
                		cmd.CommandType = CommandType.StoredProcedure;
						// The filter text is handed to sp_Dm_Dantoc_Select unchanged.
						cmd.Parameters.Add ("@filter",SqlDbType.NVarChar ).Value=strFilterExp;
        
                        connect.Open();
                        // With CloseConnection, disposing the reader closes the connection before
                        // the outer using disposes it. Rows are mapped in the order the procedure
                        // returns them.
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
        public Dm_Dantoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Starts from a new Dm_Dantoc, so when no row matches, the caller gets this fresh
            // object instead of null.
            Dm_Dantoc entity = new Dm_Dantoc();
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dantoc_Load", connect);
					cmd.CommandType = CommandType.StoredProcedure;
                    // Rather than binding the ID as a parameter, this builds a filter expression
                    // for sp_Dm_Dantoc_Load. A null ID becomes empty and every single quote is
                    // doubled. For example, A'B gives (DanTocID ='A''B') and null gives (DanTocID
                    // ='').
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = "(DanTocID ='"+(strIDEntity ?? string.Empty).Replace("'", "''")+"')";
                    connect.Open();
                    // Only the first row is mapped, even if the filter matches several.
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
            // Plain parameterised text query against the table itself, not a procedure.
            string strQuery = "Select DanTocID from Dm_Dantoc Where (DanTocID=@ID)";
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(strQuery, connect);
                    cmd.CommandType = CommandType.Text;
                    // A null ID is sent as an empty string.
                    cmd.Parameters.Add("@ID", SqlDbType.VarChar).Value = strID ?? string.Empty;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;

                    connect.Open();
                    da.Fill(dt);

                    // Returns the number of matching rows, for example 1 for a single match and 0
                    // when the ID is absent.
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
		/// Uses the same sp_Dm_Dantoc_Load procedure as SelectOnlyOneEntityByID, but with the
		/// caller's own filter. It returns the rows as a disconnected DataTable named LOADDATA.
		/// </summary>
		public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dantoc_Load", connect);
					cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
           
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    
                    connect.Open();
                    // Because the connection is already open, Fill leaves it open, and the using
                    // block closes it after the table has been filled.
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
