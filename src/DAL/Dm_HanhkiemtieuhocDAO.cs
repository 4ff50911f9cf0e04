/*
 * Reads and writes Dm_Hanhkiemtieuhoc rows in SQL Server and maps them to and from the
 * Dm_Hanhkiemtieuhoc entity. Writes, deletes and most reads call stored procedures named
 * sp_Dm_Hanhkiemtieuhoc_*, while the id check runs an inline parameterized query. Each method
 * opens its own SqlConnection inside a using block, and that connection is disposed before the
 * method returns, so no connection or command is shared and calls can come in any order. Methods
 * that build entities route every row through GetOnlyOneEntityFromReader, and each SqlException is
 * rethrown as a plain Exception with the same message.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Common;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Inherits ConnectionString from BaseDAO; every method reads it to open a new connection of
    /// its own.
    /// </summary>
    public class Dm_HanhkiemtieuhocDAO : BaseDAO
    {
        public Dm_HanhkiemtieuhocDAO() { }
        public Dm_HanhkiemtieuhocDAO(string strConnect) : base(strConnect) { }

        /// <summary>
        /// Inserts one row through sp_Dm_Hanhkiemtieuhoc_Ins, sending all four entity fields as
        /// parameters.
        /// </summary>
        public void Create(GalnoTix.Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtieuhoc_Ins", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The id is sent as VarChar, while the name and note go as NVarChar, which
                    // carries Unicode text.
                    cmd.Parameters.Add("@Hanhkiemtieuhocid", SqlDbType.VarChar).Value = objDm_Hanhkiemtieuhoc.Hanhkiemtieuhocid;
                    cmd.Parameters.Add("@Tenhanhkiemtieuhoc", SqlDbType.NVarChar).Value = objDm_Hanhkiemtieuhoc.Tenhanhkiemtieuhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hanhkiemtieuhoc.Ghichu;
                    // The C# bool is sent as a SQL bit, so true becomes 1 and false becomes 0.
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hanhkiemtieuhoc.Ischangeable;
                  
                    cnn.Open();
                    // The using block closes the connection when it ends, including when
                    // ExecuteNonQuery throws.
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message , e.InnerException);
                // The new Exception keeps the SqlException's message and its InnerException but
                // not the SqlException itself, so SQL-specific details such as error numbers
                // cannot be reached from what is thrown. Exceptions of any other type are not
                // caught and pass out unchanged.
                throw strEx;
            }
        }


        /// <summary>
        /// Sends the same four parameters as Create, with the same types, to
        /// sp_Dm_Hanhkiemtieuhoc_Upd.
        /// </summary>
        public void Update(GalnoTix.Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtieuhoc_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@Hanhkiemtieuhocid", SqlDbType.VarChar).Value = objDm_Hanhkiemtieuhoc.Hanhkiemtieuhocid;
                    cmd.Parameters.Add("@Tenhanhkiemtieuhoc", SqlDbType.NVarChar).Value = objDm_Hanhkiemtieuhoc.Tenhanhkiemtieuhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hanhkiemtieuhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hanhkiemtieuhoc.Ischangeable;
                 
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

        public void Create_Update(GalnoTix.Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc, string IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtieuhoc_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The parameter size is 1, so a longer IsAddEdit string is cut to its first
                    // character when sent. For example, "AB" arrives as "A".
                    cmd.Parameters.Add("@flag",SqlDbType.Char,1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Hanhkiemtieuhocid", SqlDbType.VarChar).Value = objDm_Hanhkiemtieuhoc.Hanhkiemtieuhocid;
                    cmd.Parameters.Add("@Tenhanhkiemtieuhoc", SqlDbType.NVarChar).Value = objDm_Hanhkiemtieuhoc.Tenhanhkiemtieuhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hanhkiemtieuhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hanhkiemtieuhoc.Ischangeable;
                 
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
        /// Maps the row the reader currently sits on into a new entity without moving the reader.
        /// The caller must already have called Read and got true, and each named column must be
        /// present in the result set.
        /// </summary>
        public GalnoTix.Entity.Dm_Hanhkiemtieuhoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            GalnoTix.Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc = new GalnoTix.Entity.Dm_Hanhkiemtieuhoc();
            try
            {
                // DBNull.ToString() returns "", so a NULL text column becomes an empty string,
                // never null.
                objDm_Hanhkiemtieuhoc.Hanhkiemtieuhocid = reader["Hanhkiemtieuhocid"].ToString();
                objDm_Hanhkiemtieuhoc.Tenhanhkiemtieuhoc = reader["Tenhanhkiemtieuhoc"].ToString();
                objDm_Hanhkiemtieuhoc.Ghichu = reader["Ghichu"].ToString();
                // The null check short-circuits before Convert runs. A DBNull value gives false, 1
                // gives true, and 0 gives false.
                objDm_Hanhkiemtieuhoc.Ischangeable = reader["Ischangeable"] != DBNull.Value && Convert.ToBoolean(reader["Ischangeable"]);
             
                return objDm_Hanhkiemtieuhoc;
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }
        
        /// <summary>
        /// Only the entity's id is sent; the other three fields play no part in the delete.
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtieuhoc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Hanhkiemtieuhocid", SqlDbType.VarChar).Value = objDm_Hanhkiemtieuhoc.Hanhkiemtieuhocid;
                    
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
        /// Calls the same procedure as the entity overload, with the id given directly.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtieuhoc_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Hanhkiemtieuhocid", SqlDbType.VarChar).Value = strIDEntity;
                    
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
        /// Returns one entity per row from sp_Dm_Hanhkiemtieuhoc_Select for the given filter. A
        /// result with no rows gives an empty list, not null.
        /// </summary>
        public List<GalnoTix.Entity.Dm_Hanhkiemtieuhoc> SelectAllEntity(string strFilterExp)
        {
            List<GalnoTix.Entity.Dm_Hanhkiemtieuhoc> lstReturnList = new List<GalnoTix.Entity.Dm_Hanhkiemtieuhoc>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtieuhoc_Select", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    
                    //convert data to list business
                    cnn.Open();
                    // CloseConnection closes the connection when the reader is disposed; the outer
                    // using then disposes a connection that is already closed.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Each call maps only the row just read, so the list keeps the order
                            // in which the procedure returns rows.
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
        /// Starts from a blank entity, so an id with no match returns that blank entity with null
        /// strings and false, not null. Callers tell found from not found by looking at the id
        /// field.
        /// </summary>
        public GalnoTix.Entity.Dm_Hanhkiemtieuhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            GalnoTix.Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc = new GalnoTix.Entity.Dm_Hanhkiemtieuhoc();
            
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtieuhoc_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@hanhkiemtieuhocid", SqlDbType.NVarChar).Value = strIDEntity;
                    
                    cnn.Open();
                    //convert data to list business
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        // SingleRow tells the provider to expect one row, and only the first row
                        // is ever read.
                        if (reader.Read())
                        {
                            objDm_Hanhkiemtieuhoc = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                }
                return objDm_Hanhkiemtieuhoc;
            }
            catch (SqlException e)
            {
                //make the exception
                Exception strEx = new Exception(e.Message, e.InnerException);
                throw strEx;
            }
        }

        
        /// <summary>
        /// Counts rows whose HanhKiemTieuHocID equals strID and returns 0 when there are none. For
        /// example, an id held by exactly one row returns 1.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {   
                using( SqlConnection cnn = new SqlConnection( this.ConnectionString ) )
                {
	                    // strID is bound as a parameter rather than joined into the SQL text.
	                    SqlCommand cmd = new SqlCommand("Select HanhKiemTieuHocID from Dm_Hanhkiemtieuhoc " + 
                                                        "Where " +   
                                                        "(HanhKiemTieuHocID=@HanhKiemTieuHocID)",cnn );
                        cmd.CommandType = CommandType.Text;
                        // A null strID is sent as an empty string, so the lookup compares against
                        // "" rather than SQL NULL.
                        cmd.Parameters.Add("@HanhKiemTieuHocID", SqlDbType.VarChar).Value = (object)strID ?? String.Empty;

                        //fill table
                        DataTable tbl = new DataTable(@"LOADDATA");
                        SqlDataAdapter da = new SqlDataAdapter();
                        da.SelectCommand = cmd;
                        cnn.Open();
                        // Fill copies every matching row into the in-memory table before the rows
                        // are counted.
                        da.Fill(tbl);

                        if (tbl != null && tbl.Rows.Count > 0)
                        {
                            return tbl.Rows.Count;
                        }
                }
                // Reached when the query matched no row.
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
        /// Returns the result of sp_Dm_Hanhkiemtieuhoc_Load as a DataTable named LOADDATA, with
        /// columns set by the procedure rather than by the entity. The table stays usable after the
        /// connection is disposed because Fill has already copied the rows into it.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hanhkiemtieuhoc_Load", cnn);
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
