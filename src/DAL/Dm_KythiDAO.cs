/*
 * Moves Dm_Kythi rows between SQL Server and Dm_Kythi entity objects. It calls stored procedures
 * to insert, update, insert-or-update, delete, list by filter, fetch by id and load a DataTable,
 * and runs one inline query that counts rows with a given id. Each method opens and disposes its
 * own SqlConnection from the ConnectionString inherited from BaseDAO. No connection or transaction
 * is shared between calls, and no call depends on another having run first. Both SelectAllEntity
 * and SelectOnlyOneEntityByID build entities from reader rows through GetOnlyOneEntityFromReader.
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
    /// Class Data Access Object, DB table Dm_Kythi
    /// </summary>
    public class Dm_KythiDAO : BaseDAO
    {
        #region Constructors
        /// <summary>
        /// Init base class with connection string
        /// </summary>
        public Dm_KythiDAO()
            : base()
        {
        }

        /// <summary>
        /// Hands the given connection string to BaseDAO, to be used in place of whatever the
        /// parameterless BaseDAO constructor sets up.
        /// </summary>
        public Dm_KythiDAO(string strConnect)
            : base(strConnect)
        {
        }
        #endregion //End Constructors

        #region "Execute command function in the database"
        /// <summary>
        /// Create: AddNew record
        /// </summary>
        /// <param name="objDm_Kythi">
        /// Contain Data input
        /// </param>
        /// <returns>
        /// </returns>
        public void Create(Dm_Kythi objDm_Kythi)
        {
            // Only SqlException is translated. Other errors, such as a NullReferenceException from
            // a null objDm_Kythi, leave the method unchanged.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kythi_Ins", cnn);
                    // With StoredProcedure the command text is the procedure name, and the
                    // parameters below are bound by name, so each name must match a parameter
                    // declared by sp_Dm_Kythi_Ins.
                    cmd.CommandType = CommandType.StoredProcedure;
                    // VarChar is added without a size, so the parameter size is inferred from the
                    // length of the value.
                    cmd.Parameters.Add("@Kythiid", SqlDbType.VarChar).Value = objDm_Kythi.Kythiid;
                    cmd.Parameters.Add("@Tenkythi", SqlDbType.NVarChar).Value = objDm_Kythi.Tenkythi;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Kythi.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Kythi.Ischangeable;
                    // The connection is opened only after every parameter is set. Leaving the
                    // using block closes it even if ExecuteNonQuery throws.
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // The new Exception keeps the SQL error text but takes the SqlException's
                // InnerException rather than the SqlException itself. Callers therefore see
                // System.Exception and cannot read the error Number or Errors collection.
                throw new Exception(ex.Message, ex.InnerException);
            }

        }//End Create

        /// <summary>
        /// Update: Update object - record
        /// </summary>
        /// <param name="objDm_Kythi">
        /// Contain Data input
        /// </param>
        /// <returns>
        /// </returns>
        public void Update(Dm_Kythi objDm_Kythi)
        {
            // Sends the same four fields as Create. sp_Dm_Kythi_Upd picks the row from @Kythiid,
            // and no affected-row count comes back, so an unknown id raises nothing here unless
            // the procedure does.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kythi_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Kythiid", SqlDbType.VarChar).Value = objDm_Kythi.Kythiid;
                    cmd.Parameters.Add("@Tenkythi", SqlDbType.NVarChar).Value = objDm_Kythi.Tenkythi;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Kythi.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Kythi.Ischangeable;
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
        /// <param name="objDm_Kythi">
        /// Contain Data input
        /// </param>
        /// <returns>
        /// </returns>
        public void Create_Update(Dm_Kythi objDm_Kythi, string IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kythi_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // @flag is Char with size 1, so only the first character of IsAddEdit is sent;
                    // for example "Edit" goes as "E". It travels alongside the same four fields
                    // that Create sends.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Kythiid", SqlDbType.VarChar).Value = objDm_Kythi.Kythiid;
                    cmd.Parameters.Add("@Tenkythi", SqlDbType.NVarChar).Value = objDm_Kythi.Tenkythi;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Kythi.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Kythi.Ischangeable;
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
        /// Dm_Kythi
        /// </returns>
        public Dm_Kythi GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Fills the entity from the reader's current row, so the caller must already have
            // called Read() and got true.
            Dm_Kythi objDm_Kythi = new Dm_Kythi();
            try
            {
                // Columns are found by name, so a result set missing one throws
                // IndexOutOfRangeException. A NULL value becomes an empty string because
                // DBNull.ToString() returns String.Empty.
                objDm_Kythi.Kythiid = reader["Kythiid"].ToString();
                objDm_Kythi.Tenkythi = reader["Tenkythi"].ToString();
                objDm_Kythi.Ghichu = reader["Ghichu"].ToString();
                // A bit column arrives as bool and converts directly. A NULL Ischangeable throws
                // InvalidCastException, which the SqlException catch below does not handle.
                objDm_Kythi.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Kythi;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End GetOnlyOneEntityFromReader

        /// <summary>
        /// Delete a object from DB
        /// </summary>
        /// <param name="objDm_Kythi">
        /// The object need to delete
        /// </param>
        /// <returns>
        /// </returns>
        public void Delete(Dm_Kythi objDm_Kythi)
        {
            // Only Kythiid is read from the object; the other fields take no part in the delete.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kythi_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Kythiid", SqlDbType.VarChar).Value = objDm_Kythi.Kythiid;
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
            // Uses the same procedure and parameter as the object overload, for callers that hold
            // only the id.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kythi_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Kythiid", SqlDbType.VarChar).Value = strIDEntity;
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
        /// List [Dm_Kythi] entity
        /// </returns>
        public List<Dm_Kythi> SelectAllEntity(string strFilterExp)
        {
            // The list exists before the query runs, so a result with no rows returns an empty
            // list, not null.
            List<Dm_Kythi> lstHumanObj = new List<Dm_Kythi>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kythi_Select", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter string goes to sp_Dm_Kythi_Select unchanged; how it restricts
                    // rows is up to that procedure.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    cnn.Open();
                    // CloseConnection closes the connection when the reader is disposed, before
                    // the outer using disposes it again.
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
        /// output Dm_Kythi Entity 
        /// </returns>
        public Dm_Kythi SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Starts from a new default entity. When no row matches, this empty object is returned
            // instead of null, so callers must inspect its fields to detect a miss.
            Dm_Kythi objDm_Kythi = new Dm_Kythi();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kythi_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Here the id is sent as NVarChar, while the other methods send it as VarChar.
                    cmd.Parameters.Add("@kythiid", SqlDbType.NVarChar).Value = strIDEntity;
                    cnn.Open();
                    // SingleRow tells the provider only one row is wanted; any later rows from the
                    // procedure are not read.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Kythi = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Kythi;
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
                    // A parameterised text query instead of a stored procedure, returning one row
                    // per stored KyThiID equal to the parameter.
                    SqlCommand cmd = new SqlCommand("Select KyThiID from Dm_Kythi Where (KyThiID=@KyThiID)", cnn);
                    cmd.CommandType = CommandType.Text;
                    // A null strID is sent as an empty string rather than leaving the parameter
                    // without a value.
                    cmd.Parameters.Add("@KyThiID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;
                    DataTable tbl = new DataTable("LOADDATA");
                    SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                    sqlAdapter.SelectCommand = cmd;
                    cnn.Open();
                    // Fill leaves the connection open because it was opened before the call; the
                    // using block closes it.
                    sqlAdapter.Fill(tbl);
                    // Returns the row count: 0 when the id is absent, 1 when one row holds it, and
                    // more only if the table contains duplicate ids.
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
        /// DataTable of [Dm_Kythi] records
        /// </returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {

            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kythi_Load", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Passes the filter through as SelectAllEntity does, but to sp_Dm_Kythi_Load.
                    // The returned columns are kept as they are instead of being mapped to
                    // entities.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable tbl = new DataTable("LOADDATA");
                    SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                    sqlAdapter.SelectCommand = cmd;
                    cnn.Open();
                    sqlAdapter.Fill(tbl);
                    // The DataTable is held in memory, so it remains usable after the connection
                    // closes on leaving the using block.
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
