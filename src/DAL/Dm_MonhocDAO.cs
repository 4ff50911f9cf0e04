/*
 * Reads and writes the Dm_Monhoc table as Dm_Monhoc entity objects. Stored procedures handle
 * insert, update, flagged insert-or-update, delete, filtered listing, lookup by id and a DataTable
 * load, and an inline query counts rows with a given MonHocID. Every method creates, opens and
 * disposes its own SqlConnection from the ConnectionString inherited from BaseDAO, so calls share
 * no connection or transaction state and need no set order. SelectAllEntity and
 * SelectOnlyOneEntityByID turn rows into entities through GetOnlyOneEntityFromReader. A
 * SqlException from any call reaches the caller as a plain Exception with the same message.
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
    /// Class Data Access Object, DB table Dm_Monhoc
    /// </summary>
    public class Dm_MonhocDAO : BaseDAO
    {
        #region Constructors
        /// <summary>
        /// Init base class with connection string
        /// </summary>
        public Dm_MonhocDAO()
            : base()
        {
        }

        /// <summary>
        /// Lets the caller supply the connection string that BaseDAO exposes as ConnectionString,
        /// instead of relying on the parameterless BaseDAO constructor.
        /// </summary>
        public Dm_MonhocDAO(string strConnect)
            : base(strConnect)
        {
        }
        #endregion //End Constructors

        #region "Execute command function in the database"
        /// <summary>
        /// Create: AddNew record
        /// </summary>
        /// <param name="objDm_Monhoc">
        /// Contain Data input
        /// </param>
        /// <returns>
        /// </returns>
        public void Create(Dm_Monhoc objDm_Monhoc)
        {
            // The catch handles SqlException only. A null objDm_Monhoc, for instance, raises
            // NullReferenceException, which passes straight out.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhoc_Ins", cnn);
                    // StoredProcedure makes the command text a procedure name, and parameters are
                    // matched by name, so each one added must exist in sp_Dm_Monhoc_Ins.
                    cmd.CommandType = CommandType.StoredProcedure;
                    // No size is given for VarChar, so the provider takes it from the length of
                    // the value.
                    cmd.Parameters.Add("@Monhocid", SqlDbType.VarChar).Value = objDm_Monhoc.Monhocid;
                    cmd.Parameters.Add("@Tenmonhoc", SqlDbType.NVarChar).Value = objDm_Monhoc.Tenmonhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Monhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monhoc.Ischangeable;
                    // Opening comes after all parameters are bound. The using block closes the
                    // connection whether or not ExecuteNonQuery succeeds.
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // The rethrown Exception keeps the message but receives the SqlException's
                // InnerException, not the SqlException. Code above this layer cannot catch
                // SqlException or read its error number.
                throw new Exception(ex.Message, ex.InnerException);
            }

        }//End Create

        /// <summary>
        /// Update: Update object - record
        /// </summary>
        /// <param name="objDm_Monhoc">
        /// Contain Data input
        /// </param>
        /// <returns>
        /// </returns>
        public void Update(Dm_Monhoc objDm_Monhoc)
        {
            // Uses the same field list as Create. sp_Dm_Monhoc_Upd finds the row by @Monhocid, and
            // the row count is not checked, so a missing id is silent unless the procedure raises
            // an error.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhoc_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Monhocid", SqlDbType.VarChar).Value = objDm_Monhoc.Monhocid;
                    cmd.Parameters.Add("@Tenmonhoc", SqlDbType.NVarChar).Value = objDm_Monhoc.Tenmonhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Monhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monhoc.Ischangeable;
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
        /// <param name="objDm_Monhoc">
        /// Contain Data input
        /// </param>
        /// <returns>
        /// </returns>
        public void Create_Update(Dm_Monhoc objDm_Monhoc, string IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhoc_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Declared as Char of size 1, so only the first character of IsAddEdit reaches
                    // the procedure; for example "Add" is sent as "A".
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Monhocid", SqlDbType.VarChar).Value = objDm_Monhoc.Monhocid;
                    cmd.Parameters.Add("@Tenmonhoc", SqlDbType.NVarChar).Value = objDm_Monhoc.Tenmonhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Monhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monhoc.Ischangeable;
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
        /// Dm_Monhoc
        /// </returns>
        public Dm_Monhoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Copies the reader's current row into a new entity. The reader must already be
            // positioned on a row by a successful Read().
            Dm_Monhoc objDm_Monhoc = new Dm_Monhoc();
            try
            {
                // Name lookup throws IndexOutOfRangeException if the result set lacks the column.
                // A NULL turns into an empty string, since DBNull.ToString() yields String.Empty.
                objDm_Monhoc.Monhocid = reader["Monhocid"].ToString();
                objDm_Monhoc.Tenmonhoc = reader["Tenmonhoc"].ToString();
                objDm_Monhoc.Ghichu = reader["Ghichu"].ToString();
                // A bit value read as bool converts directly. A NULL Ischangeable makes
                // Convert.ToBoolean throw InvalidCastException, which the catch below does not
                // take.
                objDm_Monhoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Monhoc;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        } //End GetOnlyOneEntityFromReader

        /// <summary>
        /// Delete a object from DB
        /// </summary>
        /// <param name="objDm_Monhoc">
        /// The object need to delete
        /// </param>
        /// <returns>
        /// </returns>
        public void Delete(Dm_Monhoc objDm_Monhoc)
        {
            // Only the object's Monhocid is used; the other fields are ignored.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhoc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Monhocid", SqlDbType.VarChar).Value = objDm_Monhoc.Monhocid;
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
            // Runs the same sp_Dm_Monhoc_Del call as the object overload, taking the id directly.
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhoc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Monhocid", SqlDbType.VarChar).Value = strIDEntity;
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
        /// List [Dm_Monhoc] entity
        /// </returns>
        public List<Dm_Monhoc> SelectAllEntity(string strFilterExp)
        {
            // Created up front, so a query that yields no rows gives back an empty list, never
            // null.
            List<Dm_Monhoc> lstHumanObj = new List<Dm_Monhoc>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhoc_Select", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter is handed to sp_Dm_Monhoc_Select as is; any restriction on rows
                    // happens inside that procedure.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    cnn.Open();
                    // With CloseConnection, disposing the reader also closes the connection, ahead
                    // of the outer using.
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
        /// output Dm_Monhoc Entity 
        /// </returns>
        public Dm_Monhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            // A fresh default entity is returned when no row matches, so the result is never null
            // and a miss shows only in its empty fields.
            Dm_Monhoc objDm_Monhoc = new Dm_Monhoc();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhoc_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The id is declared NVarChar here, while the other methods declare it
                    // VarChar.
                    cmd.Parameters.Add("@monhocid", SqlDbType.NVarChar).Value = strIDEntity;
                    cnn.Open();
                    // SingleRow asks the provider for one row only; extra rows from the procedure
                    // are not read.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Monhoc = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Monhoc;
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
                    // Inline text query with a bound parameter, producing one row for every stored
                    // MonHocID equal to it.
                    SqlCommand cmd = new SqlCommand("Select MonHocID from Dm_Monhoc Where (MonHocID=@MonHocID)", cnn);
                    cmd.CommandType = CommandType.Text;
                    // Substitutes an empty string for a null strID, so the parameter always
                    // carries a value.
                    cmd.Parameters.Add("@MonHocID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;
                    DataTable tbl = new DataTable("LOADDATA");
                    SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                    sqlAdapter.SelectCommand = cmd;
                    cnn.Open();
                    // Because the connection is already open, Fill leaves it open; the using block
                    // closes it afterwards.
                    sqlAdapter.Fill(tbl);
                    // The count returned is 0 for an unknown id, 1 for a single match, and higher
                    // only when duplicate ids are stored.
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
        /// DataTable of [Dm_Monhoc] records
        /// </returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {

            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhoc_Load", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Passes the filter through as SelectAllEntity does, but to sp_Dm_Monhoc_Load.
                    // The procedure's columns come back untouched rather than as entities.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable tbl = new DataTable("LOADDATA");
                    SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                    sqlAdapter.SelectCommand = cmd;
                    cnn.Open();
                    sqlAdapter.Fill(tbl);
                    // The filled DataTable lives in memory and needs no open connection after the
                    // using block ends.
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
