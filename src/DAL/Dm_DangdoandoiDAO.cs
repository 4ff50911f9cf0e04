/*
 * Reads and writes Dm_Dangdoandoi rows in SQL Server through ADO.NET, opening one short-lived
 * SqlConnection per call. Write methods copy entity properties into stored-procedure parameters
 * and run ExecuteNonQuery. Read methods either map rows to entities through
 * GetOnlyOneEntityFromReader or fill a DataTable. CheckIDExitsInDB is the only method that sends
 * inline parameterized SQL instead of calling a procedure. Calls share no state beyond the
 * inherited ConnectionString, so they can run in any order, and every data method rethrows
 * SqlException as a plain System.Exception that carries the same message and the SqlException's
 * InnerException.
 */
namespace GalnoTix.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using GalnoTix.Entity;

    using Common;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    /// <summary>
    /// Declares no fields of its own, so one instance can be reused for any number of calls.
    /// </summary>
    public class Dm_DangdoandoiDAO : BaseDAO
    {
        /// <summary>
        /// ConnectionString is left to whatever BaseDAO's parameterless constructor sets.
        /// </summary>
        public Dm_DangdoandoiDAO()
        {

        }

        /// <summary>
        /// Hands strConnect to BaseDAO, and every method below reads it back through
        /// this.ConnectionString.
        /// </summary>
        public Dm_DangdoandoiDAO(string strConnect)
            :base(strConnect)
        {

        }
        /// <summary>
        /// Sends all four entity properties to sp_Dm_Dangdoandoi_Ins. SqlClient omits a parameter
        /// whose Value is null, so a null property makes the procedure use its own default or
        /// report the parameter as missing.
        /// </summary>
        public void Create(GalnoTix.Entity.Dm_Dangdoandoi objDm_Dangdoandoi)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dangdoandoi_Ins",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Because CommandType is StoredProcedure, these names must match the
                        // parameters that the procedure declares.
                        cmd.Parameters.Add("@Dangdoandoiid", SqlDbType.VarChar).Value = objDm_Dangdoandoi.Dangdoandoiid;
                        cmd.Parameters.Add("@Tendangdoandoi", SqlDbType.NVarChar).Value = objDm_Dangdoandoi.Tendangdoandoi;
                        cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dangdoandoi.Ghichu;
                        // Ischangeable is a bool, so this parameter always carries 0 or 1 and is
                        // never omitted.
                        cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dangdoandoi.Ischangeable;
                    // The connection opens only after every parameter is attached, and the using
                    // block closes it even if ExecuteNonQuery throws.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                // Only SqlException is wrapped here; any other exception type reaches the caller
                // unchanged.
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        /// <summary>
        /// Uses the same four parameters as Create but calls sp_Dm_Dangdoandoi_Upd. The
        /// affected-row count from ExecuteNonQuery is discarded, so nothing here shows whether any
        /// row matched Dangdoandoiid.
        /// </summary>
        public void Update(GalnoTix.Entity.Dm_Dangdoandoi objDm_Dangdoandoi)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dangdoandoi_Upd",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@Dangdoandoiid", SqlDbType.VarChar).Value = objDm_Dangdoandoi.Dangdoandoiid;
                        cmd.Parameters.Add("@Tendangdoandoi", SqlDbType.NVarChar).Value = objDm_Dangdoandoi.Tendangdoandoi;
                        cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dangdoandoi.Ghichu;
                        cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dangdoandoi.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        public void Create_Update(GalnoTix.Entity.Dm_Dangdoandoi objDm_Dangdoandoi,string IsAddEdit)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dangdoandoi_InsUpd",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Declared as Char with size 1, so the procedure receives a
                        // single-character flag.
                        cmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                        cmd.Parameters.Add("@Dangdoandoiid", SqlDbType.VarChar).Value = objDm_Dangdoandoi.Dangdoandoiid;
                        cmd.Parameters.Add("@Tendangdoandoi", SqlDbType.NVarChar).Value = objDm_Dangdoandoi.Tendangdoandoi;
                        cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dangdoandoi.Ghichu;
                        cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dangdoandoi.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        /// <summary>
        /// Maps the reader's current row, so the caller must already have called Read and received
        /// true. Columns are looked up by name, so the result set must contain all four.
        /// </summary>
        public GalnoTix.Entity.Dm_Dangdoandoi GetOnlyOneEntityFromReader(IDataReader reader)
        {
           GalnoTix.Entity.Dm_Dangdoandoi collect = new GalnoTix.Entity.Dm_Dangdoandoi();
           try
           {
               // A NULL text column becomes an empty string here, because DBNull.ToString returns
               // String.Empty.
               collect.Dangdoandoiid = reader["Dangdoandoiid"].ToString();
               collect.Tendangdoandoi = reader["Tendangdoandoi"].ToString();
               collect.Ghichu = reader["Ghichu"].ToString();
               // A NULL Ischangeable makes Convert.ToBoolean throw InvalidCastException, which the
               // SqlException catch below does not intercept.
               collect.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
               return collect;
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// Reads only Dangdoandoiid from the entity and ignores its other properties. It calls the
        /// same procedure as the string overload.
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Dangdoandoi objDm_Dangdoandoi)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dangdoandoi_Del",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@Dangdoandoiid", SqlDbType.VarChar).Value = objDm_Dangdoandoi.Dangdoandoiid;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        public void Delete(string strIDEntity )
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dangdoandoi_Del",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@Dangdoandoiid", SqlDbType.VarChar).Value = strIDEntity;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        public List<GalnoTix.Entity.Dm_Dangdoandoi> SelectAllEntity( string strFilterExp )
        {
            List<GalnoTix.Entity.Dm_Dangdoandoi> collect = new List<GalnoTix.Entity.Dm_Dangdoandoi>();
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dangdoandoi_Select",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // CloseConnection closes conn when the reader is disposed; the outer using
                    // then disposes a connection that is already closed.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while(reader.Read())
                        {
	                        // Each row is mapped before the next Read, because the reader only
	                        // moves forward.
	                        collect.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return collect;
            }
            catch (SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        /// <summary>
        /// Returns a freshly constructed entity, not null, when no row matches, so callers must
        /// inspect its fields to tell a miss from a hit.
        /// </summary>
        public GalnoTix.Entity.Dm_Dangdoandoi SelectOnlyOneEntityByID( string strIDEntity )
        {
            GalnoTix.Entity.Dm_Dangdoandoi collect = new GalnoTix.Entity.Dm_Dangdoandoi();
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dangdoandoi_GetEntityByID",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@dangdoandoiid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // SingleRow tells the provider that only one row is needed, and only the first
                    // row read is mapped.
                    using(IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                              collect = GetOnlyOneEntityFromReader(reader);
                    }

                }
                return collect;
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        /// <summary>
        /// Returns how many rows hold this id, or 0 when none do. For example, an id stored once
        /// gives 1. Both branches of the final if evaluate to dt.Rows.Count.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select DangDoanDoiID from Dm_Dangdoandoi Where (DangDoanDoiID=@DangDoanDoiID)", conn);
                    cmd.CommandType = CommandType.Text;
                    // Null is replaced with an empty string so the parameter always has a value;
                    // otherwise SQL Server would reject the text query for missing @DangDoanDoiID.
                    cmd.Parameters.Add("@DangDoanDoiID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    // Fill reuses the connection that is already open and leaves it open, and the
                    // using block closes it afterwards.
                    da.Fill(dt);
                    if (dt == null || dt.Rows.Count == 0)
                        return 0;
                    else
                        return dt.Rows.Count;
                }
            }
            catch (SqlException e)
            {
                throw new System.Exception(e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// Returns a DataTable named LOADDATA that holds whatever columns sp_Dm_Dangdoandoi_Load
        /// yields, with no mapping to the entity. Fill copies the rows into memory, so the table
        /// stays usable after the connection closes. An empty result still returns a table with
        /// zero rows.
        /// </summary>
        public DataTable Load_Items_Into_List( string strFilterExp )
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Dangdoandoi_Load",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    da.Fill(dt);
                    return dt;
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }
    }
}
