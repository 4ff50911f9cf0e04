#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;

#endregion

namespace GalnoTix.DAL
{
    /// <summary>
    /// Lớp thực hiện/gọi các thủ tục Lưu trữ trong SQL liên quan tới Entity 'Dm_Ngaytrongtuan'
    /// </summary>
    public class Dm_NgaytrongtuanDAO : BaseDAO
    {
        /// <summary>
        /// Khởi tạo lớp
        /// </summary>
        public Dm_NgaytrongtuanDAO() : base() { }

        /// <summary>
        /// Hàm khởi tạo lớp Dm_NgaytrongtuanDAO
        /// </summary>
        public Dm_NgaytrongtuanDAO(string strConnect) : base(strConnect) { }

        //-----------------------------------
        // Các hàm Thực hiện thêm/cập nhật dữ liệu tương tác xuống CSDL thông qua các Stored Procedure
        // Hàm tạo mới 1 bản ghi dữ liệu thông qua Stored Procedure
        //-----------------------------------
        /// <summary>
        /// Procedure 'sp_Dm_Ngaytrongtuan_Ins'
        /// </summary>
        public void Create(Dm_Ngaytrongtuan objDm_Ngaytrongtuan)
        {
            // Only SqlException is rewrapped, keeping its message and its inner exception rather
            // than the SqlException itself; other exceptions pass out unchanged.
            try
            {
                // The using block closes the connection even when ExecuteNonQuery throws.
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmdInsert = new SqlCommand("sp_Dm_Ngaytrongtuan_Ins", conn);
                    cmdInsert.CommandType = CommandType.StoredProcedure;
                    // No size is given, so the parameter length follows the value sent.
                    cmdInsert.Parameters.Add("@Ngaytrongtuanid", SqlDbType.VarChar).Value = objDm_Ngaytrongtuan.Ngaytrongtuanid;
                    cmdInsert.Parameters.Add("@Tenngaytrongtuan", SqlDbType.NVarChar).Value = objDm_Ngaytrongtuan.Tenngaytrongtuan;
                    cmdInsert.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Ngaytrongtuan.Ghichu;
                    cmdInsert.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Ngaytrongtuan.Ischangeable;

                    conn.Open();
                    cmdInsert.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End Create

        /// <summary>
        /// Procedure 'sp_Dm_Ngaytrongtuan_Upd'
        /// </summary>
        public void Update(Dm_Ngaytrongtuan objDm_Ngaytrongtuan)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmdUpdate = new SqlCommand("sp_Dm_Ngaytrongtuan_Upd", conn);
                    cmdUpdate.CommandType = CommandType.StoredProcedure;
                    // Parameters match those of Create; the stored procedure chooses the row by
                    // Ngaytrongtuanid.
                    cmdUpdate.Parameters.Add("@Ngaytrongtuanid", SqlDbType.VarChar).Value = objDm_Ngaytrongtuan.Ngaytrongtuanid;
                    cmdUpdate.Parameters.Add("@Tenngaytrongtuan", SqlDbType.NVarChar).Value = objDm_Ngaytrongtuan.Tenngaytrongtuan;
                    cmdUpdate.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Ngaytrongtuan.Ghichu;
                    cmdUpdate.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Ngaytrongtuan.Ischangeable;

                    conn.Open();
                    cmdUpdate.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End Update

        /// <summary>
        /// Procedure 'sp_Dm_Ngaytrongtuan_InsUpd'
        /// </summary>
        public void Create_Update(Dm_Ngaytrongtuan objDm_Ngaytrongtuan, string IsAddEdit)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmdInsert = new SqlCommand("sp_Dm_Ngaytrongtuan_InsUpd", conn);
                    cmdInsert.CommandType = CommandType.StoredProcedure;
                    // The flag is declared as a one-character Char; the caller's IsAddEdit value
                    // tells the procedure whether to insert or update.
                    cmdInsert.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmdInsert.Parameters.Add("@Ngaytrongtuanid", SqlDbType.VarChar).Value = objDm_Ngaytrongtuan.Ngaytrongtuanid;
                    cmdInsert.Parameters.Add("@Tenngaytrongtuan", SqlDbType.NVarChar).Value = objDm_Ngaytrongtuan.Tenngaytrongtuan;
                    cmdInsert.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Ngaytrongtuan.Ghichu;
                    cmdInsert.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Ngaytrongtuan.Ischangeable;

                    conn.Open();
                    cmdInsert.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End Create_Update

        //-------------------------------------------
        // Các hàm liên quan đến thêm/ cập nhật/ tải lên dữ liệu tương tác với SQL SERVER
        // Hàm thực hiện lấy đối tượng 'Dm_Ngaytrongtuan' từ đối tượng mà thủ tục lưu trữ trả về
        // IDataReader: Interface cho phép truy vấn dữ liệu 1 lần, 1 chiều
        //-------------------------------------------
        /// <summary>
        /// Hàm thực hiện lấy đối tượng 'Dm_Ngaytrongtuan' từ đối tượng mà thủ tục lưu trữ trả về
        /// IDataReader: Interface cho phép truy vấn dữ liệu 1 lần, 1 chiều
        /// </summary>
        public Dm_Ngaytrongtuan GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Ngaytrongtuan objDm_Ngaytrongtuan = new Dm_Ngaytrongtuan();
            try
            {
                // ToString turns a DB NULL into an empty string, so these text fields are never
                // null after reading.
                objDm_Ngaytrongtuan.Ngaytrongtuanid = reader["Ngaytrongtuanid"].ToString();
                objDm_Ngaytrongtuan.Tenngaytrongtuan = reader["Tenngaytrongtuan"].ToString();
                objDm_Ngaytrongtuan.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean throws InvalidCastException on a DB NULL; that is not a
                // SqlException, so the catch below does not wrap it.
                objDm_Ngaytrongtuan.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);

                // Reads the row the reader is on now; the caller must have called Read() first.
                return objDm_Ngaytrongtuan;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End GetOnlyOneEntityFromReader

        //-----------------------------------
        // Các hàm Thực hiện huỷ các dữ liệu tương tác xuống CSDL thông qua các Stored Procedure
        //-----------------------------------

        /// <summary>
        /// Procedure 'sp_Dm_Ngaytrongtuan_Del'
        /// </summary>
        public void Delete(Dm_Ngaytrongtuan objDm_Ngaytrongtuan)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmdDelete = new SqlCommand("sp_Dm_Ngaytrongtuan_Del", conn);
                    cmdDelete.CommandType = CommandType.StoredProcedure;
                    // Only the id is sent; the other fields of the object are ignored.
                    cmdDelete.Parameters.Add("@Ngaytrongtuanid", SqlDbType.VarChar).Value = objDm_Ngaytrongtuan.Ngaytrongtuanid;

                    conn.Open();
                    cmdDelete.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End Delete

        /// <summary>
        /// Procedure 'sp_Dm_Ngaytrongtuan_Del'
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmdDelete = new SqlCommand("sp_Dm_Ngaytrongtuan_Del", conn);
                    cmdDelete.CommandType = CommandType.StoredProcedure;
                    cmdDelete.Parameters.Add("@Ngaytrongtuanid", SqlDbType.VarChar).Value = strIDEntity;

                    conn.Open();
                    cmdDelete.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End Delete

        /// <summary>
        /// Procedure 'sp_Dm_Ngaytrongtuan_Select'
        /// </summary>
        public List<Dm_Ngaytrongtuan> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Ngaytrongtuan> lstDm_Ngaytrongtuan = new List<Dm_Ngaytrongtuan>();
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmdSelect = new SqlCommand("sp_Dm_Ngaytrongtuan_Select", conn);
                    cmdSelect.CommandType = CommandType.StoredProcedure;
                    cmdSelect.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    conn.Open();
                    // CloseConnection makes disposing the reader close the connection as well; the
                    // outer using also covers it.
                    using (IDataReader reader = cmdSelect.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read()) lstDm_Ngaytrongtuan.Add(this.GetOnlyOneEntityFromReader(reader));
                    }
                }
                // An empty list, never null, comes back when no row matches.
                return lstDm_Ngaytrongtuan;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End SelectAllEntity

        /// <summary>
        /// Procedure 'sp_Dm_Ngaytrongtuan_GetEntityByID'
        /// Return: Dm_Ngaytrongtuan
        /// </summary>
        public Dm_Ngaytrongtuan SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Starts as an empty object, so a missing id returns a blank entity, never null.
            Dm_Ngaytrongtuan objDm_Ngaytrongtuan = new Dm_Ngaytrongtuan();
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmdSelectOnlyOneEntityById = new SqlCommand("sp_Dm_Ngaytrongtuan_GetEntityByID", conn);
                    cmdSelectOnlyOneEntityById.CommandType = CommandType.StoredProcedure;
                    // This id is sent as NVarChar, while the other methods send it as VarChar.
                    cmdSelectOnlyOneEntityById.Parameters.Add("@ngaytrongtuanid", SqlDbType.NVarChar).Value = strIDEntity;

                    conn.Open();
                    // SingleRow fetches at most the first row even if the procedure returns more.
                    using (IDataReader reader = cmdSelectOnlyOneEntityById.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read()) objDm_Ngaytrongtuan = this.GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Ngaytrongtuan;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End SelectOnlyOneEntityById

        /// <summary>
        /// Kiểm tra mã đã tồn tại trong bảng 'Dm_Ngaytrongtuan'
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            DataTable tbLoadData;

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmdCheckIDExitsInDB = new SqlCommand("Select NgayTrongTuanID from Dm_Ngaytrongtuan Where (NgayTrongTuanID=@NgayTrongTuanID)", conn);
                    cmdCheckIDExitsInDB.CommandType = CommandType.Text;
                    // A null id is sent as an empty string.
                    cmdCheckIDExitsInDB.Parameters.Add("@NgayTrongTuanID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    tbLoadData = new DataTable("LOADDATA");

                    // Thực hiện điền dữ liệu vào bảng
                    SqlDataAdapter sqlDataAdap = new SqlDataAdapter();
                    sqlDataAdap.SelectCommand = cmdCheckIDExitsInDB;

                    // Mở kết nối CSDL và thực hiện các xử lý
                    conn.Open();
                    // Fill reads every matching row into the table.
                    sqlDataAdap.Fill(tbLoadData);

                    // Trả kết quả về là kiểu Int
                    if (tbLoadData == null || tbLoadData.Rows.Count == 0) return 0;
                    else return tbLoadData.Rows.Count;
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End CheckIDExitsInDB

        /// <summary>
        /// Procedure 'sp_Dm_Ngaytrongtuan_Load'
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmdSelect = new SqlCommand("sp_Dm_Ngaytrongtuan_Load", conn);
                    cmdSelect.CommandType = CommandType.StoredProcedure;
                    cmdSelect.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    // The table is named "LOADDATA" and comes back even when empty.
                    DataTable tbLoadData = new DataTable("LOADDATA");

                    SqlDataAdapter sqlDataAdap = new SqlDataAdapter();
                    sqlDataAdap.SelectCommand = cmdSelect;

                    conn.Open();
                    sqlDataAdap.Fill(tbLoadData);

                    // The table is returned inside the using, so the connection closes right
                    // after.
                    return tbLoadData;
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        } // End Load_Items_Into_List
    }
}
