/*
 * Reads and writes Dm_Captruong records in SQL Server through stored procedures named
 * sp_Dm_Captruong_*, plus one inline SELECT for an ID existence check. Each public method opens a
 * fresh SqlConnection from base.ConnectionString, runs a single command and disposes the
 * connection on the way out, so calls share no connection and need no set order. SelectAllEntity
 * and SelectOnlyOneEntityByID turn rows into entities through GetOnlyOneEntityFromReader, while
 * Load_Items_Into_List hands back a raw DataTable instead. Each method catches only SqlException
 * and rewraps it as a plain Exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Common;
using GalnoTix.Entity;


namespace GalnoTix.DAL
{
    /// <summary>
    /// Has no fields of its own; it relies on BaseDAO for the connection string and adds only the
    /// commands for the Dm_Captruong table.
    /// </summary>
    public class Dm_CaptruongDAO :BaseDAO
    {
        //hàm khởi tạo gọi connectstring
        public Dm_CaptruongDAO() { }

        /// <summary>
        /// Forwards strConnect to BaseDAO; every method here connects through
        /// base.ConnectionString.
        /// </summary>
        public Dm_CaptruongDAO(string strConnect) : base(strConnect) { }

        /// <summary>
        /// Thêm mới Dm_Captruong vào Database
        /// </summary>
        /// <param name="objDm_Captruong">Dm_Captruong cần thêm</param>
        public void Create(Dm_Captruong objDm_Captruong)
        {
            // The catch below handles only SqlException and rethrows a plain Exception built from
            // its message and its InnerException, so the SqlException object and its error number
            // do not reach the caller. A null objDm_Captruong raises NullReferenceException
            // outside that catch, so it propagates as is.
            try
            {          
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    // Parameters bind by name to sp_Dm_Captruong_Ins. A clash with an existing
                    // Captruongid is for the database to reject, and such an error comes back as a
                    // SqlException.
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Captruong_Ins", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;

                    myCommand.Parameters.Add("@Captruongid", SqlDbType.VarChar).Value = objDm_Captruong.Captruongid;
                    myCommand.Parameters.Add("@Tencaptruong", SqlDbType.NVarChar).Value = objDm_Captruong.Tencaptruong;
                    myCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Captruong.Ghichu;
                    // Bit parameter: true is sent as 1 and false as 0.
                    myCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Captruong.Ischangeable;
                    // The connection is opened only after all parameters are set, and the using
                    // block closes it even when the command fails.
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }                
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }

        }

        /// <summary>
        /// Cập nhật Dm_Captruong vào Database
        /// </summary>
        /// <param name="objDm_Captruong">Dm_Captruong cần cập nhật</param>
        public void Update(Dm_Captruong objDm_Captruong)
        {
            // Mirrors Create but calls sp_Dm_Captruong_Upd, with Captruongid selecting the row to
            // change. ExecuteNonQuery's row count is dropped, so updating a missing ID passes
            // silently unless the procedure raises an error.
            try
            {          
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Captruong_Upd", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;

                    myCommand.Parameters.Add("@Captruongid", SqlDbType.VarChar).Value = objDm_Captruong.Captruongid;
                    myCommand.Parameters.Add("@Tencaptruong", SqlDbType.NVarChar).Value = objDm_Captruong.Tencaptruong;
                    myCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Captruong.Ghichu;
                    myCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Captruong.Ischangeable;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }                
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Thêm mới hoặc cập nhật Dm_Captruong vào Database
        /// </summary>
        /// <param name="objDm_Captruong">Dm_Captruong cần cập nhật</param>
        public void Create_Update(Dm_Captruong objDm_Captruong, string IsAddEdit)
        {
            // IsAddEdit goes to sp_Dm_Captruong_InsUpd as @flag without any check here; the
            // procedure alone decides what each flag value does.
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Captruong_InsUpd", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // Char with size 1, so only the first character of IsAddEdit is sent; "Add"
                    // arrives as 'A'.
                    myCommand.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    myCommand.Parameters.Add("@Captruongid", SqlDbType.VarChar).Value = objDm_Captruong.Captruongid;
                    myCommand.Parameters.Add("@Tencaptruong", SqlDbType.NVarChar).Value = objDm_Captruong.Tencaptruong;
                    myCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Captruong.Ghichu;
                    myCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Captruong.Ischangeable;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Lấy đối tượng Dm_Captruong từ reader
        /// </summary>
        /// <param name="reader">SQLDataReader</param>
        /// <returns>Đói tượng Dm_Captruong từ reader</returns>

        public Dm_Captruong GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Maps the reader's current row and does not call Read, so the caller must have
            // advanced the reader to a row first.
            Dm_Captruong objEntity = new Dm_Captruong();

            try
            {
                // Columns are read by name, so the result set must contain Captruongid,
                // Tencaptruong, Ghichu and Ischangeable; a missing column makes the reader throw,
                // and the SqlException catch does not wrap that. A NULL text column becomes an
                // empty string, because DBNull.ToString() returns one.
                objEntity.Captruongid = reader["Captruongid"].ToString();
                objEntity.Tencaptruong = reader["Tencaptruong"].ToString();
                objEntity.Ghichu = reader["Ghichu"].ToString();
                // A NULL Ischangeable reaches Convert.ToBoolean as DBNull and throws
                // InvalidCastException, which is not caught here.
                objEntity.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objEntity;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// xóa thông tin từ Database
        /// </summary>
        /// <param name="objDm_Captruong">Thông tin cần xóa</param>
        public void Delete(Dm_Captruong objDm_Captruong)
        {
            // Only Captruongid is taken from the entity, and the remaining fields are ignored; the
            // effect is the same as Delete(string).
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Captruong_Del", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@Captruongid", SqlDbType.VarChar).Value = objDm_Captruong.Captruongid;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// xóa 1 Dm_Captruong
        /// </summary>
        /// <param name="strIDEntity">Đói tượng cần xóa</param>

        public void Delete(string strIDEntity)
        {
            // Takes the ID directly. The affected-row count is thrown away, so an ID that matches
            // nothing is not reported.
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Captruong_Del", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@Captruongid", SqlDbType.VarChar).Value = strIDEntity;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Lấy về tất cả Dm_Captruong từ Database
        /// </summary>
        /// <param name="strFilterExp">Điều kiện lọc</param>
        /// <returns>List<Dm_Captruong></returns>
        public List<Dm_Captruong> SelectAllEntity(string strFilterExp)
        {
            // Created up front, so an empty result gives an empty list, never null.
            List<Dm_Captruong> objDm_CaptruongCol = new List<Dm_Captruong>();
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Captruong_Select", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // The filter is bound as an NVarChar parameter value rather than built into
                    // SQL here; sp_Dm_Captruong_Select decides how it applies.
                    myCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // CloseConnection ties the connection's lifetime to the reader, and the outer
                    // using disposes the connection again afterwards.
                    using (IDataReader dr = myCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        // One new entity per row, kept in the order the procedure returns them.
                        while (dr.Read())
                            objDm_CaptruongCol.Add(GetOnlyOneEntityFromReader(dr));
                    }
                }
                return objDm_CaptruongCol;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

       
        /// <summary>
        /// Lấy về Dm_Captruong
        /// </summary>
        /// <param name="strIDEntity">ID Nhóm</param>
        /// <returns>Đói tượng Dm_Captruong</returns>
        public Dm_Captruong SelectOnlyOneEntityByID(string strIDEntity)
        {
            // If no row matches, this blank Dm_Captruong is returned instead of null, so callers
            // must check its fields to tell "not found" apart.
            Dm_Captruong objDm_Captruong = new Dm_Captruong();
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Captruong_GetEntityByID", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // The ID is sent as NVarChar here, while the write methods send Captruongid as
                    // VarChar.
                    myCommand.Parameters.Add("@Captruongid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // SingleRow asks the provider for one row only, so extra rows from the
                    // procedure are ignored.
                    using (IDataReader dr = myCommand.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (dr.Read())
                            objDm_Captruong = GetOnlyOneEntityFromReader(dr);
                    }
                }
                return objDm_Captruong;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Kiểm tra ID có trong Database chưa
        /// </summary>
        /// <param name="strID">ID cần kiểm tra</param>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    // Inline text SQL with the ID bound through @ID, so the value is never pasted
                    // into the query text.
                    SqlCommand myCommand = new SqlCommand("Select Captruongid from Dm_Captruong Where (Captruongid=@ID)", conn);
                    myCommand.CommandType = CommandType.Text;
                    // A null strID is replaced by an empty string, so the parameter always carries
                    // a value.
                    myCommand.Parameters.Add("@ID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;

                    DataTable dtFilm = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = myCommand;
                    conn.Open();
                    // The connection is already open, so Fill leaves it open after loading every
                    // matching row, and the using block closes it.
                    da.Fill(dtFilm);
                    // Returns the number of matching rows: 0 when the ID is absent, 1 for one
                    // match, and more if Captruongid is duplicated in the table.
                    if (dtFilm == null || dtFilm.Rows.Count == 0)
                        return 0;
                    return dtFilm.Rows.Count;
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Lấy về bảng Dm_Captruong từ database
        /// </summary>
        /// <param name="strFilterExp">Điều kiện lọc</param>
        /// <returns>DataTable Load_Items_Into_List</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            // Returns the procedure's result as a DataTable named "LOADDATA" without mapping to
            // entities; its columns are whatever sp_Dm_Captruong_Load selects.
            try
            {            
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Captruong_Load", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtFilm = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = myCommand;
                    conn.Open();
                    da.Fill(dtFilm);
                    // No matching rows yields an empty table, not null.
                    return dtFilm;
                }               
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }
    }
}
