/*
 * Maps rows of the Dm_Nghenghiep table to Dm_Nghenghiep entities and back through SQL Server,
 * mostly by calling stored procedures named sp_Dm_Nghenghiep_*. Every public method opens a new
 * SqlConnection from the inherited ConnectionString, runs a single command and disposes the
 * connection before it returns, so nothing is shared between calls and they can be made in any
 * order. Both select methods pass the reader's current row to GetOnlyOneEntityFromReader, which
 * turns it into an entity. Each method converts a SqlException into a plain Exception carrying the
 * same message, and leaves other exception types untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using GalnoTix.Entity;
using System.Windows.Forms;
using Common;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Data access for the Dm_Nghenghiep table; ConnectionString is inherited from Common.BaseDAO
    /// and read whenever a method builds its connection.
    /// </summary>
    public class Dm_NghenghiepDAO : Common.BaseDAO
    {
        /// <summary>
        /// Calls the base class's parameterless constructor; no connection string is given here.
        /// </summary>
        public Dm_NghenghiepDAO()
        { }
        /// <summary>
        /// Forwards the connection string to the base class, from which each method reads it as
        /// ConnectionString.
        /// </summary>
        public Dm_NghenghiepDAO(string strConnect)
            : base(strConnect)
        { }

      
     
        #region Create // Tạo mới bàng ghi
        /// <summary>
        /// Hàm thêm 1 hàng dữ liệu mới vào bảng
        /// </summary>
        /// <param name="objDm_Nghenghiep">Entity cần insert</param>
        public void Create(Dm_Nghenghiep objDm_Nghenghiep)
        {
            try
            {
                 // The using block disposes the connection whether or not the command succeeds, so
                 // a failed insert leaves nothing open.
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                      SqlCommand cmd = new SqlCommand("sp_Dm_Nghenghiep_Ins", connection);
                      cmd.CommandType = CommandType.StoredProcedure;
                     
			              // Parameters are bound by name, so their order here is free; no sizes
			              // are declared, so each size is taken from the assigned value.
			              cmd.Parameters.Add("@Nghenghiepid", SqlDbType.VarChar).Value = objDm_Nghenghiep.Nghenghiepid;
			              cmd.Parameters.Add("@Tennghenghiep", SqlDbType.NVarChar).Value = objDm_Nghenghiep.Tennghenghiep;
			              cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nghenghiep.Ghichu;
			              cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nghenghiep.Ischangeable;
                     
                      // The connection opens only once all parameters are set; the affected-row
                      // count is discarded, so an insert that writes no row is not reported.
                      connection.Open();
                      cmd.ExecuteNonQuery();     
                 }
            }

            catch (SqlException SQLexception)
            {
                // Carries over the SqlException's message and InnerException but not the
                // SqlException itself, so the caller does not see the SQL error number; exceptions
                // of other types are not caught.
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }
        }
        #endregion

        #region Update // Update bảng ghi
        
        /// <summary>
        /// Hàm update 1 hàng dữ liệu mới vào bảng
        /// </summary>
        /// <param name="objDm_Nghenghiep">Entity cần update</param>
        public void Update(Dm_Nghenghiep objDm_Nghenghiep)
        {
            try
            {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                     // Sends the same four values as Create to sp_Dm_Nghenghiep_Upd; the procedure
                     // decides which row is changed, and this method checks neither that
                     // Nghenghiepid exists nor how many rows were touched.
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nghenghiep_Upd", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			               cmd.Parameters.Add("@Nghenghiepid", SqlDbType.VarChar).Value = objDm_Nghenghiep.Nghenghiepid;
			               cmd.Parameters.Add("@Tennghenghiep", SqlDbType.NVarChar).Value = objDm_Nghenghiep.Tennghenghiep;
			               cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nghenghiep.Ghichu;
			               cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nghenghiep.Ischangeable;
                     
                     connection.Open();
                     cmd.ExecuteNonQuery();
              }
            }
  
            catch (SqlException SQLexception)
            {
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }
        }
        #endregion

        #region Create_Update // Tạo mới và update bảng ghi


        /// <summary>
        /// Hàm thêm và update 1 hàng dữ liệu mới vào bảng
        /// </summary>
        /// <param name="objDm_Nghenghiep">Entity cần insert hoặc updat</param>
        public void Create_Update(Dm_Nghenghiep objDm_Nghenghiep,string IsAddEdit)
        {
            try
            {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                      // Insert and update share one procedure; IsAddEdit is passed as @flag and
                      // the procedure alone decides what each value means.
                      SqlCommand cmd = new SqlCommand("sp_Dm_Nghenghiep_InsUpd", connection);
                      cmd.CommandType = CommandType.StoredProcedure;
                     
                        // @flag is declared as a Char of size 1, so only a single character of
                        // IsAddEdit is sent.
                        cmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;                       
                        cmd.Parameters.Add("@Nghenghiepid", SqlDbType.VarChar).Value = objDm_Nghenghiep.Nghenghiepid;
                        cmd.Parameters.Add("@Tennghenghiep", SqlDbType.NVarChar).Value = objDm_Nghenghiep.Tennghenghiep;
                        cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nghenghiep.Ghichu;
                        cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nghenghiep.Ischangeable;

                      connection.Open();
                      cmd.ExecuteNonQuery();
                   }
            }

            catch (SqlException SQLexception)
            {
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }
            
        }

        #endregion


        #region GetEntityFromReader //Tạo một hàng dữ liệu cho bảng
        /// <summary>
        /// Tạo một hàng dữ liệu cho bảng
        /// </summary>
        /// <param name="reader"></param>
        /// <returns>Dm_Nghenghiep</returns>

        public Dm_Nghenghiep GetOnlyOneEntityFromReader(IDataReader reader)
        {
          // Maps only the row the reader is positioned on and never calls Read, so the caller must
          // advance the reader first, as SelectAllEntity and SelectOnlyOneEntityByID do.
          Dm_Nghenghiep objDm_Nghenghiep = new Dm_Nghenghiep();
          try
          {
		        // ToString turns a database NULL (DBNull) into an empty string, so none of these
		        // text properties is left null; a NULL Tennghenghiep, for example, becomes "".
		        objDm_Nghenghiep.Nghenghiepid=reader["Nghenghiepid"].ToString();
		        objDm_Nghenghiep.Tennghenghiep=reader["Tennghenghiep"].ToString();
		        objDm_Nghenghiep.Ghichu=reader["Ghichu"].ToString();
		        // Convert.ToBoolean throws InvalidCastException when Ischangeable is NULL; only
		        // SqlException is caught, so this exception, and IndexOutOfRangeException for a
		        // missing column, go to the caller as they are.
		        objDm_Nghenghiep.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Nghenghiep;
          }
          catch (SqlException SQLexception)
          {
            throw (new Exception(SQLexception.Message, SQLexception.InnerException));
          }
        }
        #endregion
        
        #region Delete // Xoá bảng ghi

        /// <summary>
        /// Hàm xoá 1 hàng dữ liệu trong bảng
        /// </summary>
        /// <param name="objDm_Nghenghiep">Entity cần xoá</param>
        public void Delete(Dm_Nghenghiep objDm_Nghenghiep)
        {
           try
                {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                     // Only Nghenghiepid is taken from the entity, so this overload and
                     // Delete(string) send the same key to the same procedure.
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nghenghiep_Del", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			               cmd.Parameters.Add("@Nghenghiepid", SqlDbType.VarChar).Value = objDm_Nghenghiep.Nghenghiepid;
                     
                     connection.Open();
                     cmd.ExecuteNonQuery();
                 }
                }

            catch (SqlException SQLexception)
                {
                    throw (new Exception(SQLexception.Message, SQLexception.InnerException));
                }
        }


        /// <summary>
        /// Hàm xoá 1 hàng dữ liệu trong bảng
        /// </summary>
        /// <param name="strIDEntity">ID bảng ghi cần xoá</param>
        public void Delete(string strIDEntity)
        {
           try
                {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                     // Same call as Delete(Dm_Nghenghiep), for callers that have only the key.
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nghenghiep_Del", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			                cmd.Parameters.Add("@Nghenghiepid", SqlDbType.VarChar).Value = strIDEntity;
                     
                     connection.Open();
                     cmd.ExecuteNonQuery();
                }
              }

             catch (SqlException SQLexception)
                {
                    throw (new Exception(SQLexception.Message, SQLexception.InnerException));
                }
        }
        #endregion
        
        #region SelectAllEntity // Lấy tất cả các hàng dữ liệu trong bảng Dm_Nghenghiep
        /// <summary>
        /// Lấy tất cả các hàng dữ liệu trong bảng Dm_Nghenghiep
        /// </summary>
        /// <returns>List<Dm_Nghenghiep/returns>
        public List<Dm_Nghenghiep> SelectAllEntity(string strFilterExp)
        {
            // The list exists before the query, so a query with no rows returns an empty list, not
            // null.
            List<Dm_Nghenghiep> lstDm_Nghenghiep = new List<Dm_Nghenghiep>();
                
            try
            {
                  using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nghenghiep_Select", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
             
                     // strFilterExp goes to the procedure unchanged as @filter;
                     // sp_Dm_Nghenghiep_Select decides how it restricts the rows.
                     cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                                      
                     connection.Open();
                     // CloseConnection closes the connection when the reader is disposed; the
                     // outer using then disposes a connection that is already closed.
                     using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                      {
                         while (reader.Read())
                          {
                             
                             
                            // One entity is added per row in the order the procedure returns them,
                            // e.g. four rows give a four-item list in that order.
                            lstDm_Nghenghiep.Add(GetOnlyOneEntityFromReader(reader)); 
                
                          }
                        }
                  }
                return lstDm_Nghenghiep;

            }
            catch (SqlException SQLexception)
            {
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }

        }
        #endregion
        
        #region SelectOnlyOneEntityByID // Lấy 1 hàng dữ liệu theo ID
        /// <summary>
        /// Lấy 1 hàng dữ liệu trong bảng Dm_Nghenghiep theo ID
        /// </summary>
        /// <returns>Dm_Nghenghiep</returns>
        public Dm_Nghenghiep SelectOnlyOneEntityByID(string strIDEntity)
        {
            // A fresh entity is the starting value, so null is never returned; on a miss the
            // caller receives an entity with default property values and must check them to tell a
            // miss from a match.
            Dm_Nghenghiep objDm_Nghenghiep = new Dm_Nghenghiep();
                
            try
            {
                  using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nghenghiep_GetEntityByID", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			               
			                // This key parameter is lower case and NVarChar, whereas the other
			                // methods send the key as VarChar.
			                cmd.Parameters.Add("@nghenghiepid", SqlDbType.NVarChar).Value = strIDEntity;
                     
                     connection.Open();
                      // SingleRow asks for the first row only, so extra rows from the procedure
                      // are ignored.
                      using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                      if (reader.Read())
                      {
                          objDm_Nghenghiep = GetOnlyOneEntityFromReader(reader);
                  
                          }
                        }
                  }
                  return objDm_Nghenghiep;
            }
            catch (SqlException SQLexception)
            {
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }

        }
        #endregion
        
        
        #region CheckIDExitsInDB // Kiểm tra Dm_Nghenghiep ID có tồn tại trong DB hay không
        /// <summary>
        /// Kiểm tra Dm_Nghenghiep ID có tồn tại trong DB hay không
        /// </summary>
        /// <param name="strID">string-item cần kiểm tra</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                
                  using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                    string str;
                    // A parameterized text query instead of a stored procedure; the ID is bound as
                    // @strID, not joined into the SQL text.
                    str="Select NgheNghiepID from Dm_Nghenghiep Where (NgheNghiepID=@strID)";
                     SqlCommand cmd = new SqlCommand(str, connection);
                     cmd.CommandType = CommandType.Text;
                     // A null ID is replaced by an empty string, so the query searches for an
                     // empty NgheNghiepID rather than failing for a missing value.
                     cmd.Parameters.Add("@strID", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter sqlAdt = new SqlDataAdapter();
                    sqlAdt.SelectCommand = cmd;                     
                    // Opening the connection first makes Fill leave it open, and the using block
                    // closes it afterwards.
                    connection.Open();
                  
                    sqlAdt.Fill(dt);
                    // Returns a count of matching rows, not a bool: strID "G1" matching one row
                    // yields 1, and no match yields 0.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return dt.Rows.Count;
                    }
                    return 0;
                }
            }
            catch (SqlException SQLexception)
            {
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }

        }
        #endregion
        #region Load_Items_Into_List // Lấy tất cả các hàng dữ liệu trong bảng Dm_Nghenghiep

    /// <summary>
    /// Lấy tất cả các hàng dữ liệu trong bảng Dm_Nghenghiep
    /// </summary>
    /// <returns>DataTable</returns>
    public DataTable Load_Items_Into_List(string strFilterExp)
{
    try
    {
      
        using (SqlConnection connection = new SqlConnection(ConnectionString))
        {
            // Calls sp_Dm_Nghenghiep_Load, not the sp_Dm_Nghenghiep_Select used by
            // SelectAllEntity, and returns the rows untyped in a DataTable named LOADDATA.
            SqlCommand cmd = new SqlCommand("sp_Dm_Nghenghiep_Load", connection);
            cmd.CommandType = CommandType.StoredProcedure;
            
            cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
            DataTable dt = new DataTable("LOADDATA");
            SqlDataAdapter sqlAdt = new SqlDataAdapter();
            sqlAdt.SelectCommand = cmd;                     
            connection.Open();
            sqlAdt.Fill(dt);
    		
            // The filled DataTable keeps its rows independently of the connection, so the caller
            // can use it after the using block disposes the connection.
            return dt;
        }
    }
    catch (SqlException SQLexception)
    {
        throw (new Exception(SQLexception.Message, SQLexception.InnerException));
    }
}
#endregion

    }
}
