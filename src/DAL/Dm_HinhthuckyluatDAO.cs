/*
 * Stores, changes, deletes and reads Dm_Hinhthuckyluat records in SQL Server. Most work goes
 * through stored procedures named sp_Dm_Hinhthuckyluat_*, and one inline SELECT checks whether an
 * ID exists. Every public method creates its own SqlConnection from base.ConnectionString,
 * executes one command and disposes the connection before returning, so there is no shared
 * connection or state and no required call order. Row-to-entity mapping is centralized in
 * GetOnlyOneEntityFromReader, which the two entity-returning queries call per row. SqlException is
 * the only exception caught, and it is rethrown as a plain Exception.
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
    /// Keeps no fields of its own; BaseDAO provides the connection string, and this class supplies
    /// only the commands for Dm_Hinhthuckyluat.
    /// </summary>
    public class Dm_HinhthuckyluatDAO :BaseDAO
    {
        //hàm khởi tạo gọi connectstring
        public Dm_HinhthuckyluatDAO() { }

        /// <summary>
        /// Passes strConnect to BaseDAO; each method below opens its connection from
        /// base.ConnectionString.
        /// </summary>
        public Dm_HinhthuckyluatDAO(string strConnect) : base(strConnect) { }

        /// <summary>
        /// Thêm mới Dm_Hinhthuckyluat vào Database
        /// </summary>
        /// <param name="objDm_Hinhthuckyluat">Dm_Hinhthuckyluat cần thêm</param>
        public void Create(Dm_Hinhthuckyluat objDm_Hinhthuckyluat)
        {
            // Only SqlException is caught. The replacement Exception takes the SqlException's
            // message and InnerException but not the SqlException itself, so callers lose the SQL
            // error number and must catch Exception rather than SqlException. A null
            // objDm_Hinhthuckyluat throws NullReferenceException, which is not wrapped.
            try
            {          
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    // The four parameters bind by name to sp_Dm_Hinhthuckyluat_Ins. Rejecting an
                    // existing Hinhthuckyluatid is left to the database, and such a failure
                    // arrives here as a SqlException.
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Hinhthuckyluat_Ins", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;

                    myCommand.Parameters.Add("@Hinhthuckyluatid", SqlDbType.VarChar).Value = objDm_Hinhthuckyluat.Hinhthuckyluatid;
                    myCommand.Parameters.Add("@Tenhinhthuckyluat", SqlDbType.NVarChar).Value = objDm_Hinhthuckyluat.Tenhinhthuckyluat;
                    myCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hinhthuckyluat.Ghichu;
                    // Ischangeable is sent as Bit: true becomes 1 and false becomes 0.
                    myCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hinhthuckyluat.Ischangeable;
                    // All parameters are set before the connection opens, and the using block
                    // closes it whether or not ExecuteNonQuery succeeds.
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }                
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }

        }

        /// <summary>
        /// Cập nhật Dm_Hinhthuckyluat vào Database
        /// </summary>
        /// <param name="objDm_Hinhthuckyluat">Dm_Hinhthuckyluat cần cập nhật</param>
        public void Update(Dm_Hinhthuckyluat objDm_Hinhthuckyluat)
        {
            // Same four parameters as Create, sent to sp_Dm_Hinhthuckyluat_Upd, with
            // Hinhthuckyluatid choosing the row. The row count is ignored, so an ID matching no
            // row causes no error here unless the procedure raises one.
            try
            {          
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Hinhthuckyluat_Upd", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;

                    myCommand.Parameters.Add("@Hinhthuckyluatid", SqlDbType.VarChar).Value = objDm_Hinhthuckyluat.Hinhthuckyluatid;
                    myCommand.Parameters.Add("@Tenhinhthuckyluat", SqlDbType.NVarChar).Value = objDm_Hinhthuckyluat.Tenhinhthuckyluat;
                    myCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hinhthuckyluat.Ghichu;
                    myCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hinhthuckyluat.Ischangeable;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }                
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Thêm mới hoặc cập nhật Dm_Hinhthuckyluat vào Database
        /// </summary>
        /// <param name="objDm_Hinhthuckyluat">Dm_Hinhthuckyluat cần cập nhật</param>
        public void Create_Update(Dm_Hinhthuckyluat objDm_Hinhthuckyluat, string IsAddEdit)
        {
            // @flag receives IsAddEdit exactly as given, with no check in this method;
            // sp_Dm_Hinhthuckyluat_InsUpd decides which flag values insert and which update.
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Hinhthuckyluat_InsUpd", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // Char with size 1 sends only the first character; "Edit" would arrive as 'E'.
                    myCommand.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    myCommand.Parameters.Add("@Hinhthuckyluatid", SqlDbType.VarChar).Value = objDm_Hinhthuckyluat.Hinhthuckyluatid;
                    myCommand.Parameters.Add("@Tenhinhthuckyluat", SqlDbType.NVarChar).Value = objDm_Hinhthuckyluat.Tenhinhthuckyluat;
                    myCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hinhthuckyluat.Ghichu;
                    myCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hinhthuckyluat.Ischangeable;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Lấy đối tượng Dm_Hinhthuckyluat từ reader
        /// </summary>
        /// <param name="reader">SQLDataReader</param>
        /// <returns>Đói tượng Dm_Hinhthuckyluat từ reader</returns>

        public Dm_Hinhthuckyluat GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Reads the reader's current row without calling Read, so it must be called only after
            // Read has returned true.
            Dm_Hinhthuckyluat objEntity = new Dm_Hinhthuckyluat();

            try
            {
                // Columns are fetched by name, so the result set must include Hinhthuckyluatid,
                // Tenhinhthuckyluat, Ghichu and Ischangeable; an absent column makes the reader
                // throw outside the SqlException catch. NULL in a text column turns into an empty
                // string through DBNull.ToString().
                objEntity.Hinhthuckyluatid = reader["Hinhthuckyluatid"].ToString();
                objEntity.Tenhinhthuckyluat = reader["Tenhinhthuckyluat"].ToString();
                objEntity.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean handles the bit value, but a NULL (DBNull) throws
                // InvalidCastException, which is not wrapped.
                objEntity.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objEntity;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// xóa thông tin từ Database
        /// </summary>
        /// <param name="objDm_Hinhthuckyluat">Thông tin cần xóa</param>
        public void Delete(Dm_Hinhthuckyluat objDm_Hinhthuckyluat)
        {
            // The entity matters only for its Hinhthuckyluatid, which goes to the same procedure
            // that Delete(string) calls.
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Hinhthuckyluat_Del", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@Hinhthuckyluatid", SqlDbType.VarChar).Value = objDm_Hinhthuckyluat.Hinhthuckyluatid;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// xóa 1 Dm_Hinhthuckyluat
        /// </summary>
        /// <param name="strIDEntity">Đói tượng cần xóa</param>

        public void Delete(string strIDEntity)
        {
            // Deletes by a bare ID. The row count is discarded, so an ID with no row is not
            // reported as an error.
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Hinhthuckyluat_Del", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@Hinhthuckyluatid", SqlDbType.VarChar).Value = strIDEntity;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Lấy về tất cả Dm_Hinhthuckyluat từ Database
        /// </summary>
        /// <param name="strFilterExp">Điều kiện lọc</param>
        /// <returns>List<Dm_Hinhthuckyluat></returns>
        public List<Dm_Hinhthuckyluat> SelectAllEntity(string strFilterExp)
        {
            // Built before the query, so zero rows produce an empty list rather than null.
            List<Dm_Hinhthuckyluat> objDm_HinhthuckyluatCol = new List<Dm_Hinhthuckyluat>();
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Hinhthuckyluat_Select", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // The filter text is bound as an NVarChar value and not concatenated into SQL
                    // here; what it matches is up to sp_Dm_Hinhthuckyluat_Select.
                    myCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // CloseConnection means disposing the reader closes the connection; the outer
                    // using still disposes the connection after that.
                    using (IDataReader dr = myCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        // Each row yields its own entity, in the order the procedure returns the
                        // rows.
                        while (dr.Read())
                            objDm_HinhthuckyluatCol.Add(GetOnlyOneEntityFromReader(dr));
                    }
                }
                return objDm_HinhthuckyluatCol;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

       
        /// <summary>
        /// Lấy về Dm_Hinhthuckyluat
        /// </summary>
        /// <param name="strIDEntity">ID Nhóm</param>
        /// <returns>Đói tượng Dm_Hinhthuckyluat</returns>
        public Dm_Hinhthuckyluat SelectOnlyOneEntityByID(string strIDEntity)
        {
            // A blank Dm_Hinhthuckyluat is returned when no row matches, never null, so a "not
            // found" result must be recognized from its fields.
            Dm_Hinhthuckyluat objDm_Hinhthuckyluat = new Dm_Hinhthuckyluat();
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Hinhthuckyluat_GetEntityByID", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // Sent as NVarChar under the lower-case name @hinhthuckyluatid, while the
                    // write methods send the ID as VarChar.
                    myCommand.Parameters.Add("@hinhthuckyluatid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // SingleRow limits the read to one row, so if the procedure returns several,
                    // only the first is mapped.
                    using (IDataReader dr = myCommand.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (dr.Read())
                            objDm_Hinhthuckyluat = GetOnlyOneEntityFromReader(dr);
                    }
                }
                return objDm_Hinhthuckyluat;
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
                    // A parameterized text query instead of a procedure; the ID travels in @ID and
                    // is never written into the SQL text.
                    SqlCommand myCommand = new SqlCommand("Select HinhThucKyLuatID from Dm_Hinhthuckyluat Where (HinhThucKyLuatID=@ID)", conn);
                    myCommand.CommandType = CommandType.Text;
                    // Substitutes an empty string for a null strID, so @ID always has a value.
                    myCommand.Parameters.Add("@ID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;

                    DataTable dtFilm = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = myCommand;
                    conn.Open();
                    // Fill loads every matching row. Since the connection was opened beforehand,
                    // Fill leaves it open, and the using block closes it.
                    da.Fill(dtFilm);
                    // Yields the count of matching rows: 0 if the ID is absent, 1 for a single
                    // match, or more when HinhThucKyLuatID repeats in the table.
                    if (dtFilm == null || dtFilm.Rows.Count == 0)
                        return 0;
                    return dtFilm.Rows.Count;
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Lấy về bảng Dm_Hinhthuckyluat từ database
        /// </summary>
        /// <param name="strFilterExp">Điều kiện lọc</param>
        /// <returns>DataTable Load_Items_Into_List</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            // Gives back the untyped DataTable named "LOADDATA" holding whatever columns
            // sp_Dm_Hinhthuckyluat_Load returns, with no entity mapping.
            try
            {            
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Hinhthuckyluat_Load", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtFilm = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = myCommand;
                    conn.Open();
                    da.Fill(dtFilm);
                    // When nothing matches, the table is empty rather than null.
                    return dtFilm;
                }               
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }
    }
}
