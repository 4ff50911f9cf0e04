/*
 * Maps Dm_Namhoc entities to SQL Server rows. Writes use the insert, update, combined
 * insert-or-update and delete stored procedures. Reads use the select, get-by-ID and load
 * procedures, plus an inline query that counts rows with a given ID. Every method opens a fresh
 * SqlConnection from the inherited ConnectionString inside a using block, so no state carries over
 * between calls and no call order is required. Row-to-entity mapping is done in one place,
 * GetOnlyOneEntityFromReader, which both entity-returning selects call for each row they read.
 */
using System;
using System.Collections.Generic;
using GalnoTix.Entity;
using System.Data;
using System.Data.SqlClient;
using Common;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Data-access class for Dm_Namhoc rows. It keeps no fields and takes its connection string
    /// from BaseDAO.
    /// </summary>
    public class Dm_NamhocDAO : BaseDAO
    {
        public Dm_NamhocDAO() { }

        /// <summary>
        /// Stores the given connection string through BaseDAO, and each method later reads it as
        /// this.ConnectionString.
        /// </summary>
        public Dm_NamhocDAO(string strConnect)
            : base(strConnect)
        {
        }

        /// <summary>
        /// Creates the specified obj dm_ namhoc.
        /// </summary>
        /// <param name="objDm_Namhoc">The obj dm_ namhoc.</param>
        public void Create(Dm_Namhoc objDm_Namhoc)
        {
            // Passes Namhocid, Tennamhoc, Ghichu and Ischangeable by name to sp_Dm_Namhoc_Ins. How
            // a repeated Namhocid is handled is up to that procedure.
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Namhoc_Ins", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // No size is set on these string parameters, so ADO.NET sizes each one from
                    // its value. A null property leaves the parameter's Value null, and ADO.NET
                    // then treats that parameter as not supplied.
                    cmd.Parameters.Add("@Namhocid", SqlDbType.VarChar).Value = objDm_Namhoc.Namhocid;
                    cmd.Parameters.Add("@Tennamhoc", SqlDbType.NVarChar).Value = objDm_Namhoc.Tennamhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Namhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Namhoc.Ischangeable;
                    // Opening only after the parameters are ready keeps the connection open just
                    // for the one call. Disposal by using closes it on both success and failure.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // The replacement Exception keeps the message, but its inner exception is the
                // SqlException's InnerException, so the SqlException type and its error number do
                // not reach the caller.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Updates the specified obj dm_ namhoc.
        /// </summary>
        /// <param name="objDm_Namhoc">The obj dm_ namhoc.</param>
        public void Update(Dm_Namhoc objDm_Namhoc)
        {
            // Same parameter set as Create, sent to sp_Dm_Namhoc_Upd. The affected-row count is
            // discarded, so updating an unknown ID raises no error here.
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Namhoc_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@Namhocid", SqlDbType.VarChar).Value = objDm_Namhoc.Namhocid;
                    cmd.Parameters.Add("@Tennamhoc", SqlDbType.NVarChar).Value = objDm_Namhoc.Tennamhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Namhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Namhoc.Ischangeable;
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
        /// Creates the and update dm_ namhoc.
        /// </summary>
        /// <param name="objDm_Namhoc">objDm_Namhoc</param>
        public void Create_Update(Dm_Namhoc objDm_Namhoc, string IsAddEdit)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Namhoc_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Char with size 1 sends only the first character of IsAddEdit. Which
                    // character selects insert or update is defined inside sp_Dm_Namhoc_InsUpd,
                    // not checked here.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Namhocid", SqlDbType.VarChar).Value = objDm_Namhoc.Namhocid;
                    cmd.Parameters.Add("@Tennamhoc", SqlDbType.NVarChar).Value = objDm_Namhoc.Tennamhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Namhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Namhoc.Ischangeable;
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
        /// Gets the only one entity from reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public Dm_Namhoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Columns are read by name, so the procedures feeding this reader must return
            // Namhocid, Tennamhoc, Ghichu and Ischangeable, or the indexer throws
            // IndexOutOfRangeException.
            Dm_Namhoc objDm_Namhoc = new Dm_Namhoc();
            try
            {
                // A NULL column is turned into an empty string by DBNull.ToString(), so NULL and
                // "" look the same to callers.
                objDm_Namhoc.Namhocid = reader["Namhocid"].ToString();
                objDm_Namhoc.Tennamhoc = reader["Tennamhoc"].ToString();
                objDm_Namhoc.Ghichu = reader["Ghichu"].ToString();
                // A NULL Ischangeable makes Convert.ToBoolean throw InvalidCastException, which is
                // not a SqlException and passes through the handler below.
                objDm_Namhoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Namhoc;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }

        /// <summary>
        /// Deletes the specified obj dm_ namhoc.
        /// </summary>
        /// <param name="objDm_Namhoc">The obj dm_ namhoc.</param>
        public void Delete(Dm_Namhoc objDm_Namhoc)
        {
            // Uses only Namhocid from the entity and ignores its other properties.
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Namhoc_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Namhocid", SqlDbType.VarChar).Value = objDm_Namhoc.Namhocid;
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
        /// Deletes the specified STR I d_ entity.
        /// </summary>
        /// <param name="strIDEntity">The STR I d_ entity.</param>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Namhoc_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Namhocid", SqlDbType.VarChar).Value = strIDEntity;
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
        /// Selects all entity.
        /// </summary>
        /// <param name="strFilterExp">The STR filter exp.</param>
        public List<Dm_Namhoc> SelectAllEntity(string strFilterExp)
        {
            // Created up front so that a result with no rows returns an empty list.
            List<Dm_Namhoc> lstAllEntities = new List<Dm_Namhoc>();

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Namhoc_Select", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter string is handed to sp_Dm_Namhoc_Select as @filter without
                    // change. Its syntax and the meaning of a null or empty value belong to that
                    // procedure.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // The reader closes the connection as soon as it is disposed, because
                    // CloseConnection was requested.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        // One entity is added per row, in the order the procedure returns them.
                        // Two rows yield a two-item list.
                        while (reader.Read())
                            lstAllEntities.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }

                return lstAllEntities;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Selects the only one entity by ID.
        /// </summary>
        /// <param name="strIDEntity">The STR I d_ entity.</param>
        public Dm_Namhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            // A blank Dm_Namhoc is returned when no row matches, never null, so "not found" shows
            // up as empty fields.
            Dm_Namhoc objOnlyEntity = new Dm_Namhoc();

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Namhoc_GetEntityByID", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@namhocid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // SingleRow asks the provider for one row only, and just the first row is
                    // read, so additional matches are dropped.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objOnlyEntity = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objOnlyEntity;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Ches the ID exits in DB.
        /// </summary>
        /// <param name="strID">The STR I d.</param>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    String cmdText = "Select NamHocID from Dm_Namhoc Where (NamHocID=@NamHocID)";
                    SqlCommand cmd = new SqlCommand(cmdText, conn);
                    cmd.CommandType = CommandType.Text;
                    // The null-coalescing turns a null ID into "", so the query runs normally and
                    // usually returns 0.
                    cmd.Parameters.Add("@NamHocID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter sa = new SqlDataAdapter();
                    sa.SelectCommand = cmd;
                    conn.Open();
                    // Because the connection is already open, Fill uses it and leaves it open
                    // until the using block disposes it.
                    sa.Fill(dt);
                    // The result is the count of rows with that ID, for example 0 for an unused ID
                    // and 1 for one existing row.
                    if (dt != null && dt.Rows.Count > 0)
                        return dt.Rows.Count;
                    else
                        return 0;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Loads the items into list.
        /// </summary>
        /// <param name="strFilterExp">The STR filter exp.</param>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    // Returns the DataTable from sp_Dm_Namhoc_Load as filled, without converting
                    // rows to Dm_Namhoc objects, so the columns depend on that procedure.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Namhoc_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter sa = new SqlDataAdapter();
                    sa.SelectCommand = cmd;
                    conn.Open();
                    sa.Fill(dt);
                    return dt;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
     }

}
