/*
 * Reads and writes Dm_Dienuudai rows through stored procedures and one parameterized text query,
 * converting between rows and Dm_Dienuudai entities. Every method creates, opens and disposes its
 * own SqlConnection from the ConnectionString held by BaseDAO, so calls share no connection or
 * transaction. Create, Update and Create_Update send the id, name, note and Ischangeable flag as
 * typed parameters. The list and by-id reads build entities through GetOnlyOneEntityFromReader,
 * while Load_Items_Into_List and CheckIDExitsInDB work on a DataTable. A SqlException is rethrown
 * as a plain Exception with the same message.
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
    /// Keeps no fields of its own; its only state is the ConnectionString from BaseDAO.
    /// </summary>
    public class Dm_DienuudaiDAO : BaseDAO
    {
        #region "Constructors"
        public Dm_DienuudaiDAO()
        {
        }
        /// <summary>
        /// Passes strConnect to BaseDAO so that every method connects with it.
        /// </summary>
        public Dm_DienuudaiDAO(string strConnect) : base(strConnect)
        {
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Inserts a row through sp_Dm_Dienuudai_Ins. How a duplicate Dienuudaiid is handled is up
        /// to the procedure, and any SqlException it raises surfaces wrapped as an Exception.
        /// </summary>
        public void Create(Dm_Dienuudai objDm_Dienuudai)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dienuudai_Ins", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Dienuudaiid", SqlDbType.VarChar).Value = objDm_Dienuudai.Dienuudaiid;
                    cmd.Parameters.Add("@Tendienuudai", SqlDbType.NVarChar).Value = objDm_Dienuudai.Tendienuudai;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dienuudai.Ghichu;
                    // The bool is sent as Bit, so true becomes 1 and false becomes 0.
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dienuudai.Ischangeable;

                    // All parameters are in place before the connection opens, and the using block
                    // closes the connection even if execution throws.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Callers see a base Exception with the SqlException's message, so they must catch
                // Exception rather than SqlException.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Sends the same four fields to sp_Dm_Dienuudai_Upd. The affected-row count is ignored, so
        /// a nonexistent id gives no signal here unless the procedure raises an error.
        /// </summary>
        public void Update(Dm_Dienuudai objDm_Dienuudai)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dienuudai_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Dienuudaiid", SqlDbType.VarChar).Value = objDm_Dienuudai.Dienuudaiid;
                    cmd.Parameters.Add("@Tendienuudai", SqlDbType.NVarChar).Value = objDm_Dienuudai.Tendienuudai;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dienuudai.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dienuudai.Ischangeable;
                    
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Create_Update(Dm_Dienuudai objDm_Dienuudai, string IsAddEdit)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dienuudai_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // @flag is declared as Char with size 1, so the procedure receives a single
                    // character.
                    cmd.Parameters.Add("@flag",SqlDbType.Char,1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Dienuudaiid", SqlDbType.VarChar).Value = objDm_Dienuudai.Dienuudaiid;
                    cmd.Parameters.Add("@Tendienuudai", SqlDbType.NVarChar).Value = objDm_Dienuudai.Tendienuudai;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dienuudai.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dienuudai.Ischangeable;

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
        /// Builds a new entity from the reader's current row by column name. The caller must
        /// already have called Read and got true, because this method never advances the reader.
        /// </summary>
        public Dm_Dienuudai GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Dienuudai objDm_Dienuudai = new Dm_Dienuudai();
            try
            {
            
                    // A DBNull in Dienuudaiid, Tendienuudai or Ghichu becomes an empty string via
                    // DBNull.ToString.
                    objDm_Dienuudai.Dienuudaiid = reader["Dienuudaiid"].ToString();
                    objDm_Dienuudai.Tendienuudai = reader["Tendienuudai"].ToString();
                    objDm_Dienuudai.Ghichu = reader["Ghichu"].ToString();
                    // Convert.ToBoolean turns 1 into true and 0 into false. A DBNull throws
                    // InvalidCastException, which the SqlException handler does not wrap.
                    objDm_Dienuudai.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);

                return objDm_Dienuudai;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Reads only Dienuudaiid from the entity; the other fields do not affect which row is
        /// deleted.
        /// </summary>
        public void Delete(Dm_Dienuudai objDm_Dienuudai)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dienuudai_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Dienuudaiid", SqlDbType.VarChar).Value = objDm_Dienuudai.Dienuudaiid;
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
        /// Same deletion as the entity overload, with the id passed as a string.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dienuudai_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Dienuudaiid", SqlDbType.VarChar).Value = strIDEntity;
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
        /// Forwards strFilterExp unchanged to sp_Dm_Dienuudai_Select and maps each returned row to
        /// an entity. An empty result gives an empty list, not null.
        /// </summary>
        public List<Dm_Dienuudai> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Dienuudai> listDm_DienuudaiInfo = new List<Dm_Dienuudai>();

            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dienuudai_Select", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    
                    conn.Open();
                    // With CloseConnection, disposing the reader also closes the connection.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Each row must carry the four columns that GetOnlyOneEntityFromReader
                            // reads by name, or the indexer throws.
                            listDm_DienuudaiInfo.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return listDm_DienuudaiInfo;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Returns the first row for the id as an entity. When nothing matches, the blank entity
        /// created at the start is returned, never null, so a miss shows as empty fields.
        /// </summary>
        public Dm_Dienuudai SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_Dienuudai objDm_Dienuudai = new Dm_Dienuudai();

            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dienuudai_GetEntityByID", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@dienuudaiid", SqlDbType.NVarChar).Value = strIDEntity;

                    conn.Open();
                    // SingleRow requests at most one row, and only that first row is mapped.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Dienuudai = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Dienuudai;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Runs a parameterized text query and returns the number of rows whose DienUuDaiID equals
        /// strID. For example, 0 means the id is not stored and 1 means it is stored once.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select DienUuDaiID from Dm_Dienuudai Where (DienUuDaiID=@id)", cnn);
                    cmd.CommandType = CommandType.Text;
                    // A null strID is replaced by an empty string, so the query counts rows with
                    // an empty id instead of failing.
                    cmd.Parameters.Add("@id", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter adpt = new SqlDataAdapter();
                    adpt.SelectCommand = cmd;
                    cnn.Open();
                    // Fill leaves the already-open connection open, and the using block closes it.
                    adpt.Fill(dt);
                    if (dt == null || dt.Rows.Count == 0)
                    { return 0; }
                    else
                    { return dt.Rows.Count; }
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dienuudai_Load", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter adpt = new SqlDataAdapter();
                    adpt.SelectCommand = cmd;
                    cnn.Open();
                    adpt.Fill(dt); return dt;
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }
        #endregion
    }
}
