/*
 * Stores and fetches Dm_Nangkhieu records in SQL Server through the sp_Dm_Nangkhieu_* stored
 * procedures and one inline SELECT. Each method that reaches the database builds, opens and
 * disposes its own SqlConnection from the ConnectionString inherited from BaseDAO. No state
 * carries from one call to the next. Insert, update, combined insert/update and delete pass entity
 * values as typed parameters to ExecuteNonQuery. Queries map reader rows through
 * GetOnlyOneEntityFromReader, count matching IDs, or return a filled DataTable. A SqlException
 * caught in these methods is rethrown as a plain Exception with the same message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GalnoTix.Entity;
using Common;
namespace GalnoTix.DAL
{
    /// <summary>
    /// Adds no fields of its own; connection details come from BaseDAO.
    /// </summary>
    public class Dm_NangkhieuDAO : BaseDAO
    {
        #region Construction
        public Dm_NangkhieuDAO()
        {
        }
        /// <summary>
        /// Forwards strConnect to the BaseDAO constructor.
        /// </summary>
        public Dm_NangkhieuDAO(string strConnect): base(strConnect)
        {

        }
        #endregion

        #region Methors
        /// <summary>
        /// Creates the specified obj dm_ Nangkhieu.
        /// </summary>
        /// <param name="objDm_Nangkhieu">The obj dm_ Nangkhieu.</param>
        public void Create(Dm_Nangkhieu objDm_Nangkhieu)
        {
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    // Parameters of a StoredProcedure command are matched by name, so the four
                    // names below must equal the procedure's parameter names.
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Nangkhieu_Ins", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // With no size given, SqlClient takes the parameter size from the length of
                    // the value.
                    queryCreStmt.Parameters.Add("@Nangkhieuid", SqlDbType.VarChar).Value = objDm_Nangkhieu.Nangkhieuid;
                    queryCreStmt.Parameters.Add("@Tennangkhieu", SqlDbType.NVarChar).Value = objDm_Nangkhieu.Tennangkhieu;
                    queryCreStmt.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nangkhieu.Ghichu;
                    // The bool is sent as a bit, 1 for true and 0 for false.
                    queryCreStmt.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nangkhieu.Ischangeable;
                    // The connection is opened only after all parameters are bound, and the using
                    // block closes it whether or not the command succeeds.
                    openCon.Open();
                    queryCreStmt.ExecuteNonQuery();

                }
            }
            catch (SqlException e)
            {
                // Callers get a plain Exception carrying the SqlException's message and the
                // SqlException's inner exception, so handlers above this class must catch
                // Exception rather than SqlException.
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Updates the specified obj dm_ Nangkhieu.
        /// </summary>
        /// <param name="objDm_Nangkhieu">The obj dm_ Nangkhieu.</param>
        public void Update(Dm_Nangkhieu objDm_Nangkhieu)
        {
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    // The same four fields as Create are sent to the update procedure, the ID
                    // together with the new values.
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Nangkhieu_Upd", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    queryCreStmt.Parameters.Add("@Nangkhieuid", SqlDbType.VarChar).Value = objDm_Nangkhieu.Nangkhieuid;
                    queryCreStmt.Parameters.Add("@Tennangkhieu", SqlDbType.NVarChar).Value = objDm_Nangkhieu.Tennangkhieu;
                    queryCreStmt.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nangkhieu.Ghichu;
                    queryCreStmt.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nangkhieu.Ischangeable;
                    openCon.Open();
                    queryCreStmt.ExecuteNonQuery();

                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Creates the_ update.
        /// </summary>
        /// <param name="objDm_Nangkhieu">The obj dm_ Nangkhieu.</param>
        /// <param name="IsAddEdit">The is add edit.</param>
        public void Create_Update(Dm_Nangkhieu objDm_Nangkhieu, String IsAddEdit)
        {
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Nangkhieu_InsUpd", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // Char of size 1 means only the first character of IsAddEdit is sent;
                    // sp_Dm_Nangkhieu_InsUpd interprets the flag.
                    queryCreStmt.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                    queryCreStmt.Parameters.Add("@Nangkhieuid", SqlDbType.VarChar).Value = objDm_Nangkhieu.Nangkhieuid;
                    queryCreStmt.Parameters.Add("@Tennangkhieu", SqlDbType.NVarChar).Value = objDm_Nangkhieu.Tennangkhieu;
                    queryCreStmt.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nangkhieu.Ghichu;
                    queryCreStmt.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nangkhieu.Ischangeable;
                    openCon.Open();
                    queryCreStmt.ExecuteNonQuery();

                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Gets only one entity from reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public Dm_Nangkhieu GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Does not call Read; callers must first advance the reader to a row, as
            // SelectAllEntity and SelectOnlyOneEntityByID do.
            Dm_Nangkhieu objDm_Nangkhieu = new Dm_Nangkhieu();
            // Columns are read by name, so the result set must include all four names used below;
            // their order does not matter.
            try
            {
                // ToString returns an empty string for DBNull, so NULL text columns become "" on
                // the entity.
                objDm_Nangkhieu.Nangkhieuid = reader["Nangkhieuid"].ToString(); 
                objDm_Nangkhieu.Tennangkhieu = reader["Tennangkhieu"].ToString();
                objDm_Nangkhieu.Ghichu = reader["Ghichu"].ToString();
                // If this column is NULL, Convert.ToBoolean throws InvalidCastException, which the
                // catch below, limited to SqlException, lets through.
                objDm_Nangkhieu.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Nangkhieu;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Deletes the specified obj dm_ Nangkhieu.
        /// </summary>
        /// <param name="objDm_Nangkhieu">The obj dm_ Nangkhieu.</param>
        public void Delete(Dm_Nangkhieu objDm_Nangkhieu)
        {
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Nangkhieu_Del", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // Only the ID is read from the entity; the other properties play no part in
                    // the delete.
                    queryCreStmt.Parameters.Add("@Nangkhieuid", SqlDbType.VarChar).Value = objDm_Nangkhieu.Nangkhieuid;
                    openCon.Open();
                    queryCreStmt.ExecuteNonQuery();

                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Deletes the specified STR ID entity.
        /// </summary>
        /// <param name="strIDEntity">The STR ID entity.</param>
        public void Delete(String strIDEntity)
        {
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Nangkhieu_Del", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // Calls the same procedure as the entity overload, taking the ID directly.
                    queryCreStmt.Parameters.Add("@Nangkhieuid", SqlDbType.VarChar).Value = strIDEntity;
                    openCon.Open();
                    queryCreStmt.ExecuteNonQuery();

                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Selects all entity.
        /// </summary>
        /// <param name="strFilterExp">The STR filter exp.</param>
        public List<Dm_Nangkhieu> SelectAllEntity(String strFilterExp)
        {
            // Because the list exists before the query, zero rows yield an empty list rather than
            // null.
            List<Dm_Nangkhieu> objList = new List<Dm_Nangkhieu>();
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Nangkhieu_Select", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // Passed to the procedure as-is; what counts as a valid filter is decided
                    // inside sp_Dm_Nangkhieu_Select.
                    queryCreStmt.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    openCon.Open();
                    // CloseConnection makes disposing the reader close the connection; the
                    // enclosing using also closes it.
                    using (IDataReader reader = queryCreStmt.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Each row is mapped to a new entity and appended in result order.
                            objList.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return objList;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Selects the only one entity by ID.
        /// </summary>
        /// <param name="strIDEntity">The STR ID entity.</param>
        public Dm_Nangkhieu SelectOnlyOneEntityByID(String strIDEntity)
        {
            // If no row matches, this default-constructed entity is returned, never null; check
            // its fields or call CheckIDExitsInDB to tell a miss from a hit.
            Dm_Nangkhieu objDm_Nangkhieu = new Dm_Nangkhieu();
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Nangkhieu_GetEntityByID", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    queryCreStmt.Parameters.Add("@nangkhieuid", SqlDbType.NVarChar).Value = strIDEntity;
                    openCon.Open();
                    // SingleRow requests one row, and at most the first row is mapped.
                    using (IDataReader myreader = queryCreStmt.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (myreader.Read())
                            objDm_Nangkhieu = GetOnlyOneEntityFromReader(myreader);
                    }
                }
                return objDm_Nangkhieu;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
       
        /// <summary>
        /// Checks the ID exits in DB.
        /// </summary>
        /// <param name="strID">The STR ID.</param>
         public int CheckIDExitsInDB(string strID)
         {
             DataTable dt;
             int totalrow;
             try 
             {      
                 using (SqlConnection con = new SqlConnection(this.ConnectionString))
                 {
                     // The ID travels as the @NangKhieuID parameter and is never spliced into the
                     // SQL string.
                     SqlCommand selectCmd = new SqlCommand("Select NangKhieuID from Dm_Nangkhieu Where (NangKhieuID=@NangKhieuID)", con);
                     selectCmd.CommandType = System.Data.CommandType.Text;
                     // A null strID is bound as an empty string, so the query runs and matches
                     // only rows with an empty ID.
                     selectCmd.Parameters.Add("@NangKhieuID", SqlDbType.VarChar).Value = (object)strID ?? String.Empty;
                     dt = new DataTable("LOADDATA");
                     SqlDataAdapter da = new SqlDataAdapter();
                     da.SelectCommand = selectCmd;
                     con.Open();             
                     da.Fill(dt);               
                     // Example: an ID present once gives one row and returns 1; an absent ID gives
                     // zero rows and the else branch returns 0.
                     if (dt != null && dt.Rows.Count != 0)
                     {
                         totalrow = dt.Rows.Count;
                     }
                     else 
                     {
                         totalrow = 0;
                     }
                     return totalrow;
                 }
             }
             catch (SqlException e)
             {
                 throw new Exception(e.Message, e.InnerException);
             }
         }

        /// <summary>
        /// Loads the items into list.
        /// </summary>
        /// <param name="strFilterExp">The STR filter exp.</param>
         public DataTable Load_Items_Into_List(String strFilterExp)
         {
             try
             {
                 using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                 {
                     SqlCommand LoadDataCmd = new SqlCommand("sp_Dm_Nangkhieu_Load", openCon);
                     LoadDataCmd.CommandType = System.Data.CommandType.StoredProcedure;
                     LoadDataCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                     // Holds whatever columns sp_Dm_Nangkhieu_Load returns, without mapping them
                     // to entities.
                     DataTable dt = new DataTable("LOADDATA");
                     SqlDataAdapter da = new SqlDataAdapter();
                     da.SelectCommand = LoadDataCmd;
                     openCon.Open();
                     da.Fill(dt);
                     // The filled DataTable lives in memory, so it remains readable after the
                     // connection is disposed on leaving the using block.
                     return dt;
                 }
             }
             catch (SqlException e)
             {
                 throw new Exception(e.Message, e.InnerException);
             }
         }

        #endregion
    }
}
