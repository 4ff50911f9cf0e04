/*
 * Maps rows of the Dm_Khoilop table to Dm_Khoilop entities and back through SQL Server, mostly by
 * calling stored procedures named sp_Dm_Khoilop_*. Every public method builds its own
 * SqlConnection from the inherited ConnectionString, runs one command and disposes the connection
 * before returning, so no connection or transaction is shared between calls and the methods can be
 * called in any order. Reads go through GetOnlyOneEntityFromReader, which both SelectAllEntity and
 * SelectOnlyOneEntityByID use to turn the reader's current row into an entity. Each method turns a
 * SqlException into a plain Exception with the same message, while other exception types pass
 * through unchanged.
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
    /// Data access for the Dm_Khoilop table; ConnectionString comes from Common.BaseDAO and is read
    /// each time a method creates its connection.
    /// </summary>
    public class Dm_KhoilopDAO : Common.BaseDAO
    {
        /// <summary>
        /// Uses the base class's parameterless constructor; no connection string is passed in here.
        /// </summary>
        public Dm_KhoilopDAO()
        { }
        /// <summary>
        /// Hands the given connection string to the base class, where the methods below read it
        /// back as ConnectionString.
        /// </summary>
        public Dm_KhoilopDAO(string strConnect)
            : base(strConnect)
        { }

      
     
        #region Create // Tạo mới bàng ghi
        /// <summary>
        /// Hàm thêm 1 hàng dữ liệu mới vào bảng
        /// </summary>
        /// <param name="objDm_Khoilop">Entity cần insert</param>
        public void Create(Dm_Khoilop objDm_Khoilop)
        {
            try
            {
                 // The using block closes the connection even when the command throws, so a failed
                 // insert leaves no open connection behind.
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                      SqlCommand cmd = new SqlCommand("sp_Dm_Khoilop_Ins", connection);
                      cmd.CommandType = CommandType.StoredProcedure;
                     
			              // Parameters are matched by name, so their order here need not follow
			              // the procedure's; no size is given, so each size is taken from the
			              // value assigned.
			              cmd.Parameters.Add("@Khoilopid", SqlDbType.VarChar).Value = objDm_Khoilop.Khoilopid;
			              cmd.Parameters.Add("@Tenkhoilop", SqlDbType.NVarChar).Value = objDm_Khoilop.Tenkhoilop;
			              cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Khoilop.Ghichu;
			              cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Khoilop.Ischangeable;
                     
                      // The connection is opened only after all parameters are set; the
                      // affected-row count from ExecuteNonQuery is discarded, so an insert that
                      // changes no row is not reported.
                      connection.Open();
                      cmd.ExecuteNonQuery();     
                 }
            }

            catch (SqlException SQLexception)
            {
                // Wraps the SqlException's message and its InnerException rather than the
                // SqlException itself, so the caller receives a plain Exception without the SQL
                // error number; exceptions other than SqlException are not caught here.
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }
        }
        #endregion

        #region Update // Update bảng ghi
        
        /// <summary>
        /// Hàm update 1 hàng dữ liệu mới vào bảng
        /// </summary>
        /// <param name="objDm_Khoilop">Entity cần update</param>
        public void Update(Dm_Khoilop objDm_Khoilop)
        {
            try
            {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                     // Sends the same four values as Create, but to sp_Dm_Khoilop_Upd; which row
                     // changes is decided inside the procedure, and this method neither checks
                     // that Khoilopid exists nor looks at the affected-row count.
                     SqlCommand cmd = new SqlCommand("sp_Dm_Khoilop_Upd", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			               cmd.Parameters.Add("@Khoilopid", SqlDbType.VarChar).Value = objDm_Khoilop.Khoilopid;
			               cmd.Parameters.Add("@Tenkhoilop", SqlDbType.NVarChar).Value = objDm_Khoilop.Tenkhoilop;
			               cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Khoilop.Ghichu;
			               cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Khoilop.Ischangeable;
                     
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
        /// <param name="objDm_Khoilop">Entity cần insert hoặc updat</param>
        public void Create_Update(Dm_Khoilop objDm_Khoilop,string IsAddEdit)
        {
            try
            {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                      // One procedure serves both insert and update; the caller's IsAddEdit string
                      // goes in as @flag and the procedure decides what each flag value does.
                      SqlCommand cmd = new SqlCommand("sp_Dm_Khoilop_InsUpd", connection);
                      cmd.CommandType = CommandType.StoredProcedure;
                     
                        // @flag is declared Char with size 1, so only one character of IsAddEdit
                        // is sent.
                        cmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;                       
                        cmd.Parameters.Add("@Khoilopid", SqlDbType.VarChar).Value = objDm_Khoilop.Khoilopid;
                        cmd.Parameters.Add("@Tenkhoilop", SqlDbType.NVarChar).Value = objDm_Khoilop.Tenkhoilop;
                        cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Khoilop.Ghichu;
                        cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Khoilop.Ischangeable;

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
        /// <returns>Dm_Khoilop</returns>

        public Dm_Khoilop GetOnlyOneEntityFromReader(IDataReader reader)
        {
          // Reads only the reader's current row and never calls Read itself, so the caller must
          // already have moved the reader onto a row, as SelectAllEntity and
          // SelectOnlyOneEntityByID do.
          Dm_Khoilop objDm_Khoilop = new Dm_Khoilop();
          try
          {
		        // ToString turns a database NULL (DBNull) into an empty string, so the three text
		        // properties are never null afterwards; a NULL Ghichu, for example, becomes "".
		        objDm_Khoilop.Khoilopid=reader["Khoilopid"].ToString();
		        objDm_Khoilop.Tenkhoilop=reader["Tenkhoilop"].ToString();
		        objDm_Khoilop.Ghichu=reader["Ghichu"].ToString();
		        // Convert.ToBoolean throws InvalidCastException for a NULL Ischangeable; only
		        // SqlException is caught below, so that exception, and IndexOutOfRangeException
		        // for a missing column, reach the caller unchanged.
		        objDm_Khoilop.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Khoilop;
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
        /// <param name="objDm_Khoilop">Entity cần xoá</param>
        public void Delete(Dm_Khoilop objDm_Khoilop)
        {
           try
                {
                 using (SqlConnection connection = new SqlConnection(ConnectionString))
                 {
                     // Only Khoilopid is sent and the entity's other properties are ignored, so
                     // this overload and Delete(string) run the same procedure with the same key.
                     SqlCommand cmd = new SqlCommand("sp_Dm_Khoilop_Del", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			               cmd.Parameters.Add("@Khoilopid", SqlDbType.VarChar).Value = objDm_Khoilop.Khoilopid;
                     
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
                     // Same call as Delete(Dm_Khoilop), for callers that hold only the key.
                     SqlCommand cmd = new SqlCommand("sp_Dm_Khoilop_Del", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			                cmd.Parameters.Add("@Khoilopid", SqlDbType.VarChar).Value = strIDEntity;
                     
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
        
        #region SelectAllEntity // Lấy tất cả các hàng dữ liệu trong bảng Dm_Khoilop
        /// <summary>
        /// Lấy tất cả các hàng dữ liệu trong bảng Dm_Khoilop
        /// </summary>
        /// <returns>List<Dm_Khoilop/returns>
        public List<Dm_Khoilop> SelectAllEntity(string strFilterExp)
        {
            // The list exists before the query runs, so a result with no rows gives an empty list,
            // not null.
            List<Dm_Khoilop> lstDm_Khoilop = new List<Dm_Khoilop>();
                
            try
            {
                  using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                     SqlCommand cmd = new SqlCommand("sp_Dm_Khoilop_Select", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
             
                     // strFilterExp is passed unchanged as @filter; how it narrows the rows is up
                     // to sp_Dm_Khoilop_Select.
                     cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                                      
                     connection.Open();
                     // CloseConnection makes disposing the reader close the connection too; the
                     // outer using then disposes a connection that is already closed.
                     using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                      {
                         while (reader.Read())
                          {
                             
                             
                            // Rows are mapped one by one in the order the procedure returns them,
                            // e.g. three rows give a three-item list in that same order.
                            lstDm_Khoilop.Add(GetOnlyOneEntityFromReader(reader)); 
                
                          }
                        }
                  }
                return lstDm_Khoilop;

            }
            catch (SqlException SQLexception)
            {
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }

        }
        #endregion
        
        #region SelectOnlyOneEntityByID // Lấy 1 hàng dữ liệu theo ID
        /// <summary>
        /// Lấy 1 hàng dữ liệu trong bảng Dm_Khoilop theo ID
        /// </summary>
        /// <returns>Dm_Khoilop</returns>
        public Dm_Khoilop SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Starts from a fresh entity so the method never returns null: when no row matches,
            // the caller gets an entity with default property values and has to inspect them to
            // tell a miss from a hit.
            Dm_Khoilop objDm_Khoilop = new Dm_Khoilop();
                
            try
            {
                  using (SqlConnection connection = new SqlConnection(ConnectionString))
                  {
                     SqlCommand cmd = new SqlCommand("sp_Dm_Khoilop_GetEntityByID", connection);
                     cmd.CommandType = CommandType.StoredProcedure;
                     
			               
			                // This parameter is named in lower case and typed NVarChar, whereas
			                // the other methods send the key as VarChar.
			                cmd.Parameters.Add("@khoilopid", SqlDbType.NVarChar).Value = strIDEntity;
                     
                     connection.Open();
                      // SingleRow asks the provider for the first row only; if the procedure
                      // returns more than one row, only the first is mapped.
                      using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                      if (reader.Read())
                      {
                          objDm_Khoilop = GetOnlyOneEntityFromReader(reader);
                  
                          }
                        }
                  }
                  return objDm_Khoilop;
            }
            catch (SqlException SQLexception)
            {
                throw (new Exception(SQLexception.Message, SQLexception.InnerException));
            }

        }
        #endregion
        
        
        #region CheckIDExitsInDB // Kiểm tra Dm_Khoilop ID có tồn tại trong DB hay không
        /// <summary>
        /// Kiểm tra Dm_Khoilop ID có tồn tại trong DB hay không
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
                    // A parameterized text query instead of a stored procedure; the ID travels as
                    // @strID and is not concatenated into the SQL string.
                    str="Select KhoiLopID from Dm_Khoilop Where (KhoiLopID=@strID)";
                     SqlCommand cmd = new SqlCommand(str, connection);
                     cmd.CommandType = CommandType.Text;
                     // A null ID is sent as an empty string, so the query looks up an empty ID
                     // rather than failing for a missing parameter value.
                     cmd.Parameters.Add("@strID", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter sqlAdt = new SqlDataAdapter();
                    sqlAdt.SelectCommand = cmd;                     
                    // Because the connection is already open, Fill leaves it open and the using
                    // block closes it.
                    connection.Open();
                  
                    sqlAdt.Fill(dt);
                    // Returns a count of matching rows, not a bool: one row with KhoiLopID "K1"
                    // gives 1 for strID "K1", and no match gives 0.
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
        #region Load_Items_Into_List // Lấy tất cả các hàng dữ liệu trong bảng Dm_Khoilop

    /// <summary>
    /// Lấy tất cả các hàng dữ liệu trong bảng Dm_Khoilop
    /// </summary>
    /// <returns>DataTable</returns>
    public DataTable Load_Items_Into_List(string strFilterExp)
{
    try
    {
      
        using (SqlConnection connection = new SqlConnection(ConnectionString))
        {
            // Uses sp_Dm_Khoilop_Load, a different procedure from SelectAllEntity's
            // sp_Dm_Khoilop_Select, and returns its rows untyped in a DataTable named LOADDATA.
            SqlCommand cmd = new SqlCommand("sp_Dm_Khoilop_Load", connection);
            cmd.CommandType = CommandType.StoredProcedure;
            
            cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
            DataTable dt = new DataTable("LOADDATA");
            SqlDataAdapter sqlAdt = new SqlDataAdapter();
            sqlAdt.SelectCommand = cmd;                     
            connection.Open();
            sqlAdt.Fill(dt);
    		
            // A filled DataTable keeps its rows after the connection is gone, so returning it from
            // inside the using block leaves the caller with usable data.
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
