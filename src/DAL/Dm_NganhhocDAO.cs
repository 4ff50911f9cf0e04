/*
 * Maps rows of the Dm_Nganhhoc table to Dm_Nganhhoc entities and back through SQL Server, mostly
 * via stored procedures named sp_Dm_Nganhhoc_*. Each public method creates, opens and disposes its
 * own SqlConnection built from the inherited ConnectionString, so calls share no connection or
 * transaction and need no particular order. SelectAllEntity and SelectOnlyOneEntityByID both hand
 * the reader's current row to GetOnlyOneEntityFromReader to build an entity. Every method rethrows
 * a SqlException as a plain Exception with the same message and lets other exception types through
 * unchanged.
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
    /// Data access for the Dm_Nganhhoc table; every method reads ConnectionString, inherited from
    /// Common.BaseDAO, when it creates its connection.
    /// </summary>
    public class Dm_NganhhocDAO : Common.BaseDAO
    {
        /// <summary>
        /// Relies on the base class's parameterless constructor; no connection string is supplied
        /// here.
        /// </summary>
        public Dm_NganhhocDAO()
        { }
        /// <summary>
        /// Passes the connection string to the base class, from which the methods read it as
        /// ConnectionString.
        /// </summary>
        public Dm_NganhhocDAO(string strConnect)
            : base(strConnect)
        { }

      
     
        #region Create // Tạo mới bàng ghi
        /// <summary>
        /// Hàm thêm 1 hàng dữ liệu mới vào bảng
        /// </summary>
        /// <param name="objDm_Nganhhoc">Entity cần insert</param>
        public void Create(Dm_Nganhhoc objDm_Nganhhoc)
        {
            try
            {
                 // The using block disposes the connection even if ExecuteNonQuery throws, so a
                 // failed insert does not leave it open.
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                      SqlCommand cmd = new SqlCommand("sp_Dm_Nganhhoc_Ins", connection);
                      cmd.CommandType = CommandType.StoredProcedure;
                     
			              // Parameters are bound by name, not position; none is given a size, so
			              // each size follows the value assigned to it.
			              cmd.Parameters.Add("@Nganhhocid", SqlDbType.VarChar).Value = objDm_Nganhhoc.Nganhhocid;
			              cmd.Parameters.Add("@Tennganhhoc", SqlDbType.NVarChar).Value = objDm_Nganhhoc.Tennganhhoc;
			              cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nganhhoc.Ghichu;
			              cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nganhhoc.Ischangeable;
                     
                      // Parameters are all set before the connection opens; the row count
                      // ExecuteNonQuery returns is thrown away, so an insert that affects no row
                      // goes unnoticed here.
                      connection.Open();
                      cmd.ExecuteNonQuery();     
                 }
            }

            catch (SqlException SQLexception)
            {
                // The new Exception carries the SqlException's message and its InnerException, not
                // the SqlException itself, so SQL error numbers do not reach the caller; other
                // exception types are not caught.
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }
        }
        #endregion

        #region Update // Update bảng ghi
        
        /// <summary>
        /// Hàm update 1 hàng dữ liệu mới vào bảng
        /// </summary>
        /// <param name="objDm_Nganhhoc">Entity cần update</param>
        public void Update(Dm_Nganhhoc objDm_Nganhhoc)
        {
            try
            {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                     // Same four values as Create, sent to sp_Dm_Nganhhoc_Upd; the procedure
                     // chooses which row changes, and this method checks neither that Nganhhocid
                     // exists nor how many rows changed.
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nganhhoc_Upd", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			               cmd.Parameters.Add("@Nganhhocid", SqlDbType.VarChar).Value = objDm_Nganhhoc.Nganhhocid;
			               cmd.Parameters.Add("@Tennganhhoc", SqlDbType.NVarChar).Value = objDm_Nganhhoc.Tennganhhoc;
			               cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nganhhoc.Ghichu;
			               cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nganhhoc.Ischangeable;
                     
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
        /// <param name="objDm_Nganhhoc">Entity cần insert hoặc updat</param>
        public void Create_Update(Dm_Nganhhoc objDm_Nganhhoc,string IsAddEdit)
        {
            try
            {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                      // A single procedure handles both insert and update; IsAddEdit is passed as
                      // @flag and its meaning is settled inside the procedure.
                      SqlCommand cmd = new SqlCommand("sp_Dm_Nganhhoc_InsUpd", connection);
                      cmd.CommandType = CommandType.StoredProcedure;
                     
                        // @flag is a Char of size 1, so just one character of IsAddEdit is sent.
                        cmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;                       
                        cmd.Parameters.Add("@Nganhhocid", SqlDbType.VarChar).Value = objDm_Nganhhoc.Nganhhocid;
                        cmd.Parameters.Add("@Tennganhhoc", SqlDbType.NVarChar).Value = objDm_Nganhhoc.Tennganhhoc;
                        cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nganhhoc.Ghichu;
                        cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nganhhoc.Ischangeable;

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
        /// <returns>Dm_Nganhhoc</returns>

        public Dm_Nganhhoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
          // Works on the reader's current row only and does not call Read, so callers must advance
          // the reader onto a row first, as both select methods do.
          Dm_Nganhhoc objDm_Nganhhoc = new Dm_Nganhhoc();
          try
          {
		        // ToString maps a database NULL (DBNull) to an empty string, so these text
		        // properties are never null; a NULL Tennganhhoc, for example, becomes "".
		        objDm_Nganhhoc.Nganhhocid=reader["Nganhhocid"].ToString();
		        objDm_Nganhhoc.Tennganhhoc=reader["Tennganhhoc"].ToString();
		        objDm_Nganhhoc.Ghichu=reader["Ghichu"].ToString();
		        // A NULL Ischangeable makes Convert.ToBoolean throw InvalidCastException; since
		        // only SqlException is caught, that exception and IndexOutOfRangeException for a
		        // missing column pass straight to the caller.
		        objDm_Nganhhoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Nganhhoc;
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
        /// <param name="objDm_Nganhhoc">Entity cần xoá</param>
        public void Delete(Dm_Nganhhoc objDm_Nganhhoc)
        {
           try
                {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                     // Only Nganhhocid is read from the entity, so this overload and
                     // Delete(string) send the same key to the same procedure.
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nganhhoc_Del", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			               cmd.Parameters.Add("@Nganhhocid", SqlDbType.VarChar).Value = objDm_Nganhhoc.Nganhhocid;
                     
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
                     // Identical to Delete(Dm_Nganhhoc) but takes the key directly.
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nganhhoc_Del", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			                cmd.Parameters.Add("@Nganhhocid", SqlDbType.VarChar).Value = strIDEntity;
                     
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
        
        #region SelectAllEntity // Lấy tất cả các hàng dữ liệu trong bảng Dm_Nganhhoc
        /// <summary>
        /// Lấy tất cả các hàng dữ liệu trong bảng Dm_Nganhhoc
        /// </summary>
        /// <returns>List<Dm_Nganhhoc/returns>
        public List<Dm_Nganhhoc> SelectAllEntity(string strFilterExp)
        {
            // Created before the query, so when no rows come back the caller gets an empty list
            // rather than null.
            List<Dm_Nganhhoc> lstDm_Nganhhoc = new List<Dm_Nganhhoc>();
                
            try
            {
                  using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nganhhoc_Select", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
             
                     // The filter text is handed over unchanged as @filter; sp_Dm_Nganhhoc_Select
                     // decides how to apply it.
                     cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                                      
                     connection.Open();
                     // With CloseConnection, disposing the reader also closes the connection, and
                     // the outer using then disposes one that is already closed.
                     using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                      {
                         while (reader.Read())
                          {
                             
                             
                            // Each row becomes one entity in the order returned, e.g. two rows
                            // from the procedure give a two-item list in that order.
                            lstDm_Nganhhoc.Add(GetOnlyOneEntityFromReader(reader)); 
                
                          }
                        }
                  }
                return lstDm_Nganhhoc;

            }
            catch (SqlException SQLexception)
            {
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }

        }
        #endregion
        
        #region SelectOnlyOneEntityByID // Lấy 1 hàng dữ liệu theo ID
        /// <summary>
        /// Lấy 1 hàng dữ liệu trong bảng Dm_Nganhhoc theo ID
        /// </summary>
        /// <returns>Dm_Nganhhoc</returns>
        public Dm_Nganhhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Begins with a fresh entity so null is never returned; a miss yields an entity with
            // default property values, which the caller must check to tell it apart from a real
            // row.
            Dm_Nganhhoc objDm_Nganhhoc = new Dm_Nganhhoc();
                
            try
            {
                  using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                     SqlCommand cmd = new SqlCommand("sp_Dm_Nganhhoc_GetEntityByID", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			               
			                // The key parameter here is lower case and NVarChar, while the other
			                // methods send it as VarChar.
			                cmd.Parameters.Add("@nganhhocid", SqlDbType.NVarChar).Value = strIDEntity;
                     
                     connection.Open();
                      // SingleRow requests just the first row; any further rows the procedure
                      // returns are not mapped.
                      using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                      if (reader.Read())
                      {
                          objDm_Nganhhoc = GetOnlyOneEntityFromReader(reader);
                  
                          }
                        }
                  }
                  return objDm_Nganhhoc;
            }
            catch (SqlException SQLexception)
            {
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }

        }
        #endregion
        
        
        #region CheckIDExitsInDB // Kiểm tra Dm_Nganhhoc ID có tồn tại trong DB hay không
        /// <summary>
        /// Kiểm tra Dm_Nganhhoc ID có tồn tại trong DB hay không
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
                    // A parameterized text query instead of a stored procedure; the ID is bound to
                    // @strID and never pasted into the SQL.
                    str="Select NganhHocID from Dm_Nganhhoc Where (NganhHocID=@strID)";
                     SqlCommand cmd = new SqlCommand(str, connection);
                     cmd.CommandType = CommandType.Text;
                     // A null ID becomes an empty string, so the query searches for an empty
                     // NganhHocID instead of failing for a missing value.
                     cmd.Parameters.Add("@strID", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter sqlAdt = new SqlDataAdapter();
                    sqlAdt.SelectCommand = cmd;                     
                    // The connection is opened before Fill, so Fill leaves it open and the using
                    // block closes it.
                    connection.Open();
                  
                    sqlAdt.Fill(dt);
                    // Returns how many rows match, not a bool: strID "N1" matching one row gives
                    // 1, and no match gives 0.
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
        #region Load_Items_Into_List // Lấy tất cả các hàng dữ liệu trong bảng Dm_Nganhhoc

    /// <summary>
    /// Lấy tất cả các hàng dữ liệu trong bảng Dm_Nganhhoc
    /// </summary>
    /// <returns>DataTable</returns>
    public DataTable Load_Items_Into_List(string strFilterExp)
{
    try
    {
      
        using (SqlConnection connection = new SqlConnection(ConnectionString))
        {
            // Runs sp_Dm_Nganhhoc_Load, a separate procedure from SelectAllEntity's
            // sp_Dm_Nganhhoc_Select, and returns its rows untyped in a DataTable named LOADDATA.
            SqlCommand cmd = new SqlCommand("sp_Dm_Nganhhoc_Load", connection);
            cmd.CommandType = CommandType.StoredProcedure;
            
            cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
            DataTable dt = new DataTable("LOADDATA");
            SqlDataAdapter sqlAdt = new SqlDataAdapter();
            sqlAdt.SelectCommand = cmd;                     
            connection.Open();
            sqlAdt.Fill(dt);
    		
            // The filled DataTable holds its rows apart from the connection, so it stays usable
            // after the using block disposes that connection.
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
