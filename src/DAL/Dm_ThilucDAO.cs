/*
 * Reads and writes rows of the Dm_Thiluc table through the sp_Dm_Thiluc_* stored procedures, plus
 * one inline query that counts rows matching an id. Each method builds, opens and disposes its own
 * SqlConnection from the inherited ConnectionString, so calls share no state and need no
 * particular order. Create, Update and Create_Update send the same four entity properties, and the
 * two select methods turn reader rows into Dm_Thiluc objects through GetOnlyOneEntityFromReader. A
 * SqlException is rethrown as a plain Exception keeping only its Message and InnerException, and
 * every other exception type propagates unchanged.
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
    /// Create date: 24/06/2011
    /// Description: Dm_Thiluc_DB	
    /// </summary>
    public class Dm_ThilucDAO : BaseDAO
    {
        /// <summary>
        /// Leaves ConnectionString to BaseDAO's parameterless constructor.
        /// </summary>
        public Dm_ThilucDAO() { }
        /// <summary>
        /// Hands the given connection string to BaseDAO so that every method here connects with it.
        /// </summary>
        public Dm_ThilucDAO(string strConnect)
            : base(strConnect) { }

        /// <summary>
        /// Calls sp_Dm_Thiluc_Ins with Thilucid, Tenthiluc, Ghichu and Ischangeable taken straight
        /// from the entity. A null string property is assigned as null rather than DBNull.
        /// </summary>
        public void Create(Dm_Thiluc objDm_Thiluc)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Thiluc_Ins", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Thilucid", SqlDbType.VarChar).Value = objDm_Thiluc.Thilucid;
                    cmd.Parameters.Add("@Tenthiluc", SqlDbType.NVarChar).Value = objDm_Thiluc.Tenthiluc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Thiluc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Thiluc.Ischangeable;
                    // Opening after the parameters are set keeps the connection open only for the
                    // single ExecuteNonQuery, and disposal closes it even on failure.
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                // Because the new Exception keeps only Message and InnerException, callers see a
                // general Exception and lose the SqlException's error number.
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Passes the same four values as Create to sp_Dm_Thiluc_Upd. The affected-row count is
        /// thrown away, so an id that matches nothing gives no signal here.
        /// </summary>
        public void Update(Dm_Thiluc objDm_Thiluc)
        {
            try
            {

                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Thiluc_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Thilucid", SqlDbType.VarChar).Value = objDm_Thiluc.Thilucid;
                    cmd.Parameters.Add("@Tenthiluc", SqlDbType.NVarChar).Value = objDm_Thiluc.Tenthiluc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Thiluc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Thiluc.Ischangeable;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        public void Create_Update(Dm_Thiluc objDm_Thiluc, String IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Thiluc_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // @flag is a Char of size 1, so only the first character of IsAddEdit is sent.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Thilucid", SqlDbType.VarChar).Value = objDm_Thiluc.Thilucid;
                    cmd.Parameters.Add("@Tenthiluc", SqlDbType.NVarChar).Value = objDm_Thiluc.Tenthiluc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Thiluc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Thiluc.Ischangeable;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Copies the reader's current row into a new Dm_Thiluc and does not call Read itself, so
        /// it works only after a Read that returned true. A NULL in Thilucid, Tenthiluc or Ghichu
        /// becomes "" through ToString. A NULL Ischangeable makes Convert.ToBoolean throw
        /// InvalidCastException, which, like an unknown column name, is not a SqlException and
        /// passes through the catch.
        /// </summary>
        public Dm_Thiluc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Thiluc objDm_Thiluc = new Dm_Thiluc();
            try
            {
                objDm_Thiluc.Thilucid = (reader["Thilucid"]).ToString();
                objDm_Thiluc.Tenthiluc = (reader["Tenthiluc"]).ToString();
                objDm_Thiluc.Ghichu = (reader["Ghichu"]).ToString();
                objDm_Thiluc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
            
                return objDm_Thiluc;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Only Thilucid is read from the entity, and it goes to the same sp_Dm_Thiluc_Del call as
        /// the string overload.
        /// </summary>
        public void Delete(Dm_Thiluc objDm_Thiluc)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Thiluc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Thilucid", SqlDbType.VarChar).Value = objDm_Thiluc.Thilucid;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Removes the row with the given id without needing a Dm_Thiluc instance.
        /// </summary>
        public void Delete(String strIDEntity)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Thiluc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Thilucid", SqlDbType.VarChar).Value = strIDEntity;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        public List<Dm_Thiluc> SelectAllEntity(String strFilterExp)
        {
            List<Dm_Thiluc> collection = new List<Dm_Thiluc>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Thiluc_Select", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    cnn.Open();
                    // CloseConnection ties the connection to the reader, so disposing the reader
                    // closes it before the outer using runs.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            collection.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return collection;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// Looks up one Dm_Thiluc through sp_Dm_Thiluc_GetEntityByID. If nothing is found it
        /// returns a default instance whose Thilucid is null. A found row always has a non-null
        /// Thilucid, so a null Thilucid marks a miss.
        /// </summary>
        public Dm_Thiluc SelectOnlyOneEntityByID(String strIDEntity)
        {
            Dm_Thiluc objDm_Thiluc = new Dm_Thiluc();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Thiluc_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Calling ToString on strIDEntity requires a non-null id: null raises
                    // NullReferenceException before the query runs. The id goes as NVarChar,
                    // unlike the VarChar used elsewhere in this class.
                    cmd.Parameters.Add("@thilucid", SqlDbType.NVarChar).Value = strIDEntity.ToString();
                    cnn.Open();
                    // SingleRow reads at most the first row the procedure returns.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                        {
                            objDm_Thiluc = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                }
                return objDm_Thiluc;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Returns how many Dm_Thiluc rows have ThiLucID equal to strID, using a parameterized
        /// query with null mapped to an empty string. For example, an existing id returns 1 and an
        /// unknown one returns 0.
        /// </summary>
        public int CheckIDExitsInDB(String strID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select ThiLucID from Dm_Thiluc Where (ThiLucID=@ThiLucID)", conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@ThiLucID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable data = new DataTable("LOADDATA");
                    SqlDataAdapter adap = new SqlDataAdapter();
                    adap.SelectCommand = cmd;
                    // Fill finds the connection already open and leaves it open, and the using
                    // block then closes it.
                    conn.Open();
                    adap.Fill(data);
                    if (data == null || data.Rows.Count == 0)
                    {
                        return 0;
                    }
                    // The count covers every matching row, so duplicates would raise it above 1.
                    return data.Rows.Count;
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Runs sp_Dm_Thiluc_Load with the filter and returns its rows unmapped in a DataTable
        /// named LOADDATA, with whatever columns the procedure yields. The table is complete before
        /// the connection closes and remains usable, and it is empty but never null when nothing
        /// matches.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Thiluc_Load", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable data = new DataTable("LOADDATA");
                    SqlDataAdapter adap = new SqlDataAdapter();
                    adap.SelectCommand = cmd;
                    cnn.Open();
                    adap.Fill(data);
                    return data;
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }

    }
}
