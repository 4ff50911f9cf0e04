/*
 * Gives typed C# calls over the Dm_Loaihocsinhnhaptruong stored procedures and one inline query.
 * Each data-access method builds its own SqlConnection from base.ConnectionString, runs a single
 * command and disposes the connection in a using block. So the only state shared between calls is
 * the connection string fixed at construction, and the methods can be called in any order. Writes
 * copy entity properties into typed parameters. Reads either map rows to entities through
 * GetOnlyOneEntityFromReader or return a filled DataTable. A caught SqlException is rethrown as a
 * plain Exception that carries its message and its InnerException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Common;
namespace GalnoTix.DAL
{
    /// <summary>
    /// Takes ConnectionString from BaseDAO and declares no fields of its own, so one instance can
    /// serve any number of calls.
    /// </summary>
    public class Dm_LoaihocsinhnhaptruongDAO : BaseDAO
    {

        /// <summary>
        /// Leaves the connection string to whatever BaseDAO's parameterless constructor sets.
        /// </summary>
        public Dm_LoaihocsinhnhaptruongDAO()
        {
        }

        /// <summary>
        /// Passes strConnect up to BaseDAO, and every method below reads it back through
        /// base.ConnectionString each time it opens a connection.
        /// </summary>
        public Dm_LoaihocsinhnhaptruongDAO(string strConnect)
            : base(strConnect)
        {
        }

        /// <summary>
        /// <i>Insert</i> method inserts a new Dm_Loaihocsinhnhaptruong object into the Dm_Loaihocsinhnhaptruong table.
        /// </summary>

        public void Create(Entity.Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong)
        {

            try
            {
                // Opens a fresh connection for each call, and the using block disposes it even
                // when ExecuteNonQuery throws, so no connection outlives the method.
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Loaihocsinhnhaptruong_Ins", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // No parameter sizes are given, so SqlClient takes each length from the value;
                    // with CommandType.StoredProcedure the parameters bind by name, so these names
                    // must match the procedure's own.
                    objSqlCommand.Parameters.Add("@Loaihocsinhnhaptruongid", SqlDbType.VarChar).Value = objDm_Loaihocsinhnhaptruong.Loaihocsinhnhaptruongid;
                    objSqlCommand.Parameters.Add("@Tenloaihocsinhnhaptruong", SqlDbType.NVarChar).Value = objDm_Loaihocsinhnhaptruong.Tenloaihocsinhnhaptruong;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaihocsinhnhaptruong.Ghichu;
                    // A bool goes out as Bit, so true is sent as 1 and false as 0.
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaihocsinhnhaptruong.Ischangeable;
                    // The connection is opened only after every parameter is set, so it stays open
                    // just for the single ExecuteNonQuery.
                    objConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch(SqlException objException)
            {
                // Only SqlException is caught here; the new Exception keeps its Message but takes
                // objException.InnerException as its inner exception, so callers receive a plain
                // Exception and cannot reach the SqlException's Number or Errors from it.
                throw new Exception(objException.Message, objException.InnerException);
            }		
        } // End Create
		
        /// <summary>
        /// <i>Update</i> method updates a row in the Dm_Loaihocsinhnhaptruong table.
        /// </summary>

        public void Update(Entity.Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong)
        {

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    // Sends the same four parameters as Create, including the ID, but to the
                    // update procedure.
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Loaihocsinhnhaptruong_Upd", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@Loaihocsinhnhaptruongid", SqlDbType.VarChar).Value = objDm_Loaihocsinhnhaptruong.Loaihocsinhnhaptruongid;
                    objSqlCommand.Parameters.Add("@Tenloaihocsinhnhaptruong", SqlDbType.NVarChar).Value = objDm_Loaihocsinhnhaptruong.Tenloaihocsinhnhaptruong;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaihocsinhnhaptruong.Ghichu;
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaihocsinhnhaptruong.Ischangeable;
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
        /// <i>Create_Update</i> method Create_Updates a row in the Dm_Loaihocsinhnhaptruong table.
        /// </summary>

        public void Create_Update(Entity.Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong, string IsAddEdit)
        {

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Loaihocsinhnhaptruong_InsUpd", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // IsAddEdit goes out as @flag, declared Char with size 1, so the procedure
                    // receives a single character; what each flag value means is decided inside
                    // sp_Dm_Loaihocsinhnhaptruong_InsUpd, not here.
                    objSqlCommand.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    objSqlCommand.Parameters.Add("@Loaihocsinhnhaptruongid", SqlDbType.VarChar).Value = objDm_Loaihocsinhnhaptruong.Loaihocsinhnhaptruongid;
                    objSqlCommand.Parameters.Add("@Tenloaihocsinhnhaptruong", SqlDbType.NVarChar).Value = objDm_Loaihocsinhnhaptruong.Tenloaihocsinhnhaptruong;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaihocsinhnhaptruong.Ghichu;
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaihocsinhnhaptruong.Ischangeable;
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
        /// <i>GetOnlyOneEntityFromReader</i> method creates a instance of the Dm_Loaihocsinhnhaptruong class and populates 
        /// it with data from a database row (using an SqlDataReader).
        /// </summary>
        public Entity.Dm_Loaihocsinhnhaptruong GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Only needs a reader already positioned on a row by Read(); it opens no connection
            // itself, and both select methods call it once per row.
            Entity.Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong = new Entity.Dm_Loaihocsinhnhaptruong();

            try
            {
                // ToString on a DBNull column returns an empty string, so a NULL in a text column
                // comes back as "" rather than null; every column name read here must exist in the
                // result set, or the indexer throws.
                objDm_Loaihocsinhnhaptruong.Loaihocsinhnhaptruongid = reader["Loaihocsinhnhaptruongid"].ToString();
                objDm_Loaihocsinhnhaptruong.Tenloaihocsinhnhaptruong = reader["Tenloaihocsinhnhaptruong"].ToString();
                objDm_Loaihocsinhnhaptruong.Ghichu = reader["Ghichu"].ToString();
                // A bit column converts straight to bool, but a NULL Ischangeable arrives as
                // DBNull and Convert.ToBoolean throws InvalidCastException for it.
                objDm_Loaihocsinhnhaptruong.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Loaihocsinhnhaptruong;
            }
            catch(SqlException objException)
            {
                // A SqlException raised while reading a column is rewrapped the same way as in the
                // other methods; any other exception type passes through unchanged.
                throw new Exception(objException.Message, objException.InnerException);
            }
        } // End GetOnlyOneEntityFromReader

        //--------------------------------
        // Delete a row in the Dm_Loaihocsinhnhaptruong
        //--------------------------------

        public void Delete(Entity.Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong)
        {                    

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Loaihocsinhnhaptruong_Del", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Only the ID is read from the entity, so an instance with just
                    // Loaihocsinhnhaptruongid set is enough to delete the row.
                    objSqlCommand.Parameters.Add("@Loaihocsinhnhaptruongid", SqlDbType.VarChar).Value = objDm_Loaihocsinhnhaptruong.Loaihocsinhnhaptruongid;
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
        // Delete a row in the Dm_Loaihocsinhnhaptruong
        //--------------------------------

        public void Delete(string strIDEntity)
        {                    

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Loaihocsinhnhaptruong_Del", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Lets callers delete by key without building an entity; both Delete overloads
                    // run the same procedure with the same parameter.
                    objSqlCommand.Parameters.Add("@Loaihocsinhnhaptruongid", SqlDbType.VarChar).Value = strIDEntity;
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
        // Gets all rows from the Dm_Loaihocsinhnhaptruong table based on the filter and order criteria.
        //--------------------------------

        public System.Collections.Generic.List<Entity.Dm_Loaihocsinhnhaptruong> SelectAllEntity(string strFilterExp)
        {

            // The list is created before the query, so a filter that matches nothing yields an
            // empty list, never null.
            System.Collections.Generic.List<Entity.Dm_Loaihocsinhnhaptruong> objRes = new System.Collections.Generic.List<Entity.Dm_Loaihocsinhnhaptruong>();

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Loaihocsinhnhaptruong_Select", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure; 
                    // strFilterExp is handed to the procedure unchanged; how it filters or orders
                    // the rows is decided there.
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    objConnection.Open();
                    // CloseConnection makes disposing the reader close the connection, and the
                    // outer using block disposes the connection as well.
                    using (IDataReader reader = objSqlCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Each row goes through GetOnlyOneEntityFromReader, so its rules
                            // (empty string for NULL text, an exception for NULL Ischangeable)
                            // apply to every row; three rows read give a list of three entities in
                            // reader order.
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
        // Get an instance of class Dm_Loaihocsinhnhaptruong from the Dm_Loaihocsinhnhaptruong table based on pk.
        //--------------------------------
		
        public Entity.Dm_Loaihocsinhnhaptruong SelectOnlyOneEntityByID(string strIDEntity) 
        {
            
            // Starts as an empty entity, so an ID with no row returns an object with a null ID and
            // Ischangeable false instead of null; callers have to test the ID to detect a miss.
            Entity.Dm_Loaihocsinhnhaptruong objRes = new Entity.Dm_Loaihocsinhnhaptruong();            

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Loaihocsinhnhaptruong_GetEntityByID", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure; 
                    // Here the ID is sent as NVarChar, while the write and delete methods send it
                    // as VarChar.
                    objSqlCommand.Parameters.Add("@loaihocsinhnhaptruongid", SqlDbType.NVarChar).Value = strIDEntity;
                    objConnection.Open();
                    // SingleRow asks for one row, and only the first row is read even if more
                    // match.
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
        // Check exits ID in Database table Dm_Loaihocsinhnhaptruong
        //--------------------------------

        public int CheckIDExitsInDB(string strID)
        {

            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    // An inline parameterised query rather than a stored procedure; the ID travels
                    // as @id and is never joined into the SQL text.
                    SqlCommand objSqlCommand = new SqlCommand("Select LoaiHocSinhNhapTruongID from Dm_Loaihocsinhnhaptruong Where (LoaiHocSinhNhapTruongID=@id)", objConnection);
                    objSqlCommand.CommandType = CommandType.Text;
                    // A null ID becomes an empty string, so the query searches for an empty ID and
                    // the method returns 0 unless such a row exists.
                    objSqlCommand.Parameters.Add("@id", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable objData = new DataTable("LOADDATA");
                    SqlDataAdapter objAdap = new SqlDataAdapter();
                    objAdap.SelectCommand = objSqlCommand;
                    objConnection.Open();
                    // Fill finds the connection already open, so it leaves it open, and the using
                    // block closes it afterwards.
                    objAdap.Fill(objData);
                    // Yields the number of matching rows: 0 when none, 1 for a single match, and
                    // more if the column repeats the value; callers can treat anything above 0 as
                    // found.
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
                    // Returns the table exactly as the procedure produces it, named LOADDATA and
                    // with whatever columns the procedure selects; no entity mapping takes place.
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Loaihocsinhnhaptruong_Load", objConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure; 
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable objData = new DataTable("LOADDATA");
                    SqlDataAdapter objAdap = new SqlDataAdapter();
                    objAdap.SelectCommand = objSqlCommand;
                    objConnection.Open();
                    objAdap.Fill(objData);                    
                    // Returning from inside the using block still disposes the connection, while
                    // the filled DataTable is disconnected and stays usable, even with zero rows.
                    return objData;
                }
            }
            catch (SqlException objException)
            {
                throw new Exception(objException.Message, objException.InnerException);
            }

        }


    } //End Dm_LoaihocsinhnhaptruongDAO
}
