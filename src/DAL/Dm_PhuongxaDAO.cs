/*
 * Reads and writes Dm_Phuongxa records, each identified by the three parts Fk_Tinhid,
 * Fk_Quanhuyenid and Phuongxaid, mostly through stored procedures. Each method opens and disposes
 * its own SqlConnection from the inherited ConnectionString, so calls share no connection state.
 * SelectAllEntity and SelectOnlyOneEntityByID turn reader rows into entities through
 * GetOnlyOneEntityFromReader, while Load_Items_Into_List returns a DataTable and CheckIDExitsInDB
 * returns a row count. SqlExceptions are rethrown as plain Exception with the original message,
 * and other exceptions pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;
namespace GalnoTix.DAL
{
    public class Dm_PhuongxaDAO : BaseDAO
    {
        /// <summary>
        /// The parameterless constructor leaves the connection string to BaseDAO, and the other
        /// passes strConnect to it. Every method reads it back through ConnectionString.
        /// </summary>
        public Dm_PhuongxaDAO() : base() { }
        public Dm_PhuongxaDAO(string strConnect) : base(strConnect) { }
        /// <summary>
        /// Thêm mới Entity vào CSDL 
        /// </summary>
        /// <param name="objDm_Phuongxa">Entity Dm_Phuongxa</param>
        public void Create(Dm_Phuongxa objDm_Phuongxa)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    // Sends all nine entity fields, including the three key parts, to
                    // sp_Dm_Phuongxa_Ins.
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Phuongxa_Ins";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Phuongxa.Fk_Tinhid;
                    SqlCmd.Parameters.Add("@Fk_Quanhuyenid", SqlDbType.VarChar).Value = objDm_Phuongxa.Fk_Quanhuyenid;
                    SqlCmd.Parameters.Add("@Phuongxaid", SqlDbType.VarChar).Value = objDm_Phuongxa.Phuongxaid;
                    SqlCmd.Parameters.Add("@Vungdialyid", SqlDbType.VarChar).Value = objDm_Phuongxa.Vungdialyid;
                    SqlCmd.Parameters.Add("@Tenphuongxa", SqlDbType.NVarChar).Value = objDm_Phuongxa.Tenphuongxa;
                    SqlCmd.Parameters.Add("@Tenphuongxa_Vt", SqlDbType.NVarChar).Value = objDm_Phuongxa.Tenphuongxa_Vt;
                    SqlCmd.Parameters.Add("@Khokhan", SqlDbType.Bit).Value = objDm_Phuongxa.Khokhan;
                    SqlCmd.Parameters.Add("@Biengioi", SqlDbType.Bit).Value = objDm_Phuongxa.Biengioi;
                    // SqlDbType.Float is an 8-byte double on the server, but
                    // GetOnlyOneEntityFromReader narrows it back to float. Values needing more
                    // than single precision therefore do not round-trip exactly.
                    SqlCmd.Parameters.Add("@Hspckvuc", SqlDbType.Float).Value = objDm_Phuongxa.Hspckvuc;
                    SqlConn.Open(); SqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Callers receive System.Exception, not SqlException. Only the message and the
                // SqlException's InnerException survive the rewrap.
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Cập nhật một Entity vào CSDL
        /// </summary>
        /// <param name="objDm_Phuongxa">Entity Dm_Phuongxa</param>
        public void Update(Dm_Phuongxa objDm_Phuongxa)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    // Sends the same nine parameters as Create to sp_Dm_Phuongxa_Upd. The key
                    // parts travel with the new values, and the procedure decides which row they
                    // select.
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Phuongxa_Upd";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Phuongxa.Fk_Tinhid;
                    SqlCmd.Parameters.Add("@Fk_Quanhuyenid", SqlDbType.VarChar).Value = objDm_Phuongxa.Fk_Quanhuyenid;
                    SqlCmd.Parameters.Add("@Phuongxaid", SqlDbType.VarChar).Value = objDm_Phuongxa.Phuongxaid;
                    SqlCmd.Parameters.Add("@Vungdialyid", SqlDbType.VarChar).Value = objDm_Phuongxa.Vungdialyid;
                    SqlCmd.Parameters.Add("@Tenphuongxa", SqlDbType.NVarChar).Value = objDm_Phuongxa.Tenphuongxa;
                    SqlCmd.Parameters.Add("@Tenphuongxa_Vt", SqlDbType.NVarChar).Value = objDm_Phuongxa.Tenphuongxa_Vt;
                    SqlCmd.Parameters.Add("@Khokhan", SqlDbType.Bit).Value = objDm_Phuongxa.Khokhan;
                    SqlCmd.Parameters.Add("@Biengioi", SqlDbType.Bit).Value = objDm_Phuongxa.Biengioi;
                    SqlCmd.Parameters.Add("@Hspckvuc", SqlDbType.Float).Value = objDm_Phuongxa.Hspckvuc;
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
        /// <param name="objDm_Phuongxa">Entity Dm_Phuongxa</param>
        /// <param name="IsAddEdit">Trạng thái hiện tại (N: Thêm mới, E: Cập nhật)</param>
        public void Create_Update(Dm_Phuongxa objDm_Phuongxa, string IsAddEdit)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Phuongxa_InsUpd";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    // Unlike the Dm_Monhockhoilop version, the add-or-edit choice is not made in
                    // C#. IsAddEdit is sent as the one-character @flag, and sp_Dm_Phuongxa_InsUpd
                    // chooses between insert and update.
                    SqlCmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    SqlCmd.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Phuongxa.Fk_Tinhid;
                    SqlCmd.Parameters.Add("@Fk_Quanhuyenid", SqlDbType.VarChar).Value = objDm_Phuongxa.Fk_Quanhuyenid;
                    SqlCmd.Parameters.Add("@Phuongxaid", SqlDbType.VarChar).Value = objDm_Phuongxa.Phuongxaid;
                    SqlCmd.Parameters.Add("@Vungdialyid", SqlDbType.VarChar).Value = objDm_Phuongxa.Vungdialyid;
                    SqlCmd.Parameters.Add("@Tenphuongxa", SqlDbType.NVarChar).Value = objDm_Phuongxa.Tenphuongxa;
                    SqlCmd.Parameters.Add("@Tenphuongxa_Vt", SqlDbType.NVarChar).Value = objDm_Phuongxa.Tenphuongxa_Vt;
                    SqlCmd.Parameters.Add("@Khokhan", SqlDbType.Bit).Value = objDm_Phuongxa.Khokhan;
                    SqlCmd.Parameters.Add("@Biengioi", SqlDbType.Bit).Value = objDm_Phuongxa.Biengioi;
                    SqlCmd.Parameters.Add("@Hspckvuc", SqlDbType.Float).Value = objDm_Phuongxa.Hspckvuc;
                    // The procedure's affected-row count is not read, so an update that matches no
                    // row returns normally.
                    SqlConn.Open(); SqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Lấy đối tượng Dm_Phuongxa từ IDataReader
        /// </summary>
        /// <param name="reader">IDataReader</param>
        /// <returns>Dm_Phuongxa</returns>
        public Dm_Phuongxa GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Maps only the row the reader is already positioned on, so callers must call Read
            // first. A column absent from the result set makes the indexer throw.
            Dm_Phuongxa objDm_Phuongxa = new Dm_Phuongxa();
            try
            {
                // ToString turns DBNull text columns into empty strings, so missing names or
                // region IDs arrive as empty text rather than null.
                objDm_Phuongxa.Fk_Tinhid = reader["Fk_Tinhid"].ToString();
                objDm_Phuongxa.Fk_Quanhuyenid = reader["Fk_Quanhuyenid"].ToString();
                objDm_Phuongxa.Phuongxaid = reader["Phuongxaid"].ToString();
                objDm_Phuongxa.Vungdialyid = reader["Vungdialyid"].ToString();
                objDm_Phuongxa.Tenphuongxa = reader["Tenphuongxa"].ToString();
                objDm_Phuongxa.Tenphuongxa_Vt = reader["Tenphuongxa_Vt"].ToString();
                objDm_Phuongxa.Khokhan = Convert.ToBoolean(reader["Khokhan"]);
                objDm_Phuongxa.Biengioi = Convert.ToBoolean(reader["Biengioi"]);
                // The value is read as a double and narrowed by the cast, so it keeps only
                // single-precision accuracy in the entity.
                objDm_Phuongxa.Hspckvuc = (float)Convert.ToDouble(reader["Hspckvuc"]);
                return objDm_Phuongxa;
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Xoá một Entity trong CSDL
        /// </summary>
        /// <param name="objDm_Phuongxa">Entity Dm_Phuongxa</param>
        public void Delete(Dm_Phuongxa objDm_Phuongxa)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    // Only the three key parts are sent to sp_Dm_Phuongxa_Del; the other fields of
                    // the entity are ignored.
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Phuongxa_Del";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Phuongxa.Fk_Tinhid;
                    SqlCmd.Parameters.Add("@Fk_Quanhuyenid", SqlDbType.VarChar).Value = objDm_Phuongxa.Fk_Quanhuyenid;
                    SqlCmd.Parameters.Add("@Phuongxaid", SqlDbType.VarChar).Value = objDm_Phuongxa.Phuongxaid;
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
        /// <param name="strID1">PK_Fk_Tinhid của đối tượng Dm_Phuongxa</param>
        /// <param name="strID2">PK_Fk_Quanhuyenid của đối tượng Dm_Phuongxa</param>
        /// <param name="strID3">PK_Phuongxaid của đối tượng Dm_Phuongxa</param>
        public void Delete(string strID1, string strID2, string strID3)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Phuongxa_Del";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    // strID1, strID2 and strID3 fill the three key parameters in that order. Nulls
                    // are passed as they are, with no empty-string substitution.
                    SqlCmd.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = strID1;
                    SqlCmd.Parameters.Add("@Fk_Quanhuyenid", SqlDbType.VarChar).Value = strID2;
                    SqlCmd.Parameters.Add("@Phuongxaid", SqlDbType.VarChar).Value = strID3;
                    SqlConn.Open(); SqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }
        /// <summary>
        /// Nạp dữ liệu vào List<Dm_Phuongxa>
        /// </summary>
        /// <returns>List<Dm_Phuongxa></returns>
        public List<Dm_Phuongxa> SelectAllEntity(string strFilterExp)
        {
            // Returns an empty list, not null, when the procedure yields no rows.
            List<Dm_Phuongxa> _Entitys = new List<Dm_Phuongxa>();
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    SqlCmd.CommandText = "sp_Dm_Phuongxa_Select";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    // strFilterExp goes unchanged into @filter, and sp_Dm_Phuongxa_Select decides
                    // how it is applied.
                    SqlCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    SqlConn.Open();
                    // CloseConnection closes the connection when the reader is disposed, ahead of
                    // the outer using block.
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
        /// Nạp dữ liệu vào Entity Dm_Phuongxa theo khoá chính
        /// </summary>
        /// <param name="strID1">PK_Fk_Tinhid của đối tượng Dm_Phuongxa</param>
        /// <param name="strID2">PK_Fk_Quanhuyenid của đối tượng Dm_Phuongxa</param>
        /// <param name="strID3">PK_Phuongxaid của đối tượng Dm_Phuongxa</param>
        /// <returns>Dm_Phuongxa</returns>
        public Dm_Phuongxa SelectOnlyOneEntityByID(string strID1, string strID2, string strID3)
        {
            // Starts as a blank entity, so a caller gets a non-null object with default fields
            // when no row matches. To detect a miss, test a field such as Phuongxaid for empty.
            Dm_Phuongxa _Entity = new Dm_Phuongxa();
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SqlCmd = new SqlCommand();
                    SqlCmd.Connection = SqlConn;
                    // The lookup goes through sp_Dm_Phuongxa_GetEntityByID with all three key
                    // parts. Its result set must expose every column that
                    // GetOnlyOneEntityFromReader reads.
                    SqlCmd.CommandText = "sp_Dm_Phuongxa_GetEntityByID";
                    SqlCmd.CommandType = CommandType.StoredProcedure;
                    SqlCmd.Parameters.Add("@fk_tinhid", SqlDbType.VarChar).Value = strID1;
                    SqlCmd.Parameters.Add("@fk_quanhuyenid", SqlDbType.VarChar).Value = strID2;
                    SqlCmd.Parameters.Add("@phuongxaid", SqlDbType.VarChar).Value = strID3;
                    SqlConn.Open();
                    // SingleRow asks the provider for at most one row, and only the first row read
                    // is mapped.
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
        /// Tìm kiếm Dm_Phuongxa
        /// </summary>
        /// <param name="strID">PK_Phuongxaid của đối tượng Dm_Phuongxa</param>
        /// <returns>Tồn tại hay không tồn tại</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    // Matches on PhuongXaID alone, not the full three-part key, so the count
                    // covers every province and district. For example, an ID used under two
                    // districts returns 2, and an absent ID returns 0.
                    string strWhere = "Select PhuongXaID from Dm_Phuongxa Where (PhuongXaID=@phuongxaid)";
                    SqlCommand SqlCmd = new SqlCommand(strWhere, SqlConn);
                    SqlCmd.CommandType = CommandType.Text;
                    // A null strID becomes an empty string, so it counts only rows whose ID is
                    // empty.
                    SqlCmd.Parameters.Add("@phuongxaid", SqlDbType.VarChar).Value = strID ?? "";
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
        /// <param name="strFilterExp">Điều kiện cần lọc dữ liệu</param>
        /// <returns>Bảng Dm_Phuongxa</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection SqlConn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SqlComm = new SqlCommand();
                    SqlComm.Connection = SqlConn;
                    // Unlike the Dm_Monhockhoilop version, the filter goes unchanged into @filter
                    // of sp_Dm_Phuongxa_Load, and the procedure decides both the rows and the
                    // columns returned.
                    SqlComm.CommandText = "sp_Dm_Phuongxa_Load";
                    SqlComm.CommandType = CommandType.StoredProcedure;
                    SqlComm.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = SqlComm;
                    SqlConn.Open(); adapter.Fill(dt);
                    // The DataTable is named LOADDATA and comes back empty rather than null when
                    // nothing matches.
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
