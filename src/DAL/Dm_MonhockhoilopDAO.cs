/*
 * Reads and writes rows of the Dm_Monhockhoilop table, where each row is identified by the pair
 * Fk_Monhocid and Fk_Khoilopid. It uses a mix of stored procedures and inline parameterized SQL.
 * Every method opens its own SqlConnection from the inherited ConnectionString and disposes it
 * before returning, so calls share no connection or transaction. Both SelectAllEntity and
 * SelectOnlyOneEntityByID turn reader rows into entities through GetOnlyOneEntityFromReader. A
 * database error reaches callers as a plain Exception built from the SqlException's message and
 * inner exception, while other exception types pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;
namespace GalnoTix.DAL
{
    public class Dm_MonhockhoilopDAO : BaseDAO
    {
        /// <summary>
        /// The parameterless constructor leaves the connection string to BaseDAO, and the other
        /// hands strConnect to it. Every method then reads it back through ConnectionString.
        /// </summary>
        public Dm_MonhockhoilopDAO() : base() { }
        public Dm_MonhockhoilopDAO(string strConnect) : base(strConnect) { }
        /// <summary>
        /// Thêm mới Entity vào CSDL 
        /// </summary>
        /// <param name="objDm_Monhockhoilop">Entity Dm_Monhockhoilop</param>
        public void Create(Dm_Monhockhoilop objDm_Monhockhoilop)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    // Calls sp_Dm_Monhockhoilop_Ins with six entity fields. Istongket is not among
                    // them; Create_Update is the method in this class that writes that column.
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Monhockhoilop_Ins";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Monhockhoilop.Fk_Monhocid;
                    SqlCmd.Parameters.Add("@Fk_Khoilopid", SqlDbType.VarChar).Value = objDm_Monhockhoilop.Fk_Khoilopid;
                    SqlCmd.Parameters.Add("@Cachchodiem", SqlDbType.Bit).Value = objDm_Monhockhoilop.Cachchodiem;
                    SqlCmd.Parameters.Add("@Hockyhoc", SqlDbType.VarChar).Value = objDm_Monhockhoilop.Hockyhoc;
                    SqlCmd.Parameters.Add("@Islophochocsinh", SqlDbType.Bit).Value = objDm_Monhockhoilop.Islophochocsinh;
                    SqlCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monhockhoilop.Ischangeable;
                    // The using block closes and disposes the connection whether the procedure
                    // succeeds or throws, so an early failure leaves no connection open.
                    SqlConn.Open(); SqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Callers receive System.Exception rather than SqlException. Only the message and
                // the SqlException's own InnerException are kept, so the SqlException object
                // itself and its error number are not attached.
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Cập nhật một Entity vào CSDL
        /// </summary>
        /// <param name="objDm_Monhockhoilop">Entity Dm_Monhockhoilop</param>
        public void Update(Dm_Monhockhoilop objDm_Monhockhoilop)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    // Sends the same six parameters as Create to sp_Dm_Monhockhoilop_Upd. The
                    // procedure decides which row those values select.
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Monhockhoilop_Upd";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Monhockhoilop.Fk_Monhocid;
                    SqlCmd.Parameters.Add("@Fk_Khoilopid", SqlDbType.VarChar).Value = objDm_Monhockhoilop.Fk_Khoilopid;
                    SqlCmd.Parameters.Add("@Cachchodiem", SqlDbType.Bit).Value = objDm_Monhockhoilop.Cachchodiem;
                    SqlCmd.Parameters.Add("@Hockyhoc", SqlDbType.VarChar).Value = objDm_Monhockhoilop.Hockyhoc;
                    SqlCmd.Parameters.Add("@Islophochocsinh", SqlDbType.Bit).Value = objDm_Monhockhoilop.Islophochocsinh;
                    SqlCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monhockhoilop.Ischangeable;
                    SqlConn.Open(); SqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Thêm mới/Cập nhật một Entity vào CSDL
        /// </summary>
        /// <param name="objEntity">Entity Dm_Monhockhoilop</param>
        /// <param name="_isAddEdit">Trạng thái hiện tại (N: Thêm mới, E: Cập nhật)</param>
        public void Create_Update(Dm_Monhockhoilop objEntity, string _isAddEdit)
        {
            try
            {
                string strWhere = "";
                // Only the exact string "N" selects the INSERT. "E", null, an empty string or any
                // other value falls through to the UPDATE branch.
                if (_isAddEdit == "N")
                {
                    strWhere += "Insert into Dm_Monhockhoilop" +
                        "(fk_monhocid, fk_khoilopid,  cachchodiem, hockyhoc, islophochocsinh, ischangeable,isTongKet)" +
                        "Values";

                    strWhere +=
                         "( @fk_monhocid, @fk_khoilopid, @cachchodiem, @hockyhoc, @islophochocsinh, " +
                          " @ischangeable,  @istongket" +
                         ") ";
                }
                else
                {
                    // The UPDATE sets the five non-key columns and finds the row by both keys. If
                    // no row matches, nothing changes and no error is raised, because the
                    // affected-row count from ExecuteNonQuery is not checked.
                    strWhere += "Update Dm_Monhockhoilop Set";
                    strWhere += " cachchodiem =@cachchodiem,hockyhoc=@hockyhoc, islophochocsinh=@islophochocsinh" +
                        ",ischangeable = @ischangeable,istongket =@istongket ";
                    strWhere += " Where (fk_monhocid= @fk_monhocid" +
                        " and fk_khoilopid=@fk_khoilopid)";
                }
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    // Both statements use the same parameter names, so one set of seven parameters
                    // serves either branch. In the UPDATE, the two key parameters appear only in
                    // the WHERE clause.
                    SqlCommand SqlCmd = new SqlCommand(strWhere, SqlConn);
                    SqlCmd.CommandType = CommandType.Text;
                    // A null key or semester value is sent as an empty string rather than as no
                    // value. For example, a null Fk_Khoilopid inserts an empty key, or updates
                    // only rows whose key is empty.
                    SqlCmd.Parameters.Add("@fk_monhocid", SqlDbType.VarChar).Value = objEntity.Fk_Monhocid ?? "";
                    SqlCmd.Parameters.Add("@fk_khoilopid", SqlDbType.VarChar).Value = objEntity.Fk_Khoilopid ?? "";
                    SqlCmd.Parameters.Add("@cachchodiem", SqlDbType.Bit).Value = objEntity.Cachchodiem;
                    SqlCmd.Parameters.Add("@hockyhoc", SqlDbType.VarChar).Value = objEntity.Hockyhoc ?? "";
                    SqlCmd.Parameters.Add("@islophochocsinh", SqlDbType.Bit).Value = objEntity.Islophochocsinh;
                    SqlCmd.Parameters.Add("@ischangeable", SqlDbType.Bit).Value = objEntity.Ischangeable;
                    SqlCmd.Parameters.Add("@istongket", SqlDbType.Bit).Value = objEntity.Istongket;
                    SqlConn.Open();
                    SqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }

        }
        /// <summary>
        /// Lấy đối tượng Dm_Monhockhoilop từ IDataReader
        /// </summary>
        /// <param name="reader">IDataReader</param>
        /// <returns>Dm_Monhockhoilop</returns>
        public Dm_Monhockhoilop GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Maps only the row the reader is already positioned on, so callers must call Read
            // first. A column missing from the result set makes the indexer throw.
            Dm_Monhockhoilop objDm_Monhockhoilop = new Dm_Monhockhoilop();
            try
            {
                // The inline SELECT returns FK_MonHocID while this mapping asks for Fk_Monhocid.
                // The SqlDataReader indexer retries a failed name lookup case-insensitively, which
                // lets both query paths share this mapping. ToString turns a DBNull key into an
                // empty string.
                objDm_Monhockhoilop.Fk_Monhocid = reader["Fk_Monhocid"].ToString();
                objDm_Monhockhoilop.Fk_Khoilopid = reader["Fk_Khoilopid"].ToString();
                // Convert.ToBoolean throws InvalidCastException on a DBNull bit. That is not a
                // SqlException, so it reaches the caller without being wrapped.
                objDm_Monhockhoilop.Cachchodiem = Convert.ToBoolean(reader["Cachchodiem"]);
                objDm_Monhockhoilop.Hockyhoc = reader["Hockyhoc"].ToString();
                objDm_Monhockhoilop.Islophochocsinh = Convert.ToBoolean(reader["Islophochocsinh"]);
                objDm_Monhockhoilop.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                // Istongket is read even though Create and Update do not send it. Every result set
                // fed to this method, including the one from sp_Dm_Monhockhoilop_Select, must
                // therefore contain that column.
                objDm_Monhockhoilop.Istongket = Convert.ToBoolean(reader["Istongket"]);
                return objDm_Monhockhoilop;
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Xoá một Entity trong CSDL
        /// </summary>
        /// <param name="objDm_Monhockhoilop">Entity Dm_Monhockhoilop</param>
        public void Delete(Dm_Monhockhoilop objDm_Monhockhoilop)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    // Only the two key fields of the entity are sent to sp_Dm_Monhockhoilop_Del;
                    // its other fields are ignored.
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Monhockhoilop_Del";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.Add("@FK_MonHocID", SqlDbType.VarChar).Value = objDm_Monhockhoilop.Fk_Monhocid;
                    SqlCmd.Parameters.Add("@FK_KhoiLopID", SqlDbType.VarChar).Value = objDm_Monhockhoilop.Fk_Khoilopid;
                    SqlConn.Open(); SqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Xoá một Entity trên CSDL theo khoá chính
        /// </summary>
        /// <param name="strID1">PK_Fk_Monhocid của đối tượng Dm_Monhockhoilop</param>
        /// <param name="strID2">PK_Fk_Khoilopid của đối tượng Dm_Monhockhoilop</param>
        public void Delete(string strID1, string strID2)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Monhockhoilop_Del";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    // strID1 fills @FK_MonHocID and strID2 fills @FK_KhoiLopID. Unlike the inline
                    // queries, null IDs are passed as they are, without empty-string substitution.
                    SqlCmd.Parameters.Add("@FK_MonHocID", SqlDbType.VarChar).Value = strID1;
                    SqlCmd.Parameters.Add("@FK_KhoiLopID", SqlDbType.VarChar).Value = strID2;
                    SqlConn.Open(); SqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Nạp dữ liệu vào List<Dm_Monhockhoilop>
        /// </summary>
        /// <returns>List<Dm_Monhockhoilop></returns>
        public List<Dm_Monhockhoilop> SelectAllEntity(string strFilterExp)
        {
            // Returns an empty list, not null, when the procedure yields no rows.
            List<Dm_Monhockhoilop> _Entitys = new List<Dm_Monhockhoilop>();
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Monhockhoilop_Select";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    // strFilterExp goes unchanged into @filter, and sp_Dm_Monhockhoilop_Select
                    // decides how it is applied.
                    SqlCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    SqlConn.Open();
                    // CloseConnection closes the connection as soon as the reader is disposed,
                    // before the outer using block disposes it again.
                    using (IDataReader reader = SqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read()) _Entitys.Add(this.GetOnlyOneEntityFromReader(reader));
                    }
                }
                return _Entitys;
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Nạp dữ liệu vào Entity Dm_Monhockhoilop theo khoá chính
        /// </summary>
        /// <param name="strID1">PK_Fk_Monhocid của đối tượng Dm_Monhockhoilop</param>
        /// <param name="strID2">PK_Fk_Khoilopid của đối tượng Dm_Monhockhoilop</param>
        /// <returns>Dm_Monhockhoilop</returns>
        public Dm_Monhockhoilop SelectOnlyOneEntityByID(string strID1, string strID2)
        {
            // Starts as a blank entity, so a caller gets a non-null object with default fields
            // when no row matches. To tell found from not found, test a field such as Fk_Monhocid
            // for empty.
            Dm_Monhockhoilop _Entity = new Dm_Monhockhoilop();
            string strWhere = "";
            strWhere += "SELECT a.FK_MonHocID,a.FK_KhoiLopID,a.CachChoDiem,a.HocKyHoc,a.isLopHocHocSinh,a.isChangeable,a.isTongKet FROM";
            // The comma joins to DM_MonHoc and DM_KhoiLop act as inner joins, so a link row whose
            // subject or block record is missing is not returned even when both keys match. WHERE
            // (1=1) lets every later condition start with AND.
            strWhere += " DM_MonHocKhoiLop as a,DM_MonHoc as b,DM_KhoiLop as c WHERE (1=1)";
            strWhere += " AND a.FK_MonHocID =b.MonHocID";
            strWhere += " AND a.FK_MonHocID = @fk_monhocid";
            strWhere += " AND a.FK_KhoiLopID=c.KhoiLopID";
            strWhere += " AND FK_KhoiLopID=@fk_khoilopid";
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SqlCmd = new SqlCommand(strWhere, SqlConn);
                    SqlCmd.CommandType = CommandType.Text;
                    SqlCmd.Parameters.Add("@fk_monhocid", SqlDbType.VarChar).Value = strID1 ?? "";
                    SqlCmd.Parameters.Add("@fk_khoilopid", SqlDbType.VarChar).Value = strID2 ?? "";
                    SqlConn.Open();
                    // SingleRow asks the provider for at most one row. Only the first row read is
                    // mapped in any case.
                    using (IDataReader reader = SqlCmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read()) _Entity = this.GetOnlyOneEntityFromReader(reader);
                    }
                }
                return _Entity;
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Tìm kiếm Dm_Monhockhoilop
        /// </summary>
        /// <param name="strID1">PK_Fk_Monhocid của đối tượng Dm_Monhockhoilop</param>
        /// <param name="strID2">PK_Fk_Khoilopid của đối tượng Dm_Monhockhoilop</param>
        /// <returns>Tồn tại hay không tồn tại</returns>
        public int CheckIDExitsInDB(string strID1, string strID2)
        {
            // Returns the number of rows holding both keys, for example 0 when the pair is absent
            // and 1 when it exists once. Callers can treat any positive value as "exists".
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    string strWhere = "Select FK_MonHocID from Dm_Monhockhoilop Where " +
                        "(FK_MonHocID=@fk_monhocid AND FK_KhoiLopID=@fk_khoilopid)";
                    SqlCommand SqlCmd = new SqlCommand(strWhere, SqlConn);
                    SqlCmd.CommandType = CommandType.Text;
                    SqlCmd.Parameters.Add("@fk_monhocid", SqlDbType.VarChar).Value = strID1 ?? "";
                    SqlCmd.Parameters.Add("@fk_khoilopid", SqlDbType.VarChar).Value = strID2 ?? "";
                    // Fill loads every matching row into a fresh DataTable only so that the rows
                    // can be counted.
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = SqlCmd;
                    SqlConn.Open(); adapter.Fill(dt);
                    if (dt == null || dt.Rows.Count == 0) return 0;
                    return dt.Rows.Count;
                }
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Nạp một bảng vào DataTable
        /// </summary>
        /// <param name="strKhoi">Khối lớp cần lọc dữ liệu</param>
        /// <returns>Bảng Dm_Monhockhoilop</returns>
        public DataTable Load_Items_Into_List(string strKhoi)
        {
            try
            {
                string strWhere = "";
                // Returns display-ready columns: the subject name from DM_MonHoc and the semester
                // name from DM_HocKy replace those IDs. FK_MonHocID and FK_KhoiLopID are kept so
                // callers can still identify each row.
                strWhere += "SELECT a.FK_MonHocID,b.TenMonHoc,a.CachChoDiem,c.TenHocKy,a.isLopHocHocSinh,a.isTongKet,a.FK_KhoiLopID FROM";
                strWhere += " DM_MonHocKhoiLop as a,DM_MonHoc as b,DM_HocKy as c,DM_KhoiLop as d WHERE";
                strWhere += " a.FK_MonHocID = b.MonHocID";
                // Because HocKyHoc must match a DM_HocKy row, a link whose semester ID has no
                // DM_HocKy record is left out of the result.
                strWhere += " AND a.HocKyHoc = c.HocKyID";
                strWhere += " AND a.FK_KhoiLopID =d.KhoiLopID";
                strWhere += " AND a.FK_KhoiLopID =@fk_khoilopid";
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SqlComm = new SqlCommand(strWhere, SqlConn);
                    SqlComm.CommandType = CommandType.Text;
                    // A null strKhoi becomes an empty string, so it matches only links whose block
                    // key is empty.
                    SqlComm.Parameters.Add("@fk_khoilopid", SqlDbType.VarChar).Value = strKhoi ?? "";
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = SqlComm;
                    SqlConn.Open(); adapter.Fill(dt);
                    // When the block has no linked subjects, an empty DataTable named LOADDATA is
                    // returned rather than null.
                    return dt;
                }
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
    }
}
