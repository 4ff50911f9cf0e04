/*
 * Reads and writes Dm_Tongiao rows in SQL Server. Each call opens a private SqlConnection in a
 * using block, runs one stored procedure or one parameterized query, and closes the connection on
 * exit. Inserts and updates send a null note as DBNull, and reads map rows through
 * GetOnlyOneEntityFromReader. SelectAllEntity, SelectOnlyOneEntityByID and Load_Items_Into_List
 * all go through the same _Load procedure; the single-row lookup does so by building a filter
 * string for it. A SqlException is thrown again as a plain Exception with the same message.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;
using System.Data;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Describe all method, field, property of Dm_Tongiao
    /// </summary>
    public class Dm_TongiaoDAO : BaseDAO
    {
        public Dm_TongiaoDAO() { }

        public Dm_TongiaoDAO(string strConnect)
            : base(strConnect)
        {

        }
        /// <summary>Create </summary>
        public void Create(Dm_Tongiao objDm_Tongiao)
        {

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {

                    // Parameters are matched to the procedure by name, so their names must stay in
                    // step with it.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tongiao_Ins", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A null property value makes the parameter Value null, and ADO.NET then sends
                    // no value, so the procedure fails or falls back to its own default rather
                    // than storing NULL; the note is therefore sent as DBNull when it is null.
                    cmd.Parameters.Add("@Tongiaoid", SqlDbType.VarChar).Value = objDm_Tongiao.Tongiaoid;
                    cmd.Parameters.Add("@Tentongiao", SqlDbType.NVarChar).Value = objDm_Tongiao.Tentongiao;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = (object)objDm_Tongiao.Ghichu ?? DBNull.Value;
                    // The bool maps to Bit and, unlike the note, cannot be null.
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tongiao.Ischangeable;
                    conn.Open();
                    // The affected row count is ignored, so an insert that changes nothing raises
                    // no error here.
                    cmd.ExecuteNonQuery();

                }

            }
            catch (SqlException ex)
            {
                // Callers see only an Exception with the SQL message and the SqlException's inner
                // exception, so the SQL error number is not available to them.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary> Update 
        /// </summary>
        public void Update(Dm_Tongiao objDm_Tongiao)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tongiao_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Tongiaoid", SqlDbType.VarChar).Value = objDm_Tongiao.Tongiaoid;
                    cmd.Parameters.Add("@Tentongiao", SqlDbType.NVarChar).Value = objDm_Tongiao.Tentongiao;
                    // Same DBNull rule as Create, so an update with a null note sends NULL for it.
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = (object)objDm_Tongiao.Ghichu ?? DBNull.Value;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tongiao.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }

            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>Create_Update </summary>
        public void Create_Update(Dm_Tongiao objDm_Tongiao, string IsAddEdit)
        {
            try
            {

                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tongiao_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A one-character Char, so only the first character of IsAddEdit is sent, e.g.
                    // "E" from "Edit". The remaining parameters match Create's.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Tongiaoid", SqlDbType.VarChar).Value = objDm_Tongiao.Tongiaoid;
                    cmd.Parameters.Add("@Tentongiao", SqlDbType.NVarChar).Value = objDm_Tongiao.Tentongiao;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = (object)objDm_Tongiao.Ghichu ?? DBNull.Value;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tongiao.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }

            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>
        /// help get one line in the data reader
        /// </summary>
        /// <param name="reader">data reader container one ro of database</param>
        /// <returns>
        /// instance Dm_Tongiao entity
        /// </returns>
        public Dm_Tongiao GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // The reader must already be positioned on a row; columns are read from it by name.
            Dm_Tongiao entity = new Dm_Tongiao();
            try
            {
                entity.Tongiaoid = reader["Tongiaoid"].ToString();
                entity.Tentongiao = reader["Tentongiao"].ToString();
                // A NULL note becomes "" through ToString, so a note that Create stored as NULL
                // comes back as an empty string, not null.
                entity.Ghichu = reader["Ghichu"].ToString();
                // A NULL flag makes Convert.ToBoolean throw InvalidCastException. That is not a
                // SqlException, so it leaves the method unwrapped.
                entity.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return entity;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <param name="objDm_Tongiao">used objDm_Tongiao.Tongiaoid </param>
        public void Delete(Dm_Tongiao objDm_Tongiao)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tongiao_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Tongiaoid", SqlDbType.VarChar).Value = objDm_Tongiao.Tongiaoid;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }


            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <param name="strIDEntity">Tongiao Id</param>
        public void Delete(string strIDEntity)
        {
            try
            {

                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tongiao_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Both Delete overloads use the same procedure and single id parameter. A null
                    // id here is bound as null, with no DBNull conversion.
                    cmd.Parameters.Add("@Tongiaoid", SqlDbType.VarChar).Value = strIDEntity;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }


            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Select all
        /// </summary>
        /// <param name="strFilterExp">filer expression</param>
        public List<Dm_Tongiao> SelectAllEntity(string strFilterExp)
        {
            // Empty, not null, when the procedure returns no rows.
            List<Dm_Tongiao> AppVersionList = new List<Dm_Tongiao>();

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    // Uses the _Load procedure, the same one Load_Items_Into_List calls, so both
                    // read the same rows. The filter is passed as is.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tongiao_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // CloseConnection closes the connection when the reader is disposed, ahead of
                    // the outer using.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            AppVersionList.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
                return AppVersionList;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>
        /// select one line
        /// </summary>
        /// <param name="strIDEntity">Tongiao Id</param>
        public Dm_Tongiao SelectOnlyOneEntityByID(string strIDEntity)
        {
            // A blank default, so an unknown id yields an entity with null strings and a false
            // flag instead of null.
            Dm_Tongiao objDm_Tongiao = new Dm_Tongiao();

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tongiao_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The id is placed inside a quoted filter string with each single quote
                    // doubled, e.g. a'b becomes (Tongiaoid ='a''b'). A null id gives (Tongiaoid
                    // ='').
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = "(Tongiaoid ='" + (strIDEntity ?? "").Replace("'", "''") + "')";
                    conn.Open();
                    // SingleRow means only the first matching row is mapped.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Tongiao = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Tongiao;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>Check exits ID in Database
        /// </summary>
        /// <param name="strID">ID need check to Database</param>
        /// <returns>number of rows with this ID in Database, 0 if none</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    // A parameterized text query: the id is bound, and a null id is sent as "", so
                    // the query looks for an empty id.
                    SqlCommand cmd = new SqlCommand("Select TonGiaoID from Dm_Tongiao Where (TonGiaoID=@TonGiaoID)", conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@TonGiaoID", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = cmd;
                    conn.Open();
                    adp.Fill(dtb);
                    // dtb was created above and is never null, so this is Rows.Count: 0 when the
                    // id is unused, 1 or more otherwise.
                    return (dtb != null && dtb.Rows.Count > 0) ? dtb.Rows.Count : 0;
                }

            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Load data into List items control 
        /// </summary>
        /// <param name="strFilterExp">filer expression</param>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tongiao_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = cmd;
                    conn.Open();
                    // Fill uses the opened connection and leaves it open until the using block
                    // disposes it after the return.
                    adp.Fill(dtb);
                    return dtb;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
    }
}
