/*
 * Reads and writes Dm_Chitietdantoc rows in SQL Server. Writes go through the
 * sp_Dm_Chitietdantoc_Ins, _Upd, _InsUpd and _Del stored procedures. Reads go through _Load and
 * _GetEntityByID, plus one inline text query for the duplicate-ID check. Each method opens its own
 * SqlConnection from the inherited ConnectionString inside a using block, so calls share no
 * connection and can run in any order. Entity-returning reads build each object with
 * GetOnlyOneEntityFromReader. A SqlException is rethrown as a plain Exception that keeps the
 * message and the SqlException's own InnerException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using GalnoTix.Entity;
using Common;

namespace GalnoTix.DAL
{
    /// <summary>
    /// The connection string given to the second constructor is passed to BaseDAO, and every method
    /// here opens its connections from the inherited ConnectionString.
    /// </summary>
    public class Dm_ChitietdantocDAO : BaseDAO
    {
        #region constructer

        public Dm_ChitietdantocDAO(){}

        public Dm_ChitietdantocDAO(string strConnect):base(strConnect){}

        #endregion

        #region metod

        /// <summary>
        /// Insert an  Dm_Chitietdantoc entity into the database
        /// </summary>
        /// <param name="objDm_Chitietdantoc">An Dm_Chitietdantoc Entity</param>
        /// <returns>void</returns>
        public void Create(Dm_Chitietdantoc objDm_Chitietdantoc)
        {
            try
            {
                // The using block disposes the connection even when ExecuteNonQuery throws, so a
                // failed insert does not leave a connection open.
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietdantoc_Ins", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // No parameter here sets a Size, so SqlClient takes each VarChar or NVarChar
                    // length from the value being sent.
                    cmd.Parameters.Add("@Chitietdantocid", SqlDbType.VarChar).Value = objDm_Chitietdantoc.Chitietdantocid;
                    cmd.Parameters.Add("@Tenchitietdantoc", SqlDbType.NVarChar).Value = objDm_Chitietdantoc.Tenchitietdantoc;
                    cmd.Parameters.Add("@Fk_Dantocid", SqlDbType.VarChar).Value = objDm_Chitietdantoc.Fk_Dantocid;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Chitietdantoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chitietdantoc.Ischangeable;
                    cnn.Open();
                    // The affected-row count from ExecuteNonQuery is discarded, so a procedure
                    // that inserts nothing still returns normally here.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exp)
            {
                // Only SqlException is caught. Other exceptions, such as one from opening the
                // connection with a malformed connection string, pass up unchanged.
                throw new Exception(exp.Message, exp.InnerException);
            }
        }
        /// <summary>
        /// Update  a Dm_Chitietdantoc entity into the database
        /// </summary>
        /// <param name="objDm_Chitietdantoc">A Dm_Chitietdantoc Entity</param>
        /// <returns>void</returns>
        public void Update(Dm_Chitietdantoc objDm_Chitietdantoc)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietdantoc_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Sends the same five fields as Create. Which row gets changed is up to
                    // sp_Dm_Chitietdantoc_Upd.
                    cmd.Parameters.Add("@Chitietdantocid", SqlDbType.VarChar).Value = objDm_Chitietdantoc.Chitietdantocid;
                    cmd.Parameters.Add("@Tenchitietdantoc", SqlDbType.NVarChar).Value = objDm_Chitietdantoc.Tenchitietdantoc;
                    cmd.Parameters.Add("@Fk_Dantocid", SqlDbType.VarChar).Value = objDm_Chitietdantoc.Fk_Dantocid;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Chitietdantoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chitietdantoc.Ischangeable;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }
        /// <summary>
        /// Create or Update  a Dm_Chitietdantoc entity into the database
        /// </summary>
        /// <param name="objDm_Chitietdantoc">A Dm_Chitietdantoc Entity</param>
        /// <param name="IsAddEdit">a flag value</param>
        /// <returns>void</returns>
        public void Create_Update(Dm_Chitietdantoc objDm_Chitietdantoc,string IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietdantoc_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Size 1 means a longer flag string is cut to its first character when sent.
                    // For example, "Add" reaches the procedure as "A".
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Chitietdantocid", SqlDbType.VarChar).Value = objDm_Chitietdantoc.Chitietdantocid;
                    cmd.Parameters.Add("@Tenchitietdantoc", SqlDbType.NVarChar).Value = objDm_Chitietdantoc.Tenchitietdantoc;
                    cmd.Parameters.Add("@Fk_Dantocid", SqlDbType.VarChar).Value = objDm_Chitietdantoc.Fk_Dantocid;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Chitietdantoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chitietdantoc.Ischangeable;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }


        /// <summary>
        /// create one entity from IDataReader interface
        /// </summary>
        /// <param name="reader">An IDataReader positioned on a row</param>
        /// <returns>Dm_Chitietdantoc</returns>
        public Dm_Chitietdantoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // The entity is created before the try, and the catch only rethrows, so a partly
            // filled object never reaches the caller.
            Dm_Chitietdantoc objDm_Chitietdantoc=new Dm_Chitietdantoc();
            try
            {
                // The reader must be positioned on a row whose columns carry these exact names.
                // For a text column, a DBNull value becomes an empty string through ToString.
                objDm_Chitietdantoc.Chitietdantocid=reader["Chitietdantocid"].ToString(); 
                objDm_Chitietdantoc.Tenchitietdantoc=reader["Tenchitietdantoc"].ToString(); 
                objDm_Chitietdantoc.Fk_Dantocid=reader["Fk_Dantocid"].ToString(); 
                objDm_Chitietdantoc.Ghichu=reader["Ghichu"].ToString(); 
                // Unlike the string columns, a DBNull Ischangeable makes Convert.ToBoolean throw
                // InvalidCastException. That exception is not a SqlException, so it passes through
                // the catch unchanged.
                objDm_Chitietdantoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Chitietdantoc;
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }
        /// <summary>
        /// Delete an Dm_Chitietdantoc entity from the database
        /// </summary>
        /// <param name="objDm_Chitietdantoc"> An Dm_Chitietdantoc Entity</param>
        /// <returns>void</returns>
        public void Delete(Dm_Chitietdantoc objDm_Chitietdantoc)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietdantoc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the entity's ID is sent. The two-argument Delete calls the same
                    // procedure and also passes the parent ID.
                    cmd.Parameters.Add("@Chitietdantocid", SqlDbType.VarChar).Value = objDm_Chitietdantoc.Chitietdantocid;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }
        /// <summary>
        /// Delete  an Dm_Chitietdantoc entity from the database
        /// </summary>
        /// <param name="strID1"> An ID of an entity</param>
        /// <param name="strID2"> An ID of the parent ethnic group</param>
        /// <returns>void</returns>
        public void Delete(string strID1,string strID2)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietdantoc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Chitietdantocid", SqlDbType.VarChar).Value = strID1;
                    // The parent ID narrows the delete to a single pairing of detail ID and parent
                    // ethnic group, matching the two-key lookup in SelectOnlyOneEntityByID.
                    cmd.Parameters.Add("@Fk_dantocid", SqlDbType.VarChar).Value = strID2;

                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }

        /// <summary>
        /// Select list object entity from the database
        /// </summary>
        /// <returns>List<Dm_Chitietdantoc></returns>
        public List<Dm_Chitietdantoc> SelectAllEntity(string strFilterExp)
        {
            // The list exists before the query runs, so a filter that matches no rows yields an
            // empty list, not null.
            List<Dm_Chitietdantoc> arrDm_ChitietdantocCollection = new List<Dm_Chitietdantoc>();
            try
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietdantoc_Load", connection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter text is handed to the procedure as one NVarChar parameter. How it
                    // is applied is decided inside sp_Dm_Chitietdantoc_Load.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    
                    connection.Open();
                    // CloseConnection closes the connection as soon as the reader is disposed,
                    // before the outer using disposes it again.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        // Each row becomes its own entity through GetOnlyOneEntityFromReader. The
                        // list keeps the order in which the procedure returns rows.
                        while (reader.Read())
                            arrDm_ChitietdantocCollection.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
                return arrDm_ChitietdantocCollection;
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }

        /// <summary>
        /// select an Dm_Chitietdantoc entity from  the database
        /// </summary>
        /// <param name="strID1"> An ID  Dm_Chitietdantoc Entity</param>
        /// <param name="strID2"> An ID of the parent ethnic group</param>
        /// <returns>Dm_Chitietdantoc</returns>
        public Dm_Chitietdantoc SelectOnlyOneEntityByID(string strID1,string strID2)
        {
            // When no row matches both IDs, the caller gets this freshly constructed entity rather
            // than null. Callers should therefore check its fields, not test for null.
            Dm_Chitietdantoc obDm_Chitietdantoc = new Dm_Chitietdantoc ();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietdantoc_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@chitietdantocid", SqlDbType.VarChar).Value = strID1;
                    cmd.Parameters.Add("@fk_dantocid", SqlDbType.VarChar).Value = strID2;

                    cnn.Open();
                    // SingleRow reads at most the first row. If the key pair matched several rows,
                    // only the first returned is used.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            obDm_Chitietdantoc = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return obDm_Chitietdantoc;
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }
        /// <summary>
        /// check dong trung khi them moi
        /// </summary>
        /// <param name="strID">An ID​​ value of an Dm_Chitietdantoc entity</param>
        /// <returns>int</returns>

        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    // This query matches on the detail ID alone, with no parent ID. A detail ID
                    // stored under any parent ethnic group therefore counts as existing.
                    SqlCommand cmd = new SqlCommand("Select ChiTietDanTocID from Dm_Chitietdantoc Where (ChiTietDanTocID=@ChiTietDanTocID)", conn);
                    cmd.CommandType = CommandType.Text;
                    // A null ID is sent as an empty string, so the query looks for rows whose ID
                    // is empty.
                    cmd.Parameters.Add("@ChiTietDanTocID", SqlDbType.NVarChar).Value = strID ?? "";
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    da.Fill(dt);
                    // Returns the number of matching rows, not a flag. For example, two rows with
                    // the same ID return 2, and none returns 0, so callers test for a value
                    // greater than zero.
                    return (dt != null && dt.Rows.Count > 0) ? dt.Rows.Count : 0;
                }
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }

        /// <summary>
        /// dung de load du lieu vao bang DataTable
        /// </summary>
        /// <param name="strFilterExp">A filter expression</param>
        /// <returns>DataTable</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    // Uses the same procedure and filter as SelectAllEntity but returns the raw
                    // rows in a DataTable named LOADDATA instead of building entities.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietdantoc_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    da.Fill(dt);
                    // Returning from inside the using block still disposes the connection. The
                    // filled DataTable stays usable because the adapter has already copied the
                    // rows into it.
                    return dt;
                }
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }
        #endregion
    }
}
