/*
 * Writes and reads rows of the Dm_Chucvudoanthe table in SQL Server, opening a new SqlConnection
 * from the inherited ConnectionString for each call. Inserts, updates, insert-or-update and
 * deletes pass entity fields as typed parameters to stored procedures and run them with
 * ExecuteNonQuery. Reads either map rows to entities through GetOnlyOneEntityFromReader or fill a
 * DataTable. The instance holds nothing besides the connection string, so its methods can be
 * called in any order. Each method turns a SqlException into a plain Exception with the same
 * message, so callers cannot catch SqlException by type.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using GalnoTix.Entity;
using Common;
namespace GalnoTix.DAL
{
    /// <summary>
    /// Class Dm_ChucvudoantheDAO định nghĩa các phương thức truy cập CSDL với đối tượng là bảng Dm_Chucvudoanthe
    /// </summary>
    public class Dm_ChucvudoantheDAO : BaseDAO
    {
        /// <summary>
        /// Khởi tạo một đối tượng thuộc lớp Dm_ChucvudoantheDAO
        /// </summary>
        public Dm_ChucvudoantheDAO()
            : base()
        {
        }
        /// <summary>
        /// Khởi tạo một đối tượng thuộc lớp Dm_ChucvudoantheDAO
        /// </summary>
        /// <param name="strConnect">Xâu kết nối CSDL</param>
        public Dm_ChucvudoantheDAO(string strConnect)
            : base(strConnect)
        {
        }
        /// <summary>
        /// Thực hiện lưu trữ một thể hiện vào CSDL
        /// </summary>
        // <returns>Không trả về giá trị nào</returns>
        public void Create(Dm_Chucvudoanthe objDm_Chucvudoanthe)
        {
            try
            {
                // The using block closes and disposes the connection on normal exit and on
                // exception, so no connection stays open after the call.
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chucvudoanthe_Ins", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // ADO.NET binds stored-procedure parameters by name, so the order of these Add
                    // calls does not matter, but each name must match one declared by
                    // sp_Dm_Chucvudoanthe_Ins.
                    cmd.Parameters.Add("@Chucvudoantheid", SqlDbType.VarChar).Value =objDm_Chucvudoanthe.Chucvudoantheid;
					cmd.Parameters.Add("@Tenchucvudoanthe", SqlDbType.NVarChar).Value =objDm_Chucvudoanthe.Tenchucvudoanthe;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value =objDm_Chucvudoanthe.Ghichu;
					// The bool property is sent as a SQL bit: true as 1, false as 0.
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value =objDm_Chucvudoanthe.Ischangeable;

                    // The connection opens only after every parameter is set, so it is held just
                    // for the execution.
                    connection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException Exception)
            {
                // Only SqlException is caught here. The new Exception keeps the message and the
                // SqlException's own InnerException, not the SqlException itself. Other exception
                // types pass through unchanged.
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
        /// <summary>
        /// Thực hiện cập nhật dữ liệu một thể hiện vào CSDL
        /// </summary>
        // <returns>Không trả về giá trị nào</returns>
        public void Update(Dm_Chucvudoanthe objDm_Chucvudoanthe)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    // Takes the same four parameters as Create but calls the update procedure,
                    // which receives the key in @Chucvudoantheid.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chucvudoanthe_Upd", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Chucvudoantheid", SqlDbType.VarChar).Value =objDm_Chucvudoanthe.Chucvudoantheid;
					cmd.Parameters.Add("@Tenchucvudoanthe", SqlDbType.NVarChar).Value =objDm_Chucvudoanthe.Tenchucvudoanthe;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value =objDm_Chucvudoanthe.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value =objDm_Chucvudoanthe.Ischangeable;

                    connection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
         /// <summary>
        /// Thực hiện cập nhật dữ liệu một thể hiện vào CSDL
        /// </summary>
        // <returns>Không trả về giá trị nào</returns>
        public void Create_Update(Dm_Chucvudoanthe objDm_Chucvudoanthe, string IsAddEdit)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chucvudoanthe_InsUpd", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // IsAddEdit goes to the procedure as @flag, so the stored procedure decides
                    // between adding and editing. Because the size is 1, only the first character
                    // of a longer string is sent.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Chucvudoantheid", SqlDbType.VarChar).Value =objDm_Chucvudoanthe.Chucvudoantheid;
					cmd.Parameters.Add("@Tenchucvudoanthe", SqlDbType.NVarChar).Value =objDm_Chucvudoanthe.Tenchucvudoanthe;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value =objDm_Chucvudoanthe.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value =objDm_Chucvudoanthe.Ischangeable;

                    connection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }

       
        /// <summary>
        /// Khởi tạo giá trị cho một thể hiện Dm_Chucvudoanthe từ bộ nhớ đệm
        /// </summary>
        /// <param name="reader">Bộ nhớ đệm</param>
        /// <returns>Thể hiện Dm_Chucvudoanthe</returns>
        public Dm_Chucvudoanthe GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Maps only the current row. The caller must already have called Read and received
            // true.
            Dm_Chucvudoanthe objDm_Chucvudoanthe = new Dm_Chucvudoanthe();
            try
            {
                // ToString turns a NULL column (DBNull) into an empty string, so the three text
                // properties are never null after mapping.
                objDm_Chucvudoanthe.Chucvudoantheid = reader["Chucvudoantheid"].ToString();
                objDm_Chucvudoanthe.Tenchucvudoanthe = reader["Tenchucvudoanthe"].ToString();
                objDm_Chucvudoanthe.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean treats a nonzero bit or number as true. A NULL Ischangeable
                // makes it throw InvalidCastException, and this method's SqlException handler does
                // not catch that.
                objDm_Chucvudoanthe.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);

                return objDm_Chucvudoanthe;
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
        /// <summary>
        /// Xóa một trường dữ liệu trong CSDL theo đối tượng
        /// </summary>
        /// <param name="objDm_Chucvudoanthe">Đối tượng Entity</param>
        // <returns>Không trả về giá trị nào</returns>
        public void Delete(Dm_Chucvudoanthe objDm_Chucvudoanthe)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chucvudoanthe_Del", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the key is sent; the entity's other fields play no part in the delete.
                    cmd.Parameters.Add("@Chucvudoantheid", SqlDbType.VarChar).Value =objDm_Chucvudoanthe.Chucvudoantheid;

                    connection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
        /// <summary>
        /// Xóa một trường dữ liệu trong CSDL theo ID của đối tượng
        /// </summary>
        /// <param name="strIDEntity">Khóa của đối tượng</param>
        // <returns>Không trả về giá trị nào</returns>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chucvudoanthe_Del", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Uses the same procedure and parameter as the entity overload, so both
                    // overloads act the same for the same ID.
                    cmd.Parameters.Add("@Chucvudoantheid", SqlDbType.VarChar).Value =strIDEntity;

                    connection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
        /// <summary>
        /// Trả về danh sách các thể hiện Dm_Chucvudoanthe thỏa mãn điều kiện truy vấn
        /// </summary>
       /// <param name="strFilterExp">Tham số tìm kiếm</param>
        /// <returns>Danh sách các thể hiện Dm_Chucvudoanthe</returns>
        public List<Dm_Chucvudoanthe> SelectAllEntity(string strFilterExp)
        {
            // The list is created before the query, so a filter that matches nothing returns an
            // empty list, not null.
            List<Dm_Chucvudoanthe> lst = new List<Dm_Chucvudoanthe>();
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chucvudoanthe_Select", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The stored procedure alone decides how @filter is applied. A null
                    // strFilterExp leaves the parameter unsent, so the call then depends on the
                    // procedure having a default.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    connection.Open();
                    // CloseConnection closes the connection when the reader is disposed. The outer
                    // using then disposes a connection that is already closed.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Rows are added in reading order, so the list keeps the order the
                            // procedure returns.
                            lst.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return lst;
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }

       /// <summary>
        /// Trả về một thể hiện Dm_Chucvudoanthe với khóa chọn trước
        /// </summary>
        /// <param name="strIDEntity">Khóa chọn trước</param>
        /// <returns>Thể hiện Dm_Chucvudoanthe</returns>
        public Dm_Chucvudoanthe SelectOnlyOneEntityByID(string strIDEntity)
        {
            // If no row matches, the method returns this freshly constructed entity rather than
            // null. Callers must inspect its fields, such as the key, to tell that nothing was
            // found.
            Dm_Chucvudoanthe objDm_Chucvudoanthe = new Dm_Chucvudoanthe();
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chucvudoanthe_GetEntityByID", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@chucvudoantheid", SqlDbType.NVarChar).Value = strIDEntity;

                    connection.Open();
                    // SingleRow asks the provider for at most one row. Only the first row is
                    // mapped even if the procedure returns more.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                        {
                            objDm_Chucvudoanthe = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                }
                return objDm_Chucvudoanthe;
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
		/// <summary>
		/// Uses inline parameterized SQL rather than a stored procedure and returns how many rows
		/// have ChucVuDoanTheID equal to strID.
		/// </summary>
		public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select ChucVuDoanTheID from Dm_Chucvudoanthe Where (ChucVuDoanTheID=@ID)", cn);
                    cmd.CommandType = CommandType.Text;
                    // A null ID becomes an empty string because a parameter whose Value is null is
                    // not sent, and the text query needs @ID.
                    cmd.Parameters.Add("@ID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable objDtb = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    cn.Open();
                    // Fill runs on the connection already opened above and leaves it open; leaving
                    // the using block closes it.
                    da.Fill(objDtb);
                    // An ID stored once returns 1 and an unknown ID returns 0, so callers can
                    // treat any value above zero as "exists".
                    if (objDtb != null && objDtb.Rows.Count > 0)
                    {
                        return objDtb.Rows.Count;
                    }
                }
                return 0;
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
		/// <summary>
        /// Trả về dữ liệu từ StoreProcedure
        /// </summary>
        /// <param name="strFilterExp">Tham số tìm kiếm</param>
        /// <returns>DataTable</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chucvudoanthe_Load", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // As in SelectAllEntity, the procedure alone interprets the filter.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable objDtb = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    cn.Open();
                    da.Fill(objDtb);

                    // A filled DataTable is disconnected, so it stays usable after the connection
                    // is disposed. Its columns are whatever sp_Dm_Chucvudoanthe_Load returns.
                    return objDtb;
                }

            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
    }
}
