/*
 * Reads and writes semester rows (Dm_Hocky) and a second set of per-year semester data through SQL
 * Server stored procedures, with one inline query for an ID check. Each method opens its own
 * SqlConnection from the inherited ConnectionString inside a using block, so calls share no open
 * state. The one field the methods share is a French culture used to turn date text into DateTime
 * parameters. Entities carry dates as strings: writes parse them day-first, and reads turn the
 * column back into text. Any SqlException is rethrown as a plain Exception with the same message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Common;
using GalnoTix.Entity;

namespace GalnoTix.DAL
{
    public class Dm_HockyDAO : BaseDAO
    {
        #region Contructors
        /// <summary>
        /// Shared by Create and UpdateDuLieuHocKy to parse date text; fr-FR reads a numeric date
        /// day first, then month, then year.
        /// </summary>
        protected CultureInfo cultureFrench = new CultureInfo("fr-FR");

        public Dm_HockyDAO() { }

        /// <summary>
        /// Passes the connection string to BaseDAO; the parameterless constructor leaves the choice
        /// to BaseDAO's own constructor.
        /// </summary>
        public Dm_HockyDAO(string strConnect) : base(strConnect) { }
        #endregion
        #region Insert

        /// <summary>
        /// Inserts a semester with its name, note, flag and optional start and end dates.
        /// </summary>
        public void Create(Dm_Hocky objDm_Hocky)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Hocky_Ins", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@Hockyid", SqlDbType.VarChar).Value = objDm_Hocky.Hockyid;
                    SQLComamnd.Parameters.Add("@Tenhocky", SqlDbType.NVarChar).Value = objDm_Hocky.Tenhocky;
                    // A date that is empty, or that is exactly the unfilled mask text "/  /", is
                    // sent as SQL NULL. Any other text is parsed with the French culture. Text
                    // that culture cannot parse throws FormatException, which the catch below does
                    // not wrap.
                    if (objDm_Hocky.Ngaybatdau == "/  /" || objDm_Hocky.Ngaybatdau == "")
                        SQLComamnd.Parameters.Add("@Ngaybatdau", SqlDbType.SmallDateTime).Value = System.Data.SqlTypes.SqlDateTime.Null;
                    else
                        SQLComamnd.Parameters.Add("@Ngaybatdau", SqlDbType.SmallDateTime).Value = Convert.ToDateTime(objDm_Hocky.Ngaybatdau, cultureFrench);
                    // The end date follows the same rule as the start date, and the two are
                    // checked independently, so one can be NULL while the other is set.
                    if (objDm_Hocky.Ngayketthuc == "/  /" || objDm_Hocky.Ngayketthuc == "")
                        SQLComamnd.Parameters.Add("@Ngayketthuc", SqlDbType.SmallDateTime).Value = System.Data.SqlTypes.SqlDateTime.Null;
                    else
                        SQLComamnd.Parameters.Add("@Ngayketthuc", SqlDbType.SmallDateTime).Value = Convert.ToDateTime(objDm_Hocky.Ngayketthuc, cultureFrench);
                    SQLComamnd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hocky.Ghichu;
                    SQLComamnd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hocky.Ischangeable;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Update
        /// <summary>
        /// Sends only the ID, name, note and flag; Ngaybatdau and Ngayketthuc are not passed to the
        /// update procedure.
        /// </summary>
        public void Update(Dm_Hocky objDm_Hocky)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Hocky_Upd", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@Hockyid", SqlDbType.VarChar).Value = objDm_Hocky.Hockyid;
                    SQLComamnd.Parameters.Add("@Tenhocky", SqlDbType.NVarChar).Value = objDm_Hocky.Tenhocky;
                    SQLComamnd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hocky.Ghichu;
                    SQLComamnd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hocky.Ischangeable;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        #endregion
        #region Insert Update
        /// <summary>
        /// One procedure handles both insert and update, chosen by the single-character flag whose
        /// values the procedure defines. As in Update, no dates are sent.
        /// </summary>
        public void Create_Update(Dm_Hocky objDm_Hocky, string IsAddEdit)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Hocky_InsUpd", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    SQLComamnd.Parameters.Add("@Hockyid", SqlDbType.VarChar).Value = objDm_Hocky.Hockyid;
                    SQLComamnd.Parameters.Add("@Tenhocky", SqlDbType.NVarChar).Value = objDm_Hocky.Tenhocky;
                    SQLComamnd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hocky.Ghichu;
                    SQLComamnd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hocky.Ischangeable;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        #endregion
        #region Update DuLieuHocKy
        /// <summary>
        /// Writes to the per-year semester data procedure, not the semester table itself. The key
        /// comes from Fk_Hockyid and Fk_Namhocid rather than Hockyid, so callers must fill those
        /// two properties. The flag chooses insert or update as defined by the procedure.
        /// </summary>
        public void UpdateDuLieuHocKy(Dm_Hocky objDm_Hocky, string IsAddEdit)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Dulieuhocky_InsUpd", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    SQLComamnd.Parameters.Add("@hockyid", SqlDbType.VarChar).Value = objDm_Hocky.Fk_Hockyid;
                    // The year ID goes out as NVarChar while the semester ID beside it is VarChar.
                    SQLComamnd.Parameters.Add("@namhocid", SqlDbType.NVarChar).Value = objDm_Hocky.Fk_Namhocid;
                    // Same empty or mask check and day-first parsing as in Create, here for the
                    // lowercase parameter names this procedure uses.
                    if (objDm_Hocky.Ngaybatdau == "/  /" || objDm_Hocky.Ngaybatdau == "")
                        SQLComamnd.Parameters.Add("@ngaybatdau", SqlDbType.SmallDateTime).Value = System.Data.SqlTypes.SqlDateTime.Null;
                    else
                        SQLComamnd.Parameters.Add("@ngaybatdau", SqlDbType.SmallDateTime).Value = Convert.ToDateTime(objDm_Hocky.Ngaybatdau, cultureFrench);
                    if (objDm_Hocky.Ngayketthuc == "/  /" || objDm_Hocky.Ngayketthuc == "")
                        SQLComamnd.Parameters.Add("@ngayketthuc", SqlDbType.SmallDateTime).Value = System.Data.SqlTypes.SqlDateTime.Null;
                    else
                        SQLComamnd.Parameters.Add("@ngayketthuc", SqlDbType.SmallDateTime).Value = Convert.ToDateTime(objDm_Hocky.Ngayketthuc, cultureFrench);
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Update DuLieuHocKy
        public void UpDuLieuHocKy_TheoNamHoc(string NamHocID)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_DLHocKyTheoNam_Up", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@NamHocMoi", SqlDbType.VarChar).Value = NamHocID;
                   
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Convert a DataReader to Entity Object
        /// <summary>
        /// Maps the current row of a reader the caller has already advanced with Read. Text
        /// columns, including the two dates, go through ToString, so NULL becomes an empty string.
        /// A NULL Ischangeable makes Convert.ToBoolean throw.
        /// </summary>
        public Dm_Hocky GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Hocky objDm_Hocky = new Dm_Hocky();
            try
            {
                objDm_Hocky.Hockyid = ((IDataRecord)reader)["Hockyid"].ToString();
                objDm_Hocky.Tenhocky = ((IDataRecord)reader)["Tenhocky"].ToString();
                // A date column arrives as DateTime and is turned into text with the thread's
                // current culture, not with cultureFrench. Writing that text back with Create
                // parses it day-first.
                objDm_Hocky.Ngaybatdau = (((IDataRecord)reader)["Ngaybatdau"].ToString());
                objDm_Hocky.Ngayketthuc = (((IDataRecord)reader)["Ngayketthuc"].ToString());
                objDm_Hocky.Ghichu = ((IDataRecord)reader)["Ghichu"].ToString();
                objDm_Hocky.Ischangeable = Convert.ToBoolean(((IDataRecord)reader)["Ischangeable"]);
                return objDm_Hocky;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Only Hockyid is used; the other properties are ignored.
        /// </summary>
        public void Delete(Dm_Hocky objDm_Hocky)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Hocky_Del", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@Hockyid", SqlDbType.VarChar).Value = objDm_Hocky.Hockyid;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Same procedure and parameter as the overload above, for callers holding only the ID.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Hocky_Del", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@Hockyid", SqlDbType.VarChar).Value = strIDEntity;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Delete DuLieuHocKy
        /// <summary>
        /// Removes one per-year semester data entry. The argument order matters: strID1 is the
        /// semester ID and strID2 the year ID.
        /// </summary>
        public void Delete_DuLieuHK(string strID1,string strID2)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_DuLieuHocky_Del", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@Hockyid", SqlDbType.VarChar).Value = strID1;
                    SQLComamnd.Parameters.Add("@NamHocID", SqlDbType.VarChar).Value = strID2;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Select
        /// <summary>
        /// Returns all rows the select procedure gives for the filter text, each mapped through
        /// GetOnlyOneEntityFromReader. The list is empty, never null, when nothing matches.
        /// </summary>
        public List<Dm_Hocky> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Hocky> objDm_HockyCollection = new List<Dm_Hocky>();
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Hocky_Select", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    SQLConnect.Open();
                    // CloseConnection closes the connection when the reader is disposed, before
                    // the outer using disposes it.
                    using (IDataReader reader = SQLComamnd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            objDm_HockyCollection.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
                return objDm_HockyCollection;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Select only one based on primary key
        /// <summary>
        /// Returns a new empty entity, not null, when no row matches. Callers should check Hockyid,
        /// which is then null.
        /// </summary>
        public Dm_Hocky SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_Hocky objDm_Hocky = new Dm_Hocky();
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Hocky_GetEntityByID", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    // The ID is sent as NVarChar here, while the delete and check methods send it
                    // as VarChar.
                    SQLComamnd.Parameters.Add("@hockyid", SqlDbType.NVarChar).Value = strIDEntity;
                    SQLConnect.Open();
                    using (IDataReader reader = SQLComamnd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Hocky = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Hocky;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region CheckIDExitsInDB
        /// <summary>
        /// Returns how many rows have HocKyID equal to strID: 0 when none match and 1 for a single
        /// match. Any value above 0 means the ID is taken.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("Select HocKyID from Dm_Hocky Where (HocKyID=@HocKyID)",
                        SQLConnect);
                    SQLComamnd.CommandType = CommandType.Text;
                    // A null ID is replaced by an empty string before the query runs.
                    SQLComamnd.Parameters.Add("@HocKyID", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter dap = new SqlDataAdapter();
                    dap.SelectCommand = SQLComamnd;
                    SQLConnect.Open();
                    dap.Fill(dtb);
                    if (dtb == null || dtb.Rows.Count == 0)
                    {
                        return 0;
                    }
                    return dtb.Rows.Count;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Get Data For Combo or List
        /// <summary>
        /// Fills a detached DataTable named LOADDATA for list or combo binding. Its columns come
        /// from the load procedure, not from the entity mapping.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Hocky_Load", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter dap = new SqlDataAdapter();
                    dap.SelectCommand = SQLComamnd;
                    SQLConnect.Open();
                    // Fill leaves the already opened connection open; the using block closes it
                    // when the method returns.
                    dap.Fill(dtb);
                    return dtb;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
    }
}
