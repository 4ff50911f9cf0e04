/*
 * Provides SQL Server access to the Dm_Hanhkiemtrentieuhoc table, creating a separate
 * SqlConnection from the inherited ConnectionString inside every method. Each write method copies
 * the entity's key, name, note and Ischangeable flag into parameters of a stored procedure and
 * runs it without reading results. SelectAllEntity and SelectOnlyOneEntityByID stream rows through
 * GetOnlyOneEntityFromReader. CheckIDExitsInDB and Load_Items_Into_List fill a DataTable through a
 * SqlDataAdapter. No state is shared between calls except the connection string. A SqlException is
 * rethrown as a plain Exception carrying its message.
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
    /// Class Dm_HanhkiemtrentieuhocDAO định nghĩa các phương thức truy cập CSDL với đối tượng là bảng Dm_Hanhkiemtrentieuhoc
    /// </summary>
    public class Dm_HanhkiemtrentieuhocDAO : BaseDAO
    {
        /// <summary>
        /// Khởi tạo một đối tượng thuộc lớp Dm_HanhkiemtrentieuhocDAO
        /// </summary>
        public Dm_HanhkiemtrentieuhocDAO()
            : base()
        {
        }
        /// <summary>
        /// Khởi tạo một đối tượng thuộc lớp Dm_HanhkiemtrentieuhocDAO
        /// </summary>
        /// <param name="strConnect">Xâu kết nối CSDL</param>
        public Dm_HanhkiemtrentieuhocDAO(string strConnect)
            : base(strConnect)
        {
        }
        /// <summary>
        /// Thực hiện lưu trữ một thể hiện vào CSDL
        /// </summary>
        // <returns>Không trả về giá trị nào</returns>
        public void Create(Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc)
        {
            try
            {
                // Each call owns its connection; the using block releases it even when
                // ExecuteNonQuery throws.
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtrentieuhoc_Ins", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The key is sent as VarChar and the display name and note as NVarChar,
                    // matching the parameter names of sp_Dm_Hanhkiemtrentieuhoc_Ins.
                    cmd.Parameters.Add("@Hanhkiemtrentieuhocid", SqlDbType.VarChar).Value =objDm_Hanhkiemtrentieuhoc.Hanhkiemtrentieuhocid;
					cmd.Parameters.Add("@Tenhanhkiemtrentieuhoc", SqlDbType.NVarChar).Value =objDm_Hanhkiemtrentieuhoc.Tenhanhkiemtrentieuhoc;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value =objDm_Hanhkiemtrentieuhoc.Ghichu;
					// Ischangeable goes to the database as a bit: 1 for true, 0 for false.
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value =objDm_Hanhkiemtrentieuhoc.Ischangeable;

                    connection.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException Exception)
            {
                // The SqlException is not attached to the new Exception; only its message and its
                // own InnerException are kept. Exceptions of other types are not caught and reach
                // the caller as they are.
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
        /// <summary>
        /// Thực hiện cập nhật dữ liệu một thể hiện vào CSDL
        /// </summary>
        // <returns>Không trả về giá trị nào</returns>
        public void Update(Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtrentieuhoc_Upd", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The update procedure receives the same four values as the insert, with
                    // @Hanhkiemtrentieuhocid carrying the key.
                    cmd.Parameters.Add("@Hanhkiemtrentieuhocid", SqlDbType.VarChar).Value =objDm_Hanhkiemtrentieuhoc.Hanhkiemtrentieuhocid;
					cmd.Parameters.Add("@Tenhanhkiemtrentieuhoc", SqlDbType.NVarChar).Value =objDm_Hanhkiemtrentieuhoc.Tenhanhkiemtrentieuhoc;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value =objDm_Hanhkiemtrentieuhoc.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value =objDm_Hanhkiemtrentieuhoc.Ischangeable;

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
        public void Create_Update(Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc, string IsAddEdit)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtrentieuhoc_InsUpd", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The one-character @flag carries IsAddEdit to
                    // sp_Dm_Hanhkiemtrentieuhoc_InsUpd, which chooses between insert and update.
                    // With size 1, a value such as "AB" is sent as "A".
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Hanhkiemtrentieuhocid", SqlDbType.VarChar).Value =objDm_Hanhkiemtrentieuhoc.Hanhkiemtrentieuhocid;
					cmd.Parameters.Add("@Tenhanhkiemtrentieuhoc", SqlDbType.NVarChar).Value =objDm_Hanhkiemtrentieuhoc.Tenhanhkiemtrentieuhoc;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value =objDm_Hanhkiemtrentieuhoc.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value =objDm_Hanhkiemtrentieuhoc.Ischangeable;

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
        /// Khởi tạo giá trị cho một thể hiện Dm_Hanhkiemtrentieuhoc từ bộ nhớ đệm
        /// </summary>
        /// <param name="reader">Bộ nhớ đệm</param>
        /// <returns>Thể hiện Dm_Hanhkiemtrentieuhoc</returns>
        public Dm_Hanhkiemtrentieuhoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Builds one entity from the row the reader is currently on. The reader must already
            // be positioned by a successful Read.
            Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc = new Dm_Hanhkiemtrentieuhoc();
            try
            {
                // A NULL text column comes back as DBNull, whose ToString is an empty string. The
                // key, name and note therefore end up empty rather than null.
                objDm_Hanhkiemtrentieuhoc.Hanhkiemtrentieuhocid = reader["Hanhkiemtrentieuhocid"].ToString();
                objDm_Hanhkiemtrentieuhoc.Tenhanhkiemtrentieuhoc = reader["Tenhanhkiemtrentieuhoc"].ToString();
                objDm_Hanhkiemtrentieuhoc.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean maps bit 1 or any nonzero number to true. A NULL column throws
                // InvalidCastException, which escapes the SqlException-only catch below.
                objDm_Hanhkiemtrentieuhoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);

                return objDm_Hanhkiemtrentieuhoc;
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
        /// <summary>
        /// Xóa một trường dữ liệu trong CSDL theo đối tượng
        /// </summary>
        /// <param name="objDm_Hanhkiemtrentieuhoc">Đối tượng Entity</param>
        // <returns>Không trả về giá trị nào</returns>
        public void Delete(Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtrentieuhoc_Del", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the key reaches the delete procedure; name, note and flag are not sent.
                    cmd.Parameters.Add("@Hanhkiemtrentieuhocid", SqlDbType.VarChar).Value =objDm_Hanhkiemtrentieuhoc.Hanhkiemtrentieuhocid;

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
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtrentieuhoc_Del", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The same procedure as the entity overload, fed the key string directly, so a
                    // caller holding only an ID needs no entity.
                    cmd.Parameters.Add("@Hanhkiemtrentieuhocid", SqlDbType.VarChar).Value =strIDEntity;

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
        /// Trả về danh sách các thể hiện Dm_Hanhkiemtrentieuhoc thỏa mãn điều kiện truy vấn
        /// </summary>
       /// <param name="strFilterExp">Tham số tìm kiếm</param>
        /// <returns>Danh sách các thể hiện Dm_Hanhkiemtrentieuhoc</returns>
        public List<Dm_Hanhkiemtrentieuhoc> SelectAllEntity(string strFilterExp)
        {
            // Created before the try, so a query returning no rows still yields an empty list
            // rather than null.
            List<Dm_Hanhkiemtrentieuhoc> lst = new List<Dm_Hanhkiemtrentieuhoc>();
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtrentieuhoc_Select", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // How @filter narrows the rows is up to sp_Dm_Hanhkiemtrentieuhoc_Select. A
                    // null filter means the parameter is not sent at all.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    connection.Open();
                    // With CloseConnection, disposing the reader also closes the connection. The
                    // surrounding using still disposes it.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // One entity is appended per row, in the order the procedure returns
                            // them.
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
        /// Trả về một thể hiện Dm_Hanhkiemtrentieuhoc với khóa chọn trước
        /// </summary>
        /// <param name="strIDEntity">Khóa chọn trước</param>
        /// <returns>Thể hiện Dm_Hanhkiemtrentieuhoc</returns>
        public Dm_Hanhkiemtrentieuhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Returned as is when the ID is not found, so the result is never null. An unmatched
            // ID yields a freshly constructed entity, which callers must check by its fields.
            Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc = new Dm_Hanhkiemtrentieuhoc();
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtrentieuhoc_GetEntityByID", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@hanhkiemtrentieuhocid", SqlDbType.NVarChar).Value = strIDEntity;

                    connection.Open();
                    // SingleRow hints that one row is expected; the if below reads at most that
                    // one row.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                        {
                            // Replaces the placeholder entity only when a row was read.
                            objDm_Hanhkiemtrentieuhoc = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                }
                return objDm_Hanhkiemtrentieuhoc;
            }
            catch (SqlException Exception)
            {
                throw new System.Exception(Exception.Message, Exception.InnerException);
            }
        }
		/// <summary>
		/// Runs a parameterized SELECT on HanhKiemTrenTieuHocID instead of a stored procedure and
		/// returns the number of matching rows, or 0.
		/// </summary>
		public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select HanhKiemTrenTieuHocID from Dm_Hanhkiemtrentieuhoc Where (HanhKiemTrenTieuHocID=@ID)", cn);
                    cmd.CommandType = CommandType.Text;
                    // A null strID is replaced by an empty string, because a null parameter Value
                    // is left unsent and the query would then lack @ID.
                    cmd.Parameters.Add("@ID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable objDtb = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    cn.Open();
                    // The adapter uses the already open connection and leaves it open for the
                    // using block to close.
                    da.Fill(objDtb);
                    // For example, one matching row returns 1; no matching rows skip this branch,
                    // and the method returns 0.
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
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtrentieuhoc_Load", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter is passed unchanged as @filter, and
                    // sp_Dm_Hanhkiemtrentieuhoc_Load decides what it means.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable objDtb = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    cn.Open();
                    // Fill loads all rows into memory before the connection is released.
                    da.Fill(objDtb);

                    // The table is disconnected from the database, so returning it from inside the
                    // using block is fine. Its columns come from the procedure's result set, not
                    // from the entity class.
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
