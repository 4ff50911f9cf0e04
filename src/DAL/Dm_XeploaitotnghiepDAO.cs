/*
 * Exposes the Dm_Xeploaitotnghiep stored procedures, plus one inline existence query, as typed
 * methods. Every data-access method opens a private SqlConnection from base.ConnectionString, runs
 * one command, then disposes the connection, so the instance keeps no per-call state and the
 * methods need no particular call order. Inserts, updates and deletes push entity properties in as
 * named parameters. Selects turn rows into entities through GetOnlyOneEntityFromReader or return a
 * DataTable. SqlException is caught and replaced by a plain Exception with the same message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Common;
namespace GalnoTix.DAL
{
    /// <summary>
    /// Depends on BaseDAO only for ConnectionString and holds nothing else, so an instance can be
    /// reused freely.
    /// </summary>
    public class Dm_XeploaitotnghiepDAO : BaseDAO
    {

        /// <summary>
        /// Relies on BaseDAO's parameterless constructor to supply the connection string.
        /// </summary>
        public Dm_XeploaitotnghiepDAO()
        {
        }

        /// <summary>
        /// Hands strConnect to BaseDAO, and every call below builds its connection from it.
        /// </summary>
        public Dm_XeploaitotnghiepDAO(string strConnect)
            : base(strConnect)
        {
        }

        /// <summary>
        /// <i>Insert</i> method inserts a new Dm_Xeploaitotnghiep object into the Dm_Xeploaitotnghiep table.
        /// </summary>

        public void Create(Entity.Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep)
        {

            try
            {
                // The using block ties the connection's life to this call: it is disposed on
                // success and when an exception leaves the block.
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Xeploaitotnghiep_Ins", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // The procedure is called by parameter name, so these names have to match its
                    // declared parameters; lengths are left for SqlClient to infer from the
                    // values.
                    objSqlCommand.Parameters.Add("@Xeploaitotnghiepid", SqlDbType.VarChar).Value = objDm_Xeploaitotnghiep.Xeploaitotnghiepid;
                    objSqlCommand.Parameters.Add("@Tenxeploaitotnghiep", SqlDbType.NVarChar).Value = objDm_Xeploaitotnghiep.Tenxeploaitotnghiep;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Xeploaitotnghiep.Ghichu;
                    // Ischangeable is sent as Bit, so false becomes 0 and true becomes 1.
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Xeploaitotnghiep.Ischangeable;
                    // The connection is opened last, after the command is fully built, which keeps
                    // the open time to the execution itself.
                    objConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch(SqlException objException)
            {
                // The replacement Exception copies the SqlException's Message and attaches its
                // InnerException, not the SqlException itself, so a caller catching SqlException
                // will not catch this.
                throw new Exception(objException.Message, objException.InnerException);
            }		
        } // End Create
		
        /// <summary>
        /// <i>Update</i> method updates a row in the Dm_Xeploaitotnghiep table.
        /// </summary>

        public void Update(Entity.Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep)
        {

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Xeploaitotnghiep_Upd", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Update sends the same four values as Create, ID first, to
                    // sp_Dm_Xeploaitotnghiep_Upd.
                    objSqlCommand.Parameters.Add("@Xeploaitotnghiepid", SqlDbType.VarChar).Value = objDm_Xeploaitotnghiep.Xeploaitotnghiepid;
                    objSqlCommand.Parameters.Add("@Tenxeploaitotnghiep", SqlDbType.NVarChar).Value = objDm_Xeploaitotnghiep.Tenxeploaitotnghiep;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Xeploaitotnghiep.Ghichu;
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Xeploaitotnghiep.Ischangeable;
                    objConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch(SqlException objException)
            {
                throw new Exception(objException.Message, objException.InnerException);
            }		
        } // End Update
		
        /// <summary>
        /// <i>Create_Update</i> method Create_Updates a row in the Dm_Xeploaitotnghiep table.
        /// </summary>

        public void Create_Update(Entity.Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep, string IsAddEdit)
        {

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Xeploaitotnghiep_InsUpd", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // The caller's IsAddEdit string becomes @flag, typed Char with size 1;
                    // sp_Dm_Xeploaitotnghiep_InsUpd decides what the flag selects.
                    objSqlCommand.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    objSqlCommand.Parameters.Add("@Xeploaitotnghiepid", SqlDbType.VarChar).Value = objDm_Xeploaitotnghiep.Xeploaitotnghiepid;
                    objSqlCommand.Parameters.Add("@Tenxeploaitotnghiep", SqlDbType.NVarChar).Value = objDm_Xeploaitotnghiep.Tenxeploaitotnghiep;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Xeploaitotnghiep.Ghichu;
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Xeploaitotnghiep.Ischangeable;
                    objConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch(SqlException objExceptoin)
            {
                throw new Exception(objExceptoin.Message, objExceptoin.InnerException);
            }		
        } // End Create_Update

        //-----------------------------------------------
        // Bind data
        //-----------------------------------------------
        /// <summary>
        /// <i>GetOnlyOneEntityFromReader</i> method creates a instance of the Dm_Xeploaitotnghiep class and populates 
        /// it with data from a database row (using an SqlDataReader).
        /// </summary>
        public Entity.Dm_Xeploaitotnghiep GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Maps one current row of an open reader and opens no connection; SelectAllEntity and
            // SelectOnlyOneEntityByID both call it after a successful Read().
            Entity.Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep = new Entity.Dm_Xeploaitotnghiep();

            try
            {
                // A NULL in any text column becomes "" through DBNull.ToString(); a column missing
                // from the result set makes the indexer throw.
                objDm_Xeploaitotnghiep.Xeploaitotnghiepid = reader["Xeploaitotnghiepid"].ToString();
                objDm_Xeploaitotnghiep.Tenxeploaitotnghiep = reader["Tenxeploaitotnghiep"].ToString();
                objDm_Xeploaitotnghiep.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean works on the bit value, but throws InvalidCastException when
                // the column holds NULL.
                objDm_Xeploaitotnghiep.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Xeploaitotnghiep;
            }
            catch(SqlException objException)
            {
                // Only a SqlException is rewrapped here; conversion or missing-column errors keep
                // their own exception types.
                throw new Exception(objException.Message, objException.InnerException);
            }
        } // End GetOnlyOneEntityFromReader

        //--------------------------------
        // Delete a row in the Dm_Xeploaitotnghiep
        //--------------------------------

        public void Delete(Entity.Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep)
        {                    

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Xeploaitotnghiep_Del", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Uses nothing but Xeploaitotnghiepid from the entity; the name, Ghichu and
                    // Ischangeable play no part in the delete.
                    objSqlCommand.Parameters.Add("@Xeploaitotnghiepid", SqlDbType.VarChar).Value = objDm_Xeploaitotnghiep.Xeploaitotnghiepid;
                    objConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch(SqlException objException)
            {
                throw new Exception(objException.Message, objException.InnerException);
            }	
        }

        //--------------------------------
        // Delete a row in the Dm_Xeploaitotnghiep
        //--------------------------------

        public void Delete(string strIDEntity)
        {                    

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Xeploaitotnghiep_Del", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Key-only overload running the same procedure as the entity overload.
                    objSqlCommand.Parameters.Add("@Xeploaitotnghiepid", SqlDbType.VarChar).Value = strIDEntity;
                    objConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch(SqlException objException)
            {
                throw new Exception(objException.Message, objException.InnerException);
            }	
        }


        //--------------------------------
        // Gets all rows from the Dm_Xeploaitotnghiep table based on the filter and order criteria.
        //--------------------------------

        public System.Collections.Generic.List<Entity.Dm_Xeploaitotnghiep> SelectAllEntity(string strFilterExp)
        {

            // Being created up front, the list comes back empty rather than null when no row
            // matches.
            System.Collections.Generic.List<Entity.Dm_Xeploaitotnghiep> objRes = new System.Collections.Generic.List<Entity.Dm_Xeploaitotnghiep>();

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Xeploaitotnghiep_Select", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure; 
                    // The filter text is passed to the procedure as is; its meaning and any
                    // ordering belong to sp_Dm_Xeploaitotnghiep_Select.
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    objConnection.Open();
                    // With CloseConnection, disposing the reader also closes the connection before
                    // the outer using disposes it.
                    using (IDataReader reader = objSqlCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // One entity per row read, kept in reader order; for example, two rows
                            // give Count 2, and a NULL Ischangeable in either row stops the loop
                            // with an exception.
                            objRes.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return objRes;
            }
            catch (SqlException objException)
            {
                throw new Exception(objException.Message, objException.InnerException);
            }

        }//End SelectAllEntity



        //--------------------------------
        // Get an instance of class Dm_Xeploaitotnghiep from the Dm_Xeploaitotnghiep table based on pk.
        //--------------------------------
		
        public Entity.Dm_Xeploaitotnghiep SelectOnlyOneEntityByID(string strIDEntity) 
        {
            
            // An empty entity is returned when no row is found, with Xeploaitotnghiepid null and
            // Ischangeable false, so the result is never null.
            Entity.Dm_Xeploaitotnghiep objRes = new Entity.Dm_Xeploaitotnghiep();            

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Xeploaitotnghiep_GetEntityByID", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure; 
                    // The key is sent as NVarChar here, whereas the write and delete calls type it
                    // as VarChar.
                    objSqlCommand.Parameters.Add("@xeploaitotnghiepid", SqlDbType.NVarChar).Value = strIDEntity;
                    objConnection.Open();
                    // SingleRow signals that one row is expected, and only that first row is
                    // mapped.
                    using(IDataReader reader = objSqlCommand.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                        {
                            objRes = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                }                
                return objRes;
            }
            catch(SqlException objException)
            {
                throw new Exception(objException.Message, objException.InnerException);
            }
        } // End SelectOnlyOneEntityByID


        //--------------------------------
        // Check exits ID in Database table Dm_Xeploaitotnghiep
        //--------------------------------

        public int CheckIDExitsInDB(string strID)
        {

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    // Plain SQL text with @id as a parameter, so the ID value is never
                    // concatenated into the query.
                    SqlCommand objSqlCommand = new SqlCommand("Select XepLoaiTotNghiepID from Dm_Xeploaitotnghiep Where (XepLoaiTotNghiepID=@id)", objConnection);
                    objSqlCommand.CommandType = CommandType.Text;
                    // The null-coalescing turns a null ID into "", which normally matches no row
                    // and gives 0.
                    objSqlCommand.Parameters.Add("@id", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable objData = new DataTable("LOADDATA");
                    SqlDataAdapter objAdap = new SqlDataAdapter();
                    objAdap.SelectCommand = objSqlCommand;
                    objConnection.Open();
                    // Because the connection is already open, Fill leaves it open for the using
                    // block to close.
                    objAdap.Fill(objData);
                    // The result is the count of rows sharing the ID: 0 for none and 1 for one
                    // match, and it can be higher if the value is not unique; callers test it
                    // against 0.
                    int intRes = ((objData == null) || (objData.Rows.Count == 0)) ? 0 : objData.Rows.Count;
                    return intRes;
                }
            }
            catch (SqlException objException)
            {
                throw new Exception(objException.Message, objException.InnerException);
            }

        }

        //--------------------------------
        // Load_Items_Into_List - load data into List
        //--------------------------------
        public DataTable Load_Items_Into_List(string strFilterExp)
        {

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    // Fills a DataTable named LOADDATA straight from the procedure, with its
                    // columns as selected there, so no entity mapping is applied.
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Xeploaitotnghiep_Load", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure; 
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable objData = new DataTable("LOADDATA");
                    SqlDataAdapter objAdap = new SqlDataAdapter();
                    objAdap.SelectCommand = objSqlCommand;
                    objConnection.Open();
                    objAdap.Fill(objData);                    
                    // The connection is disposed on the way out of the using block, while the
                    // returned DataTable stays filled and usable even when it has no rows.
                    return objData;
                }
            }
            catch (SqlException objException)
            {
                throw new Exception(objException.Message, objException.InnerException);
            }

        }


    } //End Dm_XeploaitotnghiepDAO
}
