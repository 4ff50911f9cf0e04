/*
 * Reads and writes rows of the Dm_Loaidiem table through SQL Server stored procedures, using a
 * fresh SqlConnection per call built from BaseDAO's ConnectionString. Inserts, updates, the
 * flag-driven combined write and both deletes bind entity fields to typed parameters and run a
 * non-query. Row reads pass through GetOnlyOneEntityFromReader, which SelectAllEntity and
 * SelectOnlyOneEntityByID share. CheckIDExitsInDB and Load_Items_Into_List instead return a count
 * or a DataTable. Nothing is cached between calls.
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
	/// Holds no fields of its own; all connection details come from BaseDAO, either its default or
	/// the string given to the second constructor.
	/// </summary>
	public class Dm_LoaidiemDAO : BaseDAO
   {
   		// default constructor - use default connection string	of BaseDAO

    	public Dm_LoaidiemDAO() : base()
        {
        }
        
        //  construct and Init connection string

        public Dm_LoaidiemDAO(string strConnect) : base(strConnect)
        {
    
        }
        // Insert
        public void Create(Dm_Loaidiem objDm_Loaidiem)
        {
            // Parameter types: the ID as VarChar, Tenloaidiem and Ghichu as NVarChar for Unicode
            // text, and Ischangeable as Bit.
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaidiem_Ins", connect);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Loaidiemid", SqlDbType.VarChar).Value = objDm_Loaidiem.Loaidiemid;
					cmd.Parameters.Add("@Tenloaidiem", SqlDbType.NVarChar).Value = objDm_Loaidiem.Tenloaidiem;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaidiem.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaidiem.Ischangeable;
                    // Opening happens last, after all parameters are set, and disposal at the end
                    // of the using block closes the connection even if the procedure fails.
                    connect.Open();
                    cmd.ExecuteNonQuery();
                }
                
              }
            catch (SqlException ex)
            {
                // Any SqlException is replaced by a plain Exception carrying its Message and its
                // InnerException. The SqlException itself is not attached, so callers cannot catch
                // SqlException from this method.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        // update
         public void Update(Dm_Loaidiem objDm_Loaidiem)
        {
            // Identical parameter list to Create, sent to sp_Dm_Loaidiem_Upd instead.
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaidiem_Upd", connect);

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Loaidiemid", SqlDbType.VarChar).Value = objDm_Loaidiem.Loaidiemid;
					cmd.Parameters.Add("@Tenloaidiem", SqlDbType.NVarChar).Value = objDm_Loaidiem.Tenloaidiem;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaidiem.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaidiem.Ischangeable;
                    connect.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Create_Update(Dm_Loaidiem objDm_Loaidiem,string IsAddEdit)
        {
           try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaidiem_InsUpd", connect);

                    cmd.CommandType = CommandType.StoredProcedure;
                    // The flag parameter is fixed at one character of type Char.
                    cmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                    
                    cmd.Parameters.Add("@Loaidiemid", SqlDbType.VarChar).Value = objDm_Loaidiem.Loaidiemid;
					cmd.Parameters.Add("@Tenloaidiem", SqlDbType.NVarChar).Value = objDm_Loaidiem.Tenloaidiem;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaidiem.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaidiem.Ischangeable;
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
        public Dm_Loaidiem GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Works on the reader's current row only, after a successful Read() by the caller. Any
            // SqlException is rewrapped like elsewhere; other errors, such as an unknown column
            // name, pass through unchanged.
            Dm_Loaidiem objDm_Loaidiem = new Dm_Loaidiem();
            try
            {
                objDm_Loaidiem.Loaidiemid=	reader["Loaidiemid"].ToString();
				objDm_Loaidiem.Tenloaidiem=	reader["Tenloaidiem"].ToString();
				// Text columns that are NULL come back as empty strings, because DBNull.ToString()
				// returns an empty string.
				objDm_Loaidiem.Ghichu=	reader["Ghichu"].ToString();
				// A NULL Ischangeable would throw InvalidCastException from Convert.ToBoolean,
				// while a stored 1 becomes true.
				objDm_Loaidiem.Ischangeable=	Convert.ToBoolean(reader["Ischangeable"]);
				
                return objDm_Loaidiem;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
            
        }

        // Delete 
        public void Delete(Dm_Loaidiem objDm_Loaidiem)
        {
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    // Deleting by entity sends nothing but Loaidiemid, so it runs the same call as
                    // the string overload below.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaidiem_Del", connect);
                    cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add("@Loaidiemid", SqlDbType.VarChar).Value = objDm_Loaidiem.Loaidiemid;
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
                    // The ID is bound directly as VarChar, unchanged.
                    SqlCommand  cmd = new SqlCommand("sp_Dm_Loaidiem_Del", connect);
                    cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add("@Loaidiemid", SqlDbType.VarChar).Value = strIDEntity;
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
        public List<Dm_Loaidiem> SelectAllEntity(string strFilterExp)
        {
            // The list is created before the query, so zero matching rows give an empty list, not
            // null.
            List<Dm_Loaidiem> listEntity = new List<Dm_Loaidiem>();
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                        SqlCommand cmd = new SqlCommand("sp_Dm_Loaidiem_Select", connect);
                		cmd.CommandType = CommandType.StoredProcedure;
						// strFilterExp reaches sp_Dm_Loaidiem_Select without any change.
						cmd.Parameters.Add ("@filter",SqlDbType.NVarChar ).Value=strFilterExp;
        
                        connect.Open();
                        // CloseConnection ties the connection's closing to the reader's disposal,
                        // and each row read is converted by GetOnlyOneEntityFromReader.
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
        public Dm_Loaidiem SelectOnlyOneEntityByID(string strIDEntity)
        {
            // A blank entity is returned when the procedure finds no row, so callers never receive
            // null.
            Dm_Loaidiem entity = new Dm_Loaidiem();
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaidiem_GetEntityByID", connect);
					cmd.CommandType = CommandType.StoredProcedure;
                    // Unlike the Dantoc lookup, the ID goes to a dedicated procedure as the named
                    // parameter @loaidiemid, typed NVarChar here although the write methods send
                    // the ID as VarChar.
                    cmd.Parameters.Add("@loaidiemid", SqlDbType.NVarChar).Value = strIDEntity;
                    connect.Open();
                    // SingleRow limits the read to at most one row, and only that row is mapped.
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
            // Direct SELECT on the table with the ID bound to @ID, rather than a stored procedure.
            string strQuery = "Select LoaiDiemID from Dm_Loaidiem Where (LoaiDiemID=@ID)";
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(strQuery, connect);
                    cmd.CommandType = CommandType.Text;
                    // Null is replaced by an empty string before binding.
                    cmd.Parameters.Add("@ID", SqlDbType.VarChar).Value = strID ?? string.Empty;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;

                    connect.Open();
                    da.Fill(dt);

                    // The result is the row count: 0 means no row has this ID, and 1 means one
                    // does.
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
		/// Returns sp_Dm_Loaidiem_Load's rows, filtered by the caller's expression, as a DataTable
		/// named LOADDATA that stays usable after the connection is disposed.
		/// </summary>
		public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection connect = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaidiem_Load", connect);
					cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
           
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    
                    connect.Open();
                    // Fill leaves an already-open connection open, so closing is left to the using
                    // block.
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
