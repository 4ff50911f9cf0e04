/*
 * Reads and writes Dm_Sotietchuanmonhoc rows, where each row is identified by the pair FK_MonHocID
 * and FK_KhoiLopID and holds three integer counts. Insert, update, insert-or-update, delete and
 * the entity reads go through sp_Dm_Sotietchuanmonhoc_ stored procedures, while
 * LoadSoTietChuanMonHoc, CheckIDExitsInDB and both Load_Items_Into_List overloads run SQL text
 * built here. That SQL joins DM_MonHoc and DM_KhoiLop through the two foreign keys. Each method
 * opens and disposes its own connection from the inherited ConnectionString, and reader rows
 * become entities through GetOnlyOneEntityFromReader. A SqlException is rethrown as a plain
 * Exception that keeps only its message and its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Common;
using GalnoTix.Entity;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Data access for the table keyed by a subject id and a class-level id. Both keys are needed
    /// to address one row in the delete and existence-check methods.
    /// </summary>
    public class Dm_SotietchuanmonhocDAO : BaseDAO
    {
        /// <summary>
        /// Adds no setup of its own, so ConnectionString depends entirely on BaseDAO's
        /// parameterless constructor.
        /// </summary>
        public Dm_SotietchuanmonhocDAO()
        {
        }
        /// <summary>
        /// constructor, database connection string
        /// </summary>
        /// <param name="strConnect"></param>
        public Dm_SotietchuanmonhocDAO(string strConnect)
            : base(strConnect)
        {
        }
        /// <summary>
        /// Returns one row for each record whose FK_KhoiLopID equals strKhoiHoc, together with the
        /// subject name from DM_MonHoc. The columns are MonHocID (an alias of FK_MonHocID),
        /// TenMonHoc, FK_KhoiLopID, SoTuanHoc, SoTietChuan and SoTietChuanNangCao.
        /// </summary>
        public DataTable LoadSoTietChuanMonHoc(string strKhoiHoc)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    string strSQl = "";
                    // WHERE (1=1) lets every later condition be appended with a leading AND. The
                    // comma-separated FROM list together with the two equality conditions works as
                    // inner joins, so a record whose subject or class-level id has no row in
                    // DM_MonHoc or DM_KhoiLop is left out.
                    strSQl += "SELECT a.FK_MonHocID as MonHocID,b.TenMonHoc,a.FK_KhoiLopID,a.SoTuanHoc,a.SoTietChuan,a.SoTietChuanNangCao FROM DM_SoTietChuanMonHoc as a,DM_MonHoc as b,DM_KhoiLop as c WHERE (1=1)";
                    strSQl += " AND a.FK_MonHocID=b.MonHocID";
                    strSQl += " AND a.FK_KhoiLopID=c.KhoiLopID";
                    strSQl += " AND a.FK_KhoiLopID=@KhoiLopID";
                    SqlCommand cmd = new SqlCommand(strSQl, cnn);
                    cmd.CommandType = CommandType.Text;
                    // The class-level id is sent as a parameter, and a null becomes an empty
                    // string. For example, passing null returns an empty table rather than failing
                    // with a missing parameter.
                    cmd.Parameters.Add("@KhoiLopID", SqlDbType.VarChar).Value = strKhoiHoc ?? "";
                    DataTable dt = new DataTable();
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = cmd;
                    cnn.Open();
                    // Fill adds the columns named in the SELECT, so callers that read MonHocID
                    // must use the alias, not FK_MonHocID.
                    adapter.Fill(dt);
                    return dt;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }
        /// <summary>
        /// Insert an entity
        /// </summary>
        public void Create(Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Sotietchuanmonhoc_Ins", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The two foreign keys together identify the row, and both must be set before
                    // the call. A null key is sent as a parameter that is not supplied.
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Sotietchuanmonhoc.Fk_Monhocid;
                    cmd.Parameters.Add("@Fk_Khoilopid", SqlDbType.VarChar).Value = objDm_Sotietchuanmonhoc.Fk_Khoilopid;
                    // The three counts are sent as SQL int.
                    cmd.Parameters.Add("@Sotuanhoc", SqlDbType.Int).Value = objDm_Sotietchuanmonhoc.Sotuanhoc;
                    cmd.Parameters.Add("@Sotietchuan", SqlDbType.Int).Value = objDm_Sotietchuanmonhoc.Sotietchuan;
                    cmd.Parameters.Add("@Sotietchuannangcao", SqlDbType.Int).Value = objDm_Sotietchuanmonhoc.Sotietchuannangcao;

                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                // The SQL error number and state do not survive this rethrow, only the message and
                // the SqlException's InnerException.
                throw new Exception(myException.Message, myException.InnerException);
            }

        }


        /// <summary>
        /// Update an entity
        /// </summary>
        public void Update(Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc)
        {
            try
            {

                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    // Sends the same five parameters as Create. Which row is changed, presumably
                    // the one matching both keys, is up to the stored procedure.
                    cmd = new SqlCommand("sp_Dm_Sotietchuanmonhoc_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Sotietchuanmonhoc.Fk_Monhocid;
                    cmd.Parameters.Add("@Fk_Khoilopid", SqlDbType.VarChar).Value = objDm_Sotietchuanmonhoc.Fk_Khoilopid;
                    cmd.Parameters.Add("@Sotuanhoc", SqlDbType.Int).Value = objDm_Sotietchuanmonhoc.Sotuanhoc;
                    cmd.Parameters.Add("@Sotietchuan", SqlDbType.Int).Value = objDm_Sotietchuanmonhoc.Sotietchuan;
                    cmd.Parameters.Add("@Sotietchuannangcao", SqlDbType.Int).Value = objDm_Sotietchuanmonhoc.Sotietchuannangcao;

                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }

        /// <summary>
        /// Insert or Update an entity
        /// </summary>
        public void Create_Update(Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc, string IsAddEdit)
        {
            try
            {

                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Sotietchuanmonhoc_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The stored procedure reads this one-character flag to decide between
                    // inserting and updating. The value is passed through unchecked.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Sotietchuanmonhoc.Fk_Monhocid;
                    cmd.Parameters.Add("@Fk_Khoilopid", SqlDbType.VarChar).Value = objDm_Sotietchuanmonhoc.Fk_Khoilopid;
                    cmd.Parameters.Add("@Sotuanhoc", SqlDbType.Int).Value = objDm_Sotietchuanmonhoc.Sotuanhoc;
                    cmd.Parameters.Add("@Sotietchuan", SqlDbType.Int).Value = objDm_Sotietchuanmonhoc.Sotietchuan;
                    cmd.Parameters.Add("@Sotietchuannangcao", SqlDbType.Int).Value = objDm_Sotietchuanmonhoc.Sotietchuannangcao;

                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }


        /// <summary>
        /// get entity from reader
        /// </summary>
        /// <param name="reader"></param>
        public Dm_Sotietchuanmonhoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc = new Dm_Sotietchuanmonhoc();
            try
            {
                // The column names must match exactly. Sp_Dm_Sotietchuanmonhoc_Select and
                // sp_Dm_Sotietchuanmonhoc_GetEntityByID must return columns called Fk_Monhocid,
                // Fk_Khoilopid, Sotuanhoc, Sotietchuan and Sotietchuannangcao (SQL Server ignores
                // case under a default collation).
                objDm_Sotietchuanmonhoc.Fk_Monhocid = reader["Fk_Monhocid"].ToString();
                objDm_Sotietchuanmonhoc.Fk_Khoilopid = reader["Fk_Khoilopid"].ToString();
                // Convert.ToInt32 throws InvalidCastException on a NULL count, and FormatException
                // or OverflowException if the value is text that cannot become an int. None of
                // these is a SqlException, so they reach the caller unchanged.
                objDm_Sotietchuanmonhoc.Sotuanhoc = Convert.ToInt32(reader["Sotuanhoc"]);
                objDm_Sotietchuanmonhoc.Sotietchuan = Convert.ToInt32(reader["Sotietchuan"]);
                objDm_Sotietchuanmonhoc.Sotietchuannangcao = Convert.ToInt32(reader["Sotietchuannangcao"]);
                return objDm_Sotietchuanmonhoc;
            }
            catch (SqlException myException)
            {
                // Reading from the reader seldom raises a SqlException here, so this handler
                // mostly has nothing to catch.
                throw new Exception(myException.Message, myException.InnerException);
            }
        }


        /// <summary>
        /// Delete an entity
        /// </summary>
        public void Delete(Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc)
        {

            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Sotietchuanmonhoc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Both keys are sent, so only the row matching this exact subject and
                    // class-level pair is targeted.
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Sotietchuanmonhoc.Fk_Monhocid;
                    cmd.Parameters.Add("@Fk_Khoilopid", SqlDbType.VarChar).Value = objDm_Sotietchuanmonhoc.Fk_Khoilopid;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }

        /// <summary>
        /// Delete an entity
        /// </summary>
        public void Delete(string strID1,string strID2)
        {

            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Sotietchuanmonhoc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // strID1 is the subject id and strID2 the class-level id. Swapping them would
                    // target a different pair, or none.
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = strID1;
                    cmd.Parameters.Add("@Fk_Khoilopid", SqlDbType.VarChar).Value = strID2;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }


        /// <summary>
        /// select an entity by query criteria
        /// </summary>
        /// <param name="strFilterExp"></param>
        public List<Dm_Sotietchuanmonhoc> SelectAllEntity(string strFilterExp)
        {
            // Stays empty, never null, when the procedure returns no rows.
            List<Dm_Sotietchuanmonhoc> myCollection = new List<Dm_Sotietchuanmonhoc>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {

                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Sotietchuanmonhoc_Select", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    cnn.Open();

                    // CloseConnection ties the connection's lifetime to the reader. The enclosing
                    // using also disposes the connection afterwards.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {

                            myCollection.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                    return myCollection;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }

        /// <summary>
        /// Select an entity
        /// </summary>
        /// <param name="strIDEntity"></param>
        public Dm_Sotietchuanmonhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Returned unchanged when no row matches, so callers get a default entity rather than
            // null.
            Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc = new Dm_Sotietchuanmonhoc();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {

                    SqlCommand cmd;
                    cmd = new SqlCommand("sp_Dm_Sotietchuanmonhoc_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the subject id is sent. When that subject has rows for several class
                    // levels, SingleRow below keeps just the first row the procedure returns.
                    cmd.Parameters.Add("@fk_monhocid", SqlDbType.VarChar).Value = strIDEntity;
                    cnn.Open();

                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                        {

                            objDm_Sotietchuanmonhoc = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                    return objDm_Sotietchuanmonhoc;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }

        /// <summary>
        /// check exits id in database
        /// </summary>
        /// <param name="strID1"></param>
        /// <param name="strID2"></param>
        public int CheckIDExitsInDB(string strID1,string strID2)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    // Both halves of the key must match. The method returns the count of such
                    // rows, for example 1 when the pair exists once and 0 when only the subject id
                    // or only the class-level id matches.
                    SqlCommand cmd = new SqlCommand("Select FK_MonHocID from Dm_Sotietchuanmonhoc Where (FK_MonHocID=@MonHocID AND FK_KhoiLopID=@KhoiLopID)", cnn);
                    cmd.CommandType = CommandType.Text;
                    // Null ids become empty strings, so the query finds nothing instead of failing
                    // on a parameter that was not supplied.
                    cmd.Parameters.Add("@MonHocID", SqlDbType.VarChar).Value = strID1 ?? "";
                    cmd.Parameters.Add("@KhoiLopID", SqlDbType.VarChar).Value = strID2 ?? "";
                    DataTable sourceData = new DataTable("LOADDATA");
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = cmd;
                    cnn.Open();
                    adapter.Fill(sourceData);
                    // Fill returns the table created above, never null, so in practice this
                    // returns the row count whether it is zero or not.
                    if (sourceData != null && sourceData.Rows.Count != 0)
                        return sourceData.Rows.Count;
                    else return 0;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }


        /// <summary>
        /// load data into listview
        /// </summary>
        public DataTable Load_Items_Into_List()
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    string strSQl = "";
                    // Lists every record that has matching rows in both DM_MonHoc and DM_KhoiLop,
                    // with no further filter. SoTuanHoc is taken from the DM_KhoiLop side of the
                    // join.
                    strSQl += "SELECT a.FK_MonHocID,a.FK_KhoiLopID,c.SoTuanHoc,a.SoTietChuan,a.SoTietChuanNangCao FROM";
                    strSQl += " Dm_SoTietChuanMonHoc as a,DM_MonHoc as b,DM_KhoiLop as c WHERE (1=1)";
                    strSQl += " AND a.FK_MonHocID = b.MonHocID";
                    strSQl += " AND a.FK_KhoiLopID =c.KhoiLopID";
                    SqlCommand cmd = new SqlCommand(strSQl, cnn);
                    cmd.CommandType = CommandType.Text;
                    DataTable sourceData = new DataTable("LOADDATA");
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = cmd;
                    cnn.Open();
                    adapter.Fill(sourceData);
                    return sourceData;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }
        /// <summary>
        /// Same query as the overload without a filter, plus a caller-supplied condition.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    string strSQl = "";
                    strSQl += "SELECT a.FK_MonHocID,a.FK_KhoiLopID,c.SoTuanHoc,a.SoTietChuan,a.SoTietChuanNangCao FROM";
                    strSQl += " Dm_SoTietChuanMonHoc as a,DM_MonHoc as b,DM_KhoiLop as c WHERE (1=1)";
                    strSQl += " AND a.FK_MonHocID = b.MonHocID";
                    // This line ends with "AND ", so the caller's text becomes the last condition
                    // of the WHERE clause.
                    strSQl += " AND a.FK_KhoiLopID =c.KhoiLopID AND ";
                    // StrFilterExp is inserted as raw SQL, not as a parameter. It must be a
                    // complete boolean expression written against the aliases a, b and c, for
                    // example a.FK_KhoiLopID='X'. An empty or null filter leaves the statement
                    // ending in AND, which the server rejects with a SqlException that is rethrown
                    // below.
                    strSQl += strFilterExp;
                    SqlCommand cmd = new SqlCommand(strSQl, cnn);
                    cmd.CommandType = CommandType.Text;
                    DataTable sourceData = new DataTable("LOADDATA");
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = cmd;
                    cnn.Open();
                    adapter.Fill(sourceData);
                    // Column names follow the SELECT list: FK_MonHocID, FK_KhoiLopID, SoTuanHoc,
                    // SoTietChuan and SoTietChuanNangCao.
                    return sourceData;
                }

            }
            catch (SqlException myException)
            {
                throw new Exception(myException.Message, myException.InnerException);
            }
        }
    }
}
