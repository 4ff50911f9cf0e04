/*
 * Reads and writes Dm_Khuyettat rows in SQL Server, converting between table rows and the
 * Dm_Khuyettat entity. Inserts, updates, deletes and list queries go through stored procedures
 * named sp_Dm_Khuyettat_*, and the id check uses an inline parameterized SELECT. Every method
 * opens and disposes its own SqlConnection, so nothing is shared between calls and they can be
 * made in any order. Row-to-entity mapping is done in GetOnlyOneEntityFromReader for both
 * SelectAllEntity and SelectOnlyOneEntityByID, and a SqlException is rethrown as a plain Exception
 * with the same message.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Common;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Each method builds its SqlConnection from the ConnectionString held by BaseDAO.
    /// </summary>
    public class Dm_KhuyettatDAO : BaseDAO
    {
        public Dm_KhuyettatDAO() { }
        public Dm_KhuyettatDAO(string strConnect) : base(strConnect) { }

        /// <summary>
        /// Inserts a row via sp_Dm_Khuyettat_Ins using the entity's four fields as parameters.
        /// </summary>
        public void Create(GalnoTix.Entity.Dm_Khuyettat objDm_Khuyettat)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Khuyettat_Ins", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The id goes as VarChar, while the name and note go as NVarChar so Unicode
                    // text is kept.
                    cmd.Parameters.Add("@Khuyettatid", SqlDbType.VarChar).Value = objDm_Khuyettat.Khuyettatid;
                    cmd.Parameters.Add("@Tenkhuyettat", SqlDbType.NVarChar).Value = objDm_Khuyettat.Tenkhuyettat;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Khuyettat.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Khuyettat.Ischangeable;
                  
                    cnn.Open();
                    // The connection is closed by the using block whether or not the procedure
                    // call throws.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message , e.InnerException);
                // Only the message and the SqlException's InnerException survive in the new
                // Exception, and other exception types are not caught here and pass through
                // unchanged.
                throw strEx;
            }
        }


        /// <summary>
        /// Same four parameters and types as Create, sent to sp_Dm_Khuyettat_Upd.
        /// </summary>
        public void Update(GalnoTix.Entity.Dm_Khuyettat objDm_Khuyettat)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Khuyettat_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@Khuyettatid", SqlDbType.VarChar).Value = objDm_Khuyettat.Khuyettatid;
                    cmd.Parameters.Add("@Tenkhuyettat", SqlDbType.NVarChar).Value = objDm_Khuyettat.Tenkhuyettat;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Khuyettat.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Khuyettat.Ischangeable;
                 
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }

        public void Create_Update(GalnoTix.Entity.Dm_Khuyettat objDm_Khuyettat, string IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Khuyettat_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // With size 1, only the first character of IsAddEdit reaches the procedure, so
                    // "EX" would be sent as "E".
                    cmd.Parameters.Add("@flag",SqlDbType.Char,1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Khuyettatid", SqlDbType.VarChar).Value = objDm_Khuyettat.Khuyettatid;
                    cmd.Parameters.Add("@Tenkhuyettat", SqlDbType.NVarChar).Value = objDm_Khuyettat.Tenkhuyettat;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Khuyettat.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Khuyettat.Ischangeable;
                 
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }


        /// <summary>
        /// Maps the current row of a reader that has already been advanced by Read; the reader is
        /// not moved here.
        /// </summary>
        public GalnoTix.Entity.Dm_Khuyettat GetOnlyOneEntityFromReader(IDataReader reader)
        {
            GalnoTix.Entity.Dm_Khuyettat objDm_Khuyettat = new GalnoTix.Entity.Dm_Khuyettat();
            try
            {
                // A NULL text column turns into "" through DBNull.ToString(), not into null.
                objDm_Khuyettat.Khuyettatid = reader["Khuyettatid"].ToString();
                objDm_Khuyettat.Tenkhuyettat = reader["Tenkhuyettat"].ToString();
                objDm_Khuyettat.Ghichu = reader["Ghichu"].ToString();
                // There is no DBNull check here, so a NULL Ischangeable makes Convert.ToBoolean
                // throw InvalidCastException. That exception is not a SqlException, so it leaves
                // the method uncaught. Non-null values map as 1 to true and 0 to false.
                objDm_Khuyettat.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
             
                return objDm_Khuyettat;
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }
        
        /// <summary>
        /// Deletes by the entity's Khuyettatid only; the other fields are not sent.
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Khuyettat objDm_Khuyettat)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Khuyettat_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Khuyettatid", SqlDbType.VarChar).Value = objDm_Khuyettat.Khuyettatid;
                    
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }
        
        /// <summary>
        /// Uses the same procedure as the entity overload, taking the id directly.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Khuyettat_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Khuyettatid", SqlDbType.VarChar).Value = strIDEntity;
                    
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }
        
        /// <summary>
        /// Builds one entity per row returned by sp_Dm_Khuyettat_Select for the filter; no rows
        /// yields an empty list, never null.
        /// </summary>
        public List<GalnoTix.Entity.Dm_Khuyettat> SelectAllEntity(string strFilterExp)
        {
            List<GalnoTix.Entity.Dm_Khuyettat> lstReturnList = new List<GalnoTix.Entity.Dm_Khuyettat>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Khuyettat_Select", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    
                    //convert data to list business
                    cnn.Open();
                    // CloseConnection closes the connection once the reader is disposed, and the
                    // outer using then disposes it.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Rows are added in the order the procedure returns them.
                            lstReturnList.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return lstReturnList;
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }
        
        /// <summary>
        /// If no row matches, the blank entity made above is returned, with null strings and false,
        /// rather than null.
        /// </summary>
        public GalnoTix.Entity.Dm_Khuyettat SelectOnlyOneEntityByID(string strIDEntity)
        {
            GalnoTix.Entity.Dm_Khuyettat objDm_Khuyettat = new GalnoTix.Entity.Dm_Khuyettat();
            
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Khuyettat_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@khuyettatid", SqlDbType.NVarChar).Value = strIDEntity;
                    
                    cnn.Open();
                    //convert data to list business
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        // Only the first row is read, in line with the SingleRow hint.
                        if (reader.Read())
                        {
                            objDm_Khuyettat = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                }
                return objDm_Khuyettat;
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }

        
        /// <summary>
        /// Returns how many rows have KhuyetTatID equal to strID, or 0 when none match. For
        /// example, one matching row returns 1.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {   
                using( SqlConnection cnn = new SqlConnection( this.ConnectionString ) )
                {
	                    // The id is passed as a bound parameter and is never joined into the SQL
	                    // text.
	                    SqlCommand cmd = new SqlCommand("Select KhuyetTatID from Dm_Khuyettat " + 
                                                        "Where " +   
                                                        "(KhuyetTatID=@KhuyetTatID)",cnn );
                        cmd.CommandType = CommandType.Text;
                        // A null strID is replaced by "", so it is compared as an empty string,
                        // not as SQL NULL.
                        cmd.Parameters.Add("@KhuyetTatID", SqlDbType.VarChar).Value = (object)strID ?? String.Empty;

                        //fill table
                        DataTable tbl = new DataTable(@"LOADDATA");
                        SqlDataAdapter da = new SqlDataAdapter();
                        da.SelectCommand = cmd;
                        cnn.Open();
                        // Every matching row is loaded into memory before the count is taken.
                        da.Fill(tbl);

                        if (tbl != null && tbl.Rows.Count > 0)
                        {
                            return tbl.Rows.Count;
                        }
                }
                // Reached when no row matched.
                return 0;
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }
        
        /// <summary>
        /// Returns sp_Dm_Khuyettat_Load's result as a DataTable named LOADDATA, with columns
        /// defined by the procedure. The filled table stays usable once the connection is disposed.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Khuyettat_Load", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    //fill to table
                    DataTable tblReturnValue = new DataTable(@"LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    cnn.Open();
                    da.Fill(tblReturnValue);

                    return tblReturnValue;
                }
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message , e.InnerException);
                throw strEx;
            }
        }
    }
}
