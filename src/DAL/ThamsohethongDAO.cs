/*
 * Reads and writes rows of the Thamsohethong table through stored procedures, converting them to
 * and from Thamsohethong objects whose five properties are all strings. Each method opens a fresh
 * SqlConnection from the ConnectionString supplied by BaseDAO and closes it before returning, so
 * nothing is kept between calls. Create, Update and Create_Update send all five properties, while
 * the two Delete overloads and the lookups use only Donvisudungid as the key.
 * GetOnlyOneEntityFromReader shapes each row read back into an object, and a SqlException anywhere
 * is rethrown as a plain Exception.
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
    /// Data access for the Thamsohethong table; it holds no fields of its own beyond what BaseDAO
    /// provides.
    /// </summary>
    public class ThamsohethongDAO:BaseDAO
    {
        #region Contructors
        /// <summary>
        /// Relies on the BaseDAO parameterless constructor for ConnectionString.
        /// </summary>
        public ThamsohethongDAO()
        {
        }
        /// <summary>
        /// Passes strConnect to BaseDAO, and each method later reads it as ConnectionString.
        /// </summary>
        public ThamsohethongDAO(string strConnect): base(strConnect)
        {
    
        }
        #endregion
        #region METHODs
        /// <summary>
        /// Inserts one row through sp_Thamsohethong_Ins with all five properties. Nothing is
        /// returned, so success is signalled only by the absence of an exception.
        /// </summary>
        public void Create (Thamsohethong objThamsohethong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Thamsohethong_Ins", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Text parameters get no explicit size, so each is sized from its value.
                    // Tendonvisudung goes out as NVarChar and the rest as VarChar.
                    cmd.Parameters.Add ("@Donvisudungid", SqlDbType.VarChar).Value = objThamsohethong.Donvisudungid;
                    cmd.Parameters.Add ("@Tendonvisudung", SqlDbType.NVarChar).Value = objThamsohethong.Tendonvisudung;
                    cmd.Parameters.Add ("@Hockyid", SqlDbType.VarChar).Value = objThamsohethong.Hockyid;
                    cmd.Parameters.Add ("@Namhocid", SqlDbType.VarChar).Value = objThamsohethong.Namhocid;
                    cmd.Parameters.Add("@Maychu", SqlDbType.VarChar).Value = objThamsohethong.Maychu;
                    // The connection opens only once the command is complete, and the using block
                    // closes it even if execution fails.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }

            }
            catch (SqlException ex)
            {
                // The caller gets a plain Exception carrying the SqlException's message, with the
                // SqlException's InnerException as its inner exception. Other exception types are
                // not caught here.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Sends the same five values as Create to sp_Thamsohethong_Upd, and the procedure
        /// determines which row they update.
        /// </summary>
        public void Update (Thamsohethong objThamsohethong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Thamsohethong_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add ("@Donvisudungid", SqlDbType.VarChar).Value = objThamsohethong.Donvisudungid;
                    cmd.Parameters.Add("@Tendonvisudung", SqlDbType.NVarChar).Value = objThamsohethong.Tendonvisudung;
                    cmd.Parameters.Add("@Hockyid", SqlDbType.VarChar).Value = objThamsohethong.Hockyid;
                    cmd.Parameters.Add("@Namhocid", SqlDbType.VarChar).Value = objThamsohethong.Namhocid;
                    cmd.Parameters.Add ("@Maychu", SqlDbType.VarChar).Value = objThamsohethong.Maychu;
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
        /// Inserts or updates through sp_Thamsohethong_InsUpd, and the procedure picks the action
        /// from IsAddEdit; the method itself never inspects the flag.
        /// </summary>
        public void Create_Update (Thamsohethong objThamsohethong, string IsAddEdit)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Thamsohethong_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // @flag is a Char parameter one character wide, so a single character is
                    // expected.
                    cmd.Parameters.Add ("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add ("@Donvisudungid", SqlDbType.VarChar).Value = objThamsohethong.Donvisudungid;
                    cmd.Parameters.Add ("@Tendonvisudung", SqlDbType.NVarChar).Value = objThamsohethong.Tendonvisudung;
                    cmd.Parameters.Add ("@Hockyid", SqlDbType.VarChar).Value = objThamsohethong.Hockyid;
                    cmd.Parameters.Add ("@Namhocid", SqlDbType.VarChar).Value = objThamsohethong.Namhocid;
                    cmd.Parameters.Add ("@Maychu", SqlDbType.VarChar).Value = objThamsohethong.Maychu;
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
        /// Builds a new entity from the row the reader currently points at, so Read must already
        /// have returned true. The reader must have the columns Donvisudungid, Tendonvisudung,
        /// Hockyid, Namhocid and Maychu, all copied as text.
        /// </summary>
        public Thamsohethong GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Thamsohethong objThamsohethong=new Thamsohethong ();

            try
            {
            
                // ToString turns a DBNull column into an empty string, so none of the five
                // properties comes back null.
                objThamsohethong.Donvisudungid = reader["Donvisudungid"].ToString();
                objThamsohethong.Tendonvisudung = reader["Tendonvisudung"].ToString();
                objThamsohethong.Hockyid = reader["Hockyid"].ToString();
                objThamsohethong.Namhocid = reader["Namhocid"].ToString();
                objThamsohethong.Maychu = reader["Maychu"].ToString();
                return objThamsohethong;

            }
            catch (SqlException ex)
            {

                throw new Exception(ex.Message,ex.InnerException);
            }
        }
        /// <summary>
        /// Only the key Donvisudungid is taken from the entity, and the other four properties play
        /// no part in the delete.
        /// </summary>
        public void Delete ( Thamsohethong  objThamsohethong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Thamsohethong_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add ("@Donvisudungid", SqlDbType.VarChar).Value = objThamsohethong.Donvisudungid;        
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
        /// Runs the same delete procedure when the caller has just the key string.
        /// </summary>
        public void Delete (string strIDEntity)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Thamsohethong_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add ("@Donvisudungid", SqlDbType.VarChar).Value = strIDEntity;    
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
        /// Collects every row that sp_Thamsohethong_Select returns for the filter into a list, in
        /// reader order. No rows give an empty list rather than null.
        /// </summary>
        public List<Thamsohethong> SelectAllEntity(string strFilterExp)
        {
            List<Thamsohethong> enList = new List<Thamsohethong>();
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Thamsohethong_Select", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter text is passed to the procedure as a parameter, and its meaning
                    // is defined there.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // CloseConnection shuts the connection when the reader is disposed, before the
                    // outer using disposes it.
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
        /// Fetches one entity by key. A miss returns the new default-valued entity created above
        /// instead of null, so callers must check a property such as Donvisudungid to tell a miss
        /// from a hit.
        /// </summary>
        public Thamsohethong SelectOnlyOneEntityByID(string strIDEntity)
        {
            Thamsohethong enitem = new Thamsohethong();
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Thamsohethong_GetEntityByID", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The key is sent as NVarChar under the name @donvisudungid.
                    cmd.Parameters.Add("@donvisudungid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // At most the first row is consumed, and SingleRow lets the provider stop
                    // after it.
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
	    /// Returns how many rows have DonViSuDungID equal to strID, through a parameterized text
	    /// query. Zero means the key is not present, and one matching row returns 1.
	    /// </summary>
	    public int CheckIDExitsInDB(string strID)
	    {
		    try 
	        {	
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select DonViSuDungID from Thamsohethong Where (DonViSuDungID=@id)", conn);
                    cmd.CommandType = CommandType.Text;
                    // A null strID is replaced by an empty string before being sent, so the query
                    // always receives a non-null value.
                    cmd.Parameters.Add("@id", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable dtb = new DataTable ("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter ();
                    adp.SelectCommand = cmd;    
                    conn.Open();
                    // Fill keeps the manually opened connection open, and the using block closes
                    // it once the count is taken.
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
        /// Hands back the untyped result of sp_Thamsohethong_Load as a DataTable named LOADDATA,
        /// with whatever columns the procedure returns. It is meant for callers that bind to a
        /// table rather than to entities.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection (this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand ("sp_Thamsohethong_Load", conn);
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
