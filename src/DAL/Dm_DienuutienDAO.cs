/*
 * Reads and writes Dm_Dienuutien records in SQL Server, mostly through stored procedures named
 * sp_Dm_Dienuutien_* plus one inline SELECT. Each database method opens its own SqlConnection from
 * the inherited ConnectionString inside a using block. No connection or command is shared between
 * calls, so they can be made in any order. Writes bind entity properties as typed parameters and
 * run ExecuteNonQuery. Reads either turn each row into an entity through
 * GetOnlyOneEntityFromReader or fill a disconnected DataTable. A SqlException caught in these
 * methods reaches the caller as a plain Exception with the same message.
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
    /// Declares no fields of its own; all connection details come from BaseDAO.
    /// </summary>
    public class Dm_DienuutienDAO : BaseDAO
    {
        #region Construction
        public Dm_DienuutienDAO()
        {
        }
        /// <summary>
        /// Passes strConnect on to the BaseDAO constructor.
        /// </summary>
        public Dm_DienuutienDAO(string strConnect): base(strConnect)
        {

        }
        #endregion

        #region Methors
        /// <summary>
        /// Creates the specified obj dm_ Dienuutien.
        /// </summary>
        /// <param name="objDm_Dienuutien">The obj dm_ Dienuutien.</param>
        public void Create(Dm_Dienuutien objDm_Dienuutien)
        {
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    // Because CommandType is StoredProcedure, SqlClient sends the parameters by
                    // name, so each name below must match the procedure's declaration.
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Dienuutien_Ins", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // No size is given, so SqlClient infers the parameter size from the length of
                    // the value.
                    queryCreStmt.Parameters.Add("@Dienuutienid", SqlDbType.VarChar).Value = objDm_Dienuutien.Dienuutienid;
                    queryCreStmt.Parameters.Add("@Tendienuutien", SqlDbType.NVarChar).Value = objDm_Dienuutien.Tendienuutien;
                    queryCreStmt.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dienuutien.Ghichu;
                    // Sent as a bit: true becomes 1 and false becomes 0.
                    queryCreStmt.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dienuutien.Ischangeable;
                    // The connection is opened only after every parameter is bound, and the using
                    // block closes it even if ExecuteNonQuery throws.
                    openCon.Open();
                    queryCreStmt.ExecuteNonQuery();

                }
            }
            catch (SqlException e)
            {
                // Callers receive a plain Exception whose message is the SqlException's and whose
                // inner exception is the SqlException's own inner exception, so code above this
                // layer must catch Exception, not SqlException.
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Updates the specified obj dm_ Dienuutien.
        /// </summary>
        /// <param name="objDm_Dienuutien">The obj dm_ Dienuutien.</param>
        public void Update(Dm_Dienuutien objDm_Dienuutien)
        {
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    // Sends the same four fields as Create, with the ID alongside the new values.
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Dienuutien_Upd", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    queryCreStmt.Parameters.Add("@Dienuutienid", SqlDbType.VarChar).Value = objDm_Dienuutien.Dienuutienid;
                    queryCreStmt.Parameters.Add("@Tendienuutien", SqlDbType.NVarChar).Value = objDm_Dienuutien.Tendienuutien;
                    queryCreStmt.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dienuutien.Ghichu;
                    queryCreStmt.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dienuutien.Ischangeable;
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
        /// <param name="objDm_Dienuutien">The obj dm_ Dienuutien.</param>
        /// <param name="IsAddEdit">The is add edit.</param>
        public void Create_Update(Dm_Dienuutien objDm_Dienuutien, String IsAddEdit)
        {
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Dienuutien_InsUpd", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // @flag is declared Char with size 1, so only the first character of IsAddEdit
                    // is sent; what each flag value does is decided inside
                    // sp_Dm_Dienuutien_InsUpd.
                    queryCreStmt.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                    queryCreStmt.Parameters.Add("@Dienuutienid", SqlDbType.VarChar).Value = objDm_Dienuutien.Dienuutienid;
                    queryCreStmt.Parameters.Add("@Tendienuutien", SqlDbType.NVarChar).Value = objDm_Dienuutien.Tendienuutien;
                    queryCreStmt.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dienuutien.Ghichu;
                    queryCreStmt.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dienuutien.Ischangeable;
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
        public Dm_Dienuutien GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // The reader must already be positioned on a row by a Read() that returned true; this
            // method never calls Read itself.
            Dm_Dienuutien objDm_Dienuutien = new Dm_Dienuutien();
            // Columns are looked up by name, so the result set must contain all four names used
            // here, in any order.
            try
            {
                // ToString on a database NULL (DBNull) yields an empty string, so NULL text
                // columns come back as "" rather than null.
                objDm_Dienuutien.Dienuutienid = reader["Dienuutienid"].ToString(); 
                objDm_Dienuutien.Tendienuutien = reader["Tendienuutien"].ToString();
                objDm_Dienuutien.Ghichu = reader["Ghichu"].ToString();
                // A NULL in this column makes Convert.ToBoolean throw InvalidCastException, which
                // the SqlException catch below does not intercept.
                objDm_Dienuutien.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Dienuutien;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Deletes the specified obj dm_ Dienuutien.
        /// </summary>
        /// <param name="objDm_Dienuutien">The obj dm_ Dienuutien.</param>
        public void Delete(Dm_Dienuutien objDm_Dienuutien)
        {
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Dienuutien_Del", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // Only the entity's ID is used; its other properties are ignored.
                    queryCreStmt.Parameters.Add("@Dienuutienid", SqlDbType.VarChar).Value = objDm_Dienuutien.Dienuutienid;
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
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Dienuutien_Del", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // Calls the same procedure and parameter as the entity overload, for callers
                    // that hold only the ID.
                    queryCreStmt.Parameters.Add("@Dienuutienid", SqlDbType.VarChar).Value = strIDEntity;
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
        public List<Dm_Dienuutien> SelectAllEntity(String strFilterExp)
        {
            // Created before the query runs, so a result with no rows returns an empty list, not
            // null.
            List<Dm_Dienuutien> objList = new List<Dm_Dienuutien>();
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Dienuutien_Select", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    // The filter text is passed through unchanged; what it may contain is defined
                    // by sp_Dm_Dienuutien_Select.
                    queryCreStmt.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    openCon.Open();
                    // With CloseConnection, disposing the reader also closes the connection; the
                    // outer using would close it as well.
                    using (IDataReader reader = queryCreStmt.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Rows become entities in the order the procedure returns them.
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
        public Dm_Dienuutien SelectOnlyOneEntityByID(String strIDEntity)
        {
            // When no row matches, this freshly constructed entity is returned instead of null, so
            // a miss has to be detected from its fields or with CheckIDExitsInDB.
            Dm_Dienuutien objDm_Dienuutien = new Dm_Dienuutien();
            try
            {
                using (SqlConnection openCon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand queryCreStmt = new SqlCommand("sp_Dm_Dienuutien_GetEntityByID", openCon);
                    queryCreStmt.CommandType = CommandType.StoredProcedure;
                    queryCreStmt.Parameters.Add("@dienuutienid", SqlDbType.NVarChar).Value = strIDEntity;
                    openCon.Open();
                    // SingleRow asks for one row, and only the first row read is mapped.
                    using (IDataReader myreader = queryCreStmt.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (myreader.Read())
                            objDm_Dienuutien = GetOnlyOneEntityFromReader(myreader);
                    }
                }
                return objDm_Dienuutien;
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
                     // The ID is bound through @DienUuTienID and is not concatenated into the SQL
                     // text.
                     SqlCommand selectCmd = new SqlCommand("Select DienUuTienID from Dm_Dienuutien Where (DienUuTienID=@DienUuTienID)", con);
                     selectCmd.CommandType = System.Data.CommandType.Text;
                     // A null strID is bound as an empty string, so the query still runs and
                     // matches only rows whose ID is empty.
                     selectCmd.Parameters.Add("@DienUuTienID", SqlDbType.VarChar).Value = (object)strID ?? String.Empty;
                     dt = new DataTable("LOADDATA");
                     SqlDataAdapter da = new SqlDataAdapter();
                     da.SelectCommand = selectCmd;
                     con.Open();             
                     da.Fill(dt);               
                     // Example: an ID stored once fills one row and returns 1; an unknown ID fills
                     // none, takes the else branch and returns 0.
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
                     SqlCommand LoadDataCmd = new SqlCommand("sp_Dm_Dienuutien_Load", openCon);
                     LoadDataCmd.CommandType = System.Data.CommandType.StoredProcedure;
                     LoadDataCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                     // Receives whatever columns sp_Dm_Dienuutien_Load returns; no entity mapping
                     // is done, unlike SelectAllEntity.
                     DataTable dt = new DataTable("LOADDATA");
                     SqlDataAdapter da = new SqlDataAdapter();
                     da.SelectCommand = LoadDataCmd;
                     openCon.Open();
                     da.Fill(dt);
                     // The DataTable keeps its rows in memory, so it stays readable after the
                     // using block disposes the connection on return.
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
