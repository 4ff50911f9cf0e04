/*
 * Moves Dm_Caphoc entities between the program and SQL Server. Writes, deletes and list queries go
 * through stored procedures named sp_Dm_Caphoc_*, and one inline SELECT checks whether an ID
 * exists. Each public method builds its own SqlConnection from base.ConnectionString, runs one
 * command and disposes the connection before returning, so calls share no connection or state and
 * may be made in any order. Every read that yields entities maps its rows through
 * GetOnlyOneEntityFromReader. Each method catches only SqlException and rethrows it as a plain
 * Exception.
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
    /// Declares no fields of its own: the connection string comes from BaseDAO, and each method
    /// below adds only the SQL for this one table.
    /// </summary>
    public class Dm_CaphocDAO :BaseDAO
    {
        //hàm khởi tạo gọi connectstring
        public Dm_CaphocDAO() { }

        /// <summary>
        /// Passes strConnect to BaseDAO; every method below connects through base.ConnectionString.
        /// </summary>
        public Dm_CaphocDAO(string strConnect) : base(strConnect) { }

        /// <summary>
        /// Thêm mới Dm_Caphoc vào Database
        /// </summary>
        /// <param name="objDm_Caphoc">Dm_Caphoc cần thêm</param>
        public void Create(Dm_Caphoc objDm_Caphoc)
        {
            // Only SqlException is caught. It is rethrown as a plain Exception that keeps the
            // message and the SqlException's own InnerException but not the SqlException itself,
            // so callers must catch Exception, and details such as the SQL error number are lost.
            // A null objDm_Caphoc raises NullReferenceException, which passes through unwrapped.
            try
            {          
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    // The four values bind to the procedure's parameters by name. How a duplicate
                    // Caphocid is handled is left to the database, and any error it raises
                    // surfaces here as a SqlException.
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Caphoc_Ins", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;

                    myCommand.Parameters.Add("@Caphocid", SqlDbType.VarChar).Value = objDm_Caphoc.Caphocid;
                    myCommand.Parameters.Add("@Tencaphoc", SqlDbType.NVarChar).Value = objDm_Caphoc.Tencaphoc;
                    myCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Caphoc.Ghichu;
                    // Sent as Bit, so true travels as 1 and false as 0.
                    myCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Caphoc.Ischangeable;
                    // The connection opens only after all parameters are set, and the using block
                    // closes it even if ExecuteNonQuery throws.
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }                
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }

        }

        /// <summary>
        /// Cập nhật Dm_Caphoc vào Database
        /// </summary>
        /// <param name="objDm_Caphoc">Dm_Caphoc cần cập nhật</param>
        public void Update(Dm_Caphoc objDm_Caphoc)
        {
            // Sends the same four parameters as Create, but through sp_Dm_Caphoc_Upd, with
            // Caphocid picking the row. The affected-row count from ExecuteNonQuery is discarded,
            // so an ID that matches nothing produces no error here unless the procedure raises
            // one.
            try
            {          
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Caphoc_Upd", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;

                    myCommand.Parameters.Add("@Caphocid", SqlDbType.VarChar).Value = objDm_Caphoc.Caphocid;
                    myCommand.Parameters.Add("@Tencaphoc", SqlDbType.NVarChar).Value = objDm_Caphoc.Tencaphoc;
                    myCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Caphoc.Ghichu;
                    myCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Caphoc.Ischangeable;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }                
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Thêm mới hoặc cập nhật Dm_Caphoc vào Database
        /// </summary>
        /// <param name="objDm_Caphoc">Dm_Caphoc cần cập nhật</param>
        public void Create_Update(Dm_Caphoc objDm_Caphoc, string IsAddEdit)
        {
            // IsAddEdit is passed through unchecked as @flag. Which values choose insert and which
            // choose update is decided inside sp_Dm_Caphoc_InsUpd.
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Caphoc_InsUpd", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // Declared as Char with size 1, so only the first character of IsAddEdit is
                    // sent; for example, "Edit" arrives as 'E'.
                    myCommand.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    myCommand.Parameters.Add("@Caphocid", SqlDbType.VarChar).Value = objDm_Caphoc.Caphocid;
                    myCommand.Parameters.Add("@Tencaphoc", SqlDbType.NVarChar).Value = objDm_Caphoc.Tencaphoc;
                    myCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Caphoc.Ghichu;
                    myCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Caphoc.Ischangeable;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Lấy đối tượng Dm_Caphoc từ reader
        /// </summary>
        /// <param name="reader">SQLDataReader</param>
        /// <returns>Đói tượng Dm_Caphoc từ reader</returns>

        public Dm_Caphoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Maps the row the reader already stands on and never calls Read itself, so callers
            // must advance the reader first, as SelectAllEntity and SelectOnlyOneEntityByID do.
            Dm_Caphoc objEntity = new Dm_Caphoc();
            try
            {
                // Columns are looked up by name, so any procedure feeding this method must return
                // Caphocid, Tencaphoc, Ghichu and Ischangeable. A missing column throws from the
                // reader, and that error is not wrapped by the SqlException catch. A NULL text
                // value becomes an empty string through DBNull.ToString().
                objEntity.Caphocid = reader["Caphocid"].ToString();
                objEntity.Tencaphoc = reader["Tencaphoc"].ToString();
                objEntity.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean takes the bit value, but a NULL Ischangeable (DBNull) throws
                // InvalidCastException, which also escapes unwrapped.
                objEntity.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objEntity;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// xóa thông tin từ Database
        /// </summary>
        /// <param name="objDm_Caphoc">Thông tin cần xóa</param>
        public void Delete(Dm_Caphoc objDm_Caphoc)
        {
            // Only Caphocid is read from the entity, and the other fields are ignored. It runs the
            // same procedure as Delete(string).
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Caphoc_Del", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@Caphocid", SqlDbType.VarChar).Value = objDm_Caphoc.Caphocid;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// xóa 1 Dm_Caphoc
        /// </summary>
        /// <param name="strIDEntity">Đói tượng cần xóa</param>

        public void Delete(string strIDEntity)
        {
            // Same as the entity overload, but takes the ID directly. The row count is discarded,
            // so deleting an absent ID reports nothing.
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Caphoc_Del", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@Caphocid", SqlDbType.VarChar).Value = strIDEntity;
                    conn.Open();
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Lấy về tất cả Dm_Caphoc từ Database
        /// </summary>
        /// <param name="strFilterExp">Điều kiện lọc</param>
        /// <returns>List<Dm_Caphoc></returns>
        public List<Dm_Caphoc> SelectAllEntity(string strFilterExp)
        {
            // The list is created before the query runs, so a filter that matches no rows returns
            // an empty list, never null.
            List<Dm_Caphoc> objDm_CaphocCol = new List<Dm_Caphoc>();
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Caphoc_Select", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // strFilterExp is sent as a parameter value and is not spliced into SQL here;
                    // how it filters is up to sp_Dm_Caphoc_Select.
                    myCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // With CloseConnection, disposing the reader also closes the connection; the
                    // enclosing using then disposes the connection as well.
                    using (IDataReader dr = myCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        // Each row becomes a new entity, in the order the procedure returns the
                        // rows.
                        while (dr.Read())
                            objDm_CaphocCol.Add(GetOnlyOneEntityFromReader(dr));
                    }
                }
                return objDm_CaphocCol;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

       
        /// <summary>
        /// Lấy về Dm_Caphoc
        /// </summary>
        /// <param name="strIDEntity">ID Nhóm</param>
        /// <returns>Đói tượng Dm_Caphoc</returns>
        public Dm_Caphoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Starts as an empty Dm_Caphoc, so an ID with no match returns this default object
            // rather than null; callers must inspect its fields instead of testing for null.
            Dm_Caphoc objDm_Caphoc = new Dm_Caphoc();
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Caphoc_GetEntityByID", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@caphocid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // SingleRow lets the provider fetch only the first row, so if the procedure
                    // returns several, only the first becomes the result.
                    using (IDataReader dr = myCommand.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (dr.Read())
                            objDm_Caphoc = GetOnlyOneEntityFromReader(dr);
                    }
                }
                return objDm_Caphoc;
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
                    // A parameterized text query rather than a stored procedure: the ID is bound
                    // through @ID and never concatenated into the SQL string.
                    SqlCommand myCommand = new SqlCommand("Select CapHocID from Dm_Caphoc Where (CapHocID=@ID)", conn);
                    myCommand.CommandType = CommandType.Text;
                    // A null strID is sent as an empty string, so the comparison always has a
                    // value.
                    myCommand.Parameters.Add("@ID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;

                    DataTable dtFilm = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = myCommand;
                    conn.Open();
                    // Fill copies every matching row into dtFilm. Because the connection was
                    // opened just above, Fill leaves it open, and the using block closes it.
                    da.Fill(dtFilm);
                    // The result is a row count rather than a bool: 0 when the ID is absent, 1 for
                    // a single match, and higher if the table holds the same ID more than once.
                    if (dtFilm == null || dtFilm.Rows.Count == 0)
                        return 0;
                    return dtFilm.Rows.Count;
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Lấy về bảng Dm_Caphoc từ database
        /// </summary>
        /// <param name="strFilterExp">Điều kiện lọc</param>
        /// <returns>DataTable Load_Items_Into_List</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            // Unlike SelectAllEntity, this returns the raw DataTable named "LOADDATA", with
            // whatever columns sp_Dm_Caphoc_Load selects; no entity mapping takes place.
            try
            {            
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand myCommand = new SqlCommand("sp_Dm_Caphoc_Load", conn);
                    myCommand.CommandType = CommandType.StoredProcedure;
                    myCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtFilm = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = myCommand;
                    conn.Open();
                    da.Fill(dtFilm);
                    // With no matching rows the table comes back empty, not null.
                    return dtFilm;
                }               
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }
    }
}
