/*
 * Maps the Dm_Tinh table to Dm_Tinh entities with five string fields: Tinhid, Tentinh, Tentinh_Vt,
 * Vungdialyid and Vungkt. Stored procedures insert, update, insert-or-update by a one-character
 * flag, delete, list by filter, fetch by id and load a DataTable. One inline query counts rows for
 * a given TinhID. Each method works on its own SqlConnection from the inherited ConnectionString,
 * opened and disposed within that call, so no state is shared between calls and no order is
 * required. Entity-returning reads share GetOnlyOneEntityFromReader for row mapping, and
 * SqlExceptions are rethrown as plain Exceptions.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GalnoTix.Entity;
using System.Data;
using System.Collections.Generic;
using Common;
namespace GalnoTix.DAL
{
    /// <summary>
    /// Class Data Access Object, DB table Dm_Tinh
    /// </summary>
    public class Dm_TinhDAO : BaseDAO
    {
        #region Constructors
        /// <summary>
        /// Init base class with connection string
        /// </summary>
        public Dm_TinhDAO()
            : base()
        {
        }

        /// <summary>
        /// Forwards an explicit connection string to BaseDAO, used instead of whatever the
        /// parameterless base constructor provides.
        /// </summary>
        public Dm_TinhDAO(string strConnect)
            : base(strConnect)
        {
        }
        #endregion //End Constructors

        #region "Execute command function in the database"
        /// <summary>
        /// Create: AddNew record
        /// </summary>
        /// <param name="objDm_Tinh">
        /// Contain Data input
        /// </param>
        /// <returns>
        /// </returns>
        public void Create(Dm_Tinh objDm_Tinh)
        {
            // Only SqlException is caught and rewrapped. Other failures, such as a
            // NullReferenceException from a null objDm_Tinh, propagate unchanged.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinh_Ins", cnn);
                    // As a stored procedure call, parameters are bound by name, so all five names
                    // must match those declared in sp_Dm_Tinh_Ins.
                    cmd.CommandType = CommandType.StoredProcedure;
                    // VarChar and NVarChar are added without sizes, so each size follows the
                    // length of the value being sent.
                    cmd.Parameters.Add("@Tinhid", SqlDbType.VarChar).Value = objDm_Tinh.Tinhid;
                    cmd.Parameters.Add("@Tentinh", SqlDbType.NVarChar).Value = objDm_Tinh.Tentinh;
                    cmd.Parameters.Add("@Tentinh_Vt", SqlDbType.NVarChar).Value = objDm_Tinh.Tentinh_Vt;
                    cmd.Parameters.Add("@Vungdialyid", SqlDbType.VarChar).Value = objDm_Tinh.Vungdialyid;
                    cmd.Parameters.Add("@Vungkt", SqlDbType.VarChar).Value = objDm_Tinh.Vungkt;
                    // The connection opens after the parameters are in place, and the using block
                    // closes it even when the insert fails.
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // The message survives, but the inner exception is the SqlException's own
                // InnerException. The SqlException itself, with its error number, does not reach
                // the caller.
                throw new Exception(ex.Message, ex.InnerException);
            }

        }//End Create

        /// <summary>
        /// Update: Update object - record
        /// </summary>
        /// <param name="objDm_Tinh">
        /// Contain Data input
        /// </param>
        /// <returns>
        /// </returns>
        public void Update(Dm_Tinh objDm_Tinh)
        {
            // Sends the same five fields as Create. sp_Dm_Tinh_Upd selects the row by @Tinhid, and
            // no affected-row count is examined, so an unknown id goes unnoticed unless the
            // procedure signals it.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinh_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Tinhid", SqlDbType.VarChar).Value = objDm_Tinh.Tinhid;
                    cmd.Parameters.Add("@Tentinh", SqlDbType.NVarChar).Value = objDm_Tinh.Tentinh;
                    cmd.Parameters.Add("@Tentinh_Vt", SqlDbType.NVarChar).Value = objDm_Tinh.Tentinh_Vt;
                    cmd.Parameters.Add("@Vungdialyid", SqlDbType.VarChar).Value = objDm_Tinh.Vungdialyid;
                    cmd.Parameters.Add("@Vungkt", SqlDbType.VarChar).Value = objDm_Tinh.Vungkt;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End Update


        /// <summary>
        /// Create_Update: aADD New or Update - record
        /// </summary>
        /// <param name="objDm_Tinh">
        /// Contain Data input
        /// </param>
        /// <returns>
        /// </returns>
        public void Create_Update(Dm_Tinh objDm_Tinh, string IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinh_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Size 1 on a Char parameter means only the first character of IsAddEdit is
                    // sent; "Edit" becomes "E". The five fields follow in the same order as
                    // Create.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Tinhid", SqlDbType.VarChar).Value = objDm_Tinh.Tinhid;
                    cmd.Parameters.Add("@Tentinh", SqlDbType.NVarChar).Value = objDm_Tinh.Tentinh;
                    cmd.Parameters.Add("@Tentinh_Vt", SqlDbType.NVarChar).Value = objDm_Tinh.Tentinh_Vt;
                    cmd.Parameters.Add("@Vungdialyid", SqlDbType.VarChar).Value = objDm_Tinh.Vungdialyid;
                    cmd.Parameters.Add("@Vungkt", SqlDbType.VarChar).Value = objDm_Tinh.Vungkt;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End Create_Update

        /// <summary>
        /// Get one object based on one row database
        /// </summary>
        /// <param name="reader">
        /// datareader</param>
        /// <returns>
        /// Dm_Tinh
        /// </returns>
        public Dm_Tinh GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Builds the entity from the reader's current row, which the caller must have reached
            // with a Read() that returned true.
            Dm_Tinh objDm_Tinh = new Dm_Tinh();
            try
            {
                // Each column is fetched by name, so a missing column throws
                // IndexOutOfRangeException. All five fields use ToString(), so a NULL in any of
                // them becomes an empty string rather than an error.
                objDm_Tinh.Tinhid = reader["Tinhid"].ToString();
                objDm_Tinh.Tentinh = reader["Tentinh"].ToString();
                objDm_Tinh.Tentinh_Vt = reader["Tentinh_Vt"].ToString();
                objDm_Tinh.Vungdialyid = reader["Vungdialyid"].ToString();
                objDm_Tinh.Vungkt = reader["Vungkt"].ToString();
                return objDm_Tinh;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End GetOnlyOneEntityFromReader

        /// <summary>
        /// Delete a object from DB
        /// </summary>
        /// <param name="objDm_Tinh">
        /// The object need to delete
        /// </param>
        /// <returns>
        /// </returns>
        public void Delete(Dm_Tinh objDm_Tinh)
        {
            // Deletes by the object's Tinhid alone; the name and region fields are not sent.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinh_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Tinhid", SqlDbType.VarChar).Value = objDm_Tinh.Tinhid;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End Delete

        /// <summary>
        /// Delete: Delete record
        /// </summary>
        /// <param name="strIDEntity">
        /// Str ID Delete
        /// </param>
        /// <returns>
        /// Nothing
        /// </returns>
        public void Delete(string strIDEntity)
        {
            // Same sp_Dm_Tinh_Del call as the object overload, for callers that only have the id.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinh_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Tinhid", SqlDbType.VarChar).Value = strIDEntity;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End Delete

        /// <summary>
        /// Get all record in database
        /// </summary>
        /// <param name="strFilterExp">
        /// Filter condition
        /// </param>
        /// <returns>
        /// List [Dm_Tinh] entity
        /// </returns>
        public List<Dm_Tinh> SelectAllEntity(string strFilterExp)
        {
            // The list is made before querying, so zero rows produce an empty list, not null.
            List<Dm_Tinh> lstHumanObj = new List<Dm_Tinh>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinh_Select", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter text is passed to sp_Dm_Tinh_Select without change; that
                    // procedure alone decides how it limits the rows.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    cnn.Open();
                    // CloseConnection ties the connection's closing to the reader's disposal,
                    // which happens before the outer using ends.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            lstHumanObj.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
                return lstHumanObj;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End SelectAllEntity

        /// <summary>
        /// Get One specific record based on one specific value
        /// </summary>
        /// <param name="strIDEntity">
        /// specific const in DB
        /// </param>
        /// <returns>
        /// output Dm_Tinh Entity 
        /// </returns>
        public Dm_Tinh SelectOnlyOneEntityByID(string strIDEntity)
        {
            // When the id is not found this default entity is returned, so the method never
            // returns null and callers must test its fields, such as an empty Tinhid.
            Dm_Tinh objDm_Tinh = new Dm_Tinh();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinh_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The id is sent as VarChar, the same type used for @Tinhid by the write and
                    // delete methods.
                    cmd.Parameters.Add("@tinhid", SqlDbType.VarChar).Value = strIDEntity;
                    cnn.Open();
                    // SingleRow limits reading to the first row the procedure returns; any others
                    // are skipped.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Tinh = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Tinh;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End SelectOnlyOneEntityByID

        /// <summary>
        /// Check Exits ID in Table
        /// </summary>
        /// <param name="strID">
        /// specific ID in DB
        /// </param>
        /// <returns>
        /// Output is 0 or the number of matching rows
        /// </returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    // Parameterised text query rather than a procedure, yielding one row per
                    // stored TinhID equal to the parameter.
                    SqlCommand cmd = new SqlCommand("Select TinhID from Dm_Tinh Where (TinhID=@TinhID)", cnn);
                    cmd.CommandType = CommandType.Text;
                    // The null-coalescing cast turns a null strID into an empty string, so the
                    // parameter is never left without a value.
                    cmd.Parameters.Add("@TinhID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;
                    DataTable tbl = new DataTable("LOADDATA");
                    SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                    sqlAdapter.SelectCommand = cmd;
                    cnn.Open();
                    // The connection was opened before Fill, so Fill does not close it; disposal
                    // at the end of the using block does.
                    sqlAdapter.Fill(tbl);
                    // Yields the match count: 0 if the id is absent, 1 for a single row, and more
                    // only if ids repeat in the table.
                    return (tbl == null || tbl.Rows.Count == 0 ? 0 : tbl.Rows.Count);
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End CheckIDExitsInDB

        /// <summary>
        /// Get all record in database
        /// </summary>
        /// <param name="strFilterExp">
        /// Filter condition
        /// </param>
        /// <returns>
        /// DataTable of [Dm_Tinh] records
        /// </returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {

            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinh_Load", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The same filter string reaches sp_Dm_Tinh_Load. Unlike SelectAllEntity, the
                    // rows stay in whatever columns the procedure returns.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable tbl = new DataTable("LOADDATA");
                    SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                    sqlAdapter.SelectCommand = cmd;
                    cnn.Open();
                    sqlAdapter.Fill(tbl);
                    // The DataTable is disconnected in-memory data, valid after the connection is
                    // disposed on leaving the using block.
                    return tbl;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        } //End Load_Items_Into_List
        #endregion //End Execute command function in the database
    }//End Class
}
