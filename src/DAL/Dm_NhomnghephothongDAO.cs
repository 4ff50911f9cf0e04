/*
 * Maps rows of the Dm_Nhomnghephothong table to Dm_Nhomnghephothong objects and back, using one
 * stored procedure per operation plus one parameterized text query. Every method builds its own
 * SqlConnection from the inherited ConnectionString, opens it, runs one command and lets the using
 * block close it, so calls share no state and no method depends on another having run first.
 * Writes send the four entity properties as parameters, and reads turn each row into an entity
 * through GetOnlyOneEntityFromReader, which both SelectAllEntity and SelectOnlyOneEntityByID call.
 * Only SqlException is caught, and it is rethrown as a plain Exception with the same message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using GalnoTix.Entity;
using Common;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Data access for one table; it declares no fields of its own and uses only the connection
    /// string held by BaseDAO.
    /// </summary>
    public class Dm_NhomnghephothongDAO:BaseDAO
    {
        #region Contructors
        /// <summary>
        /// Leaves ConnectionString to whatever the BaseDAO parameterless constructor sets.
        /// </summary>
        public Dm_NhomnghephothongDAO()
        {
        }
        /// <summary>
        /// Hands strConnect to BaseDAO, and every method reads it back through ConnectionString
        /// when it opens a connection.
        /// </summary>
        public Dm_NhomnghephothongDAO(string strConnect): base(strConnect)
        {
    
        }
        #endregion
        #region METHODs
        /// <summary>
        /// Inserts one row by calling sp_Dm_Nhomnghephothong_Ins with all four entity properties.
        /// It returns nothing, so a caller learns of a failure only through the exception.
        /// </summary>
        public void Create (Dm_Nhomnghephothong objDm_Nhomnghephothong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Dm_Nhomnghephothong_Ins", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // String parameters are added without a size, so ADO.NET sizes each one from
                    // the value it is given.
                    cmd.Parameters.Add ("@Nhomnghephothongid", SqlDbType.VarChar).Value = objDm_Nhomnghephothong.Nhomnghephothongid;
                    cmd.Parameters.Add ("@Tennhomnghephothong", SqlDbType.NVarChar).Value = objDm_Nhomnghephothong.Tennhomnghephothong;
                    cmd.Parameters.Add ("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nhomnghephothong.Ghichu;
                    cmd.Parameters.Add ("@Ischangeable", SqlDbType.Bit).Value = objDm_Nhomnghephothong.Ischangeable;
                    // The connection is opened only after every parameter is set, and the using
                    // block closes it even when ExecuteNonQuery throws.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }

            }
            catch (SqlException ex)
            {
                // Callers receive a plain Exception whose message is the SqlException's message
                // and whose inner exception is the SqlException's own InnerException. Exceptions
                // of other types pass through unchanged.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Sends the same four parameters as Create to sp_Dm_Nhomnghephothong_Upd, and the
        /// procedure decides from these values which row changes.
        /// </summary>
        public void Update (Dm_Nhomnghephothong objDm_Nhomnghephothong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Dm_Nhomnghephothong_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add ("@Nhomnghephothongid", SqlDbType.VarChar).Value = objDm_Nhomnghephothong.Nhomnghephothongid;
                    cmd.Parameters.Add ("@Tennhomnghephothong", SqlDbType.NVarChar).Value = objDm_Nhomnghephothong.Tennhomnghephothong;
                    cmd.Parameters.Add ("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nhomnghephothong.Ghichu;
                    cmd.Parameters.Add ("@Ischangeable", SqlDbType.Bit).Value = objDm_Nhomnghephothong.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        public void Create_Update (Dm_Nhomnghephothong objDm_Nhomnghephothong, string IsAddEdit)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Dm_Nhomnghephothong_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // @flag is declared as a Char parameter one character wide, so callers should
                    // pass a single character.
                    cmd.Parameters.Add ("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add ("@Nhomnghephothongid", SqlDbType.VarChar).Value = objDm_Nhomnghephothong.Nhomnghephothongid;
                    cmd.Parameters.Add ("@Tennhomnghephothong", SqlDbType.NVarChar).Value = objDm_Nhomnghephothong.Tennhomnghephothong;
                    cmd.Parameters.Add ("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nhomnghephothong.Ghichu;
                    cmd.Parameters.Add ("@Ischangeable", SqlDbType.Bit).Value = objDm_Nhomnghephothong.Ischangeable;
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
        /// Copies the current row of a reader that is already positioned into a new entity, so the
        /// caller must have called Read and got true, as both select methods do. The reader must
        /// expose the columns Nhomnghephothongid, Tennhomnghephothong, Ghichu and Ischangeable.
        /// </summary>
        public Dm_Nhomnghephothong GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Nhomnghephothong objDm_Nhomnghephothong=new Dm_Nhomnghephothong ();

            try
            {
            
                // A DBNull column becomes an empty string through ToString, so the three text
                // properties come back non-null.
                objDm_Nhomnghephothong.Nhomnghephothongid = reader["Nhomnghephothongid"].ToString();
                objDm_Nhomnghephothong.Tennhomnghephothong = reader["Tennhomnghephothong"].ToString();
                objDm_Nhomnghephothong.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean takes the bool value of a bit column. A DBNull here throws
                // InvalidCastException, which the SqlException handler below does not catch.
                objDm_Nhomnghephothong.Ischangeable = Convert.ToBoolean (reader["Ischangeable"]);
                return objDm_Nhomnghephothong;

            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message,ex.InnerException);
            }
        }
        /// <summary>
        /// Deletes by key only: of the entity, just Nhomnghephothongid is sent, so the other
        /// properties are ignored.
        /// </summary>
        public void Delete ( Dm_Nhomnghephothong  objDm_Nhomnghephothong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Dm_Nhomnghephothong_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add ("@Nhomnghephothongid", SqlDbType.VarChar).Value = objDm_Nhomnghephothong.Nhomnghephothongid;        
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
        /// Calls the same procedure as the entity overload, for callers that hold only the key.
        /// </summary>
        public void Delete (string strIDEntity)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Dm_Nhomnghephothong_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add ("@Nhomnghephothongid", SqlDbType.VarChar).Value = strIDEntity;    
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
        /// Returns every row that sp_Dm_Nhomnghephothong_Select yields for the filter, as entities
        /// in the order the reader delivers them. An empty result gives an empty list, not null.
        /// </summary>
        public List<Dm_Nhomnghephothong> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Nhomnghephothong> enList = new List<Dm_Nhomnghephothong>();
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhomnghephothong_Select", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter goes to the procedure as a parameter value, and the procedure
                    // decides how to apply it.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // CloseConnection closes the connection when the reader is disposed, and the
                    // outer using disposes the connection again afterwards.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            enList.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return enList;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Looks up one entity by key. When no row matches, the result is the freshly constructed
        /// entity with default property values rather than null, so callers must test a property to
        /// detect a miss.
        /// </summary>
        public Dm_Nhomnghephothong SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_Nhomnghephothong enitem = new Dm_Nhomnghephothong();
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhomnghephothong_GetEntityByID", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The key is sent as NVarChar under the name @nhomnghephothongid.
                    cmd.Parameters.Add("@nhomnghephothongid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // Only the first row is read, and SingleRow tells the provider that no more
                    // are needed.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read ())
                        {
                            enitem = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                }
                return enitem;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
	    /// <summary>
	    /// Counts the rows whose NhomNghePhoThongID equals strID, using a parameterized text query.
	    /// A result of 0 means the key is absent, and any positive value means it exists. For
	    /// example, two matching rows give 2 and none give 0.
	    /// </summary>
	    public int CheckIDExitsInDB(string strID)
	    {
		    try 
	        {	
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select NhomNghePhoThongID from Dm_Nhomnghephothong Where (NhomNghePhoThongID=@id)", conn);
                    cmd.CommandType = CommandType.Text;
                    // A null strID is sent as an empty string, so the query never receives a null
                    // key.
                    cmd.Parameters.Add("@id", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable dtb = new DataTable ("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter ();
                    adp.SelectCommand = cmd;    
                    conn.Open();
                    // Fill finds the connection already open and leaves it open, and the using
                    // block closes it after the count is read.
                    adp.Fill(dtb);
                    if(dtb!=null && dtb.Rows.Count>0)
                        return dtb.Rows.Count;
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
        /// Returns the raw result of sp_Dm_Nhomnghephothong_Load as a DataTable named LOADDATA,
        /// with whatever columns the procedure selects. It serves callers that bind to a table
        /// instead of to entities.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Dm_Nhomnghephothong_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add ("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtb = new DataTable ("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter ();
                    adp.SelectCommand = cmd;
                    conn.Open();
                    adp.Fill(dtb);
                    return dtb;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
    }
}
