/*
 * Reads and writes Dm_Buoihoc rows through ADO.NET. Each method opens its own SqlConnection from
 * the inherited ConnectionString, runs one command and disposes the connection in a using block,
 * so no connection or transaction is shared between calls. Writes go through stored procedures
 * ending in _Ins, _Upd, _InsUpd and _Del. Reads use _Select, _GetEntityByID and _Load, while
 * CheckIDExitsInDB runs inline parameterised SQL. SelectAllEntity and SelectOnlyOneEntityByID turn
 * rows into entities through GetOnlyOneEntityFromReader, which fixes the column names those
 * procedures must return.
 */
using System;
using GalnoTix.Entity;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace GalnoTix.DAL
{
    public class Dm_BuoihocDAO : Common.BaseDAO 
    {
        public Dm_BuoihocDAO()
        {

        }

        public Dm_BuoihocDAO(string strConnect)
            : base(strConnect)
        {

        }
        
        /// <summary>
        /// Inserts one row by sending the four entity properties as parameters of the same names.
        /// The connection is opened only after the command is fully built, and the using block
        /// closes it even when the call throws.
        /// </summary>
        public void Create(Dm_Buoihoc objDm_Buoihoc)
        {
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Buoihoc_Ins", objSqlConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@Buoihocid", SqlDbType.VarChar).Value = objDm_Buoihoc.Buoihocid;
                    objSqlCommand.Parameters.Add("@Tenbuoihoc", SqlDbType.NVarChar).Value = objDm_Buoihoc.Tenbuoihoc;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Buoihoc.Ghichu;
                    // Sent as a SQL bit, so true arrives as 1 and false as 0.
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Buoihoc.Ischangeable;
                    objSqlConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }                                
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }		
        }

        /// <summary>
        /// Takes the same four parameters as Create, including the key Buoihocid, but sends them to
        /// the update procedure.
        /// </summary>
        public void Update(Dm_Buoihoc objDm_Buoihoc)
        {
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Buoihoc_Upd", objSqlConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@Buoihocid", SqlDbType.VarChar).Value = objDm_Buoihoc.Buoihocid;
                    objSqlCommand.Parameters.Add("@Tenbuoihoc", SqlDbType.NVarChar).Value = objDm_Buoihoc.Tenbuoihoc;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Buoihoc.Ghichu;
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Buoihoc.Ischangeable;
                    objSqlConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }                                
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }		
        }

        public void Create_Update(Dm_Buoihoc objDm_Buoihoc, string IsAddEdit)
        {
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Buoihoc_InsUpd", objSqlConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    objSqlCommand.Parameters.Add("@Buoihocid", SqlDbType.VarChar).Value = objDm_Buoihoc.Buoihocid;
                    objSqlCommand.Parameters.Add("@Tenbuoihoc", SqlDbType.NVarChar).Value = objDm_Buoihoc.Tenbuoihoc;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Buoihoc.Ghichu;
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Buoihoc.Ischangeable;
                    objSqlConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }                                
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }		
        }

        /// <summary>
        /// Maps the reader's current row, so the caller must already have called Read and got true.
        /// Each of the four named columns must be in the result set, or the indexer throws. Text
        /// columns holding DBNull become "" through ToString. A DBNull Ischangeable makes
        /// Convert.ToBoolean throw InvalidCastException, which the SqlException catch below does
        /// not intercept.
        /// </summary>
        public Dm_Buoihoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Buoihoc objDm_Buoihoc = new Dm_Buoihoc();
            try
            {
                objDm_Buoihoc.Buoihocid = reader["Buoihocid"].ToString();
                objDm_Buoihoc.Tenbuoihoc = reader["Tenbuoihoc"].ToString();
                objDm_Buoihoc.Ghichu = reader["Ghichu"].ToString();
                objDm_Buoihoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Buoihoc;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Only Buoihocid is read from the entity; its other properties have no effect on what is
        /// deleted.
        /// </summary>
        public void Delete(Dm_Buoihoc objDm_Buoihoc)
        {
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Buoihoc_Del", objSqlConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@Buoihocid", SqlDbType.VarChar).Value = objDm_Buoihoc.Buoihocid;
                    objSqlConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }                                
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }		
        }

        /// <summary>
        /// Runs the same procedure as the entity overload, with the key sent exactly as given.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Buoihoc_Del", objSqlConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@Buoihocid", SqlDbType.VarChar).Value = strIDEntity;
                    objSqlConnection.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }                                
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }		
        }

        public List<Dm_Buoihoc> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Buoihoc> alst = new List<Dm_Buoihoc>();
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Buoihoc_Select", objSqlConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    objSqlConnection.Open();
                    // CloseConnection closes the connection as soon as the reader is disposed,
                    // before the outer using block ends.
                    using (IDataReader reader = objSqlCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            alst.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
                return alst;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// When no row matches, the default-constructed entity created above is returned rather
        /// than null, so callers cannot test for null to detect a missing key.
        /// </summary>
        public Dm_Buoihoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_Buoihoc objDm_Buoihoc = new Dm_Buoihoc();
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Buoihoc_GetEntityByID", objSqlConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Unlike the other methods, the key is sent as NVarChar here, and the
                    // parameter is named in lower case.
                    objSqlCommand.Parameters.Add("@buoihocid", SqlDbType.NVarChar).Value = strIDEntity;
                    objSqlConnection.Open();
                    // SingleRow lets the provider stop after the first row; any further rows for
                    // the key are never read.
                    using (IDataReader reader = objSqlCommand.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Buoihoc = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Buoihoc;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Returns how many rows carry BuoiHocID equal to strID: 0 when absent, 1 when a single row
        /// matches, and 2 if two rows share the key. A null strID is sent as an empty string, so
        /// the query tests for an empty key instead of sending DBNull.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("Select BuoiHocID" + 
                                                              " from Dm_Buoihoc" + 
                                                              " Where (BuoiHocID=@BuoiHocID)", 
                                                              objSqlConnection);
                    objSqlCommand.CommandType = CommandType.Text;
                    objSqlCommand.Parameters.Add("@BuoiHocID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = objSqlCommand;
                    objSqlConnection.Open();
                    // Fill runs on the connection already opened above and leaves it open; the
                    // using block then closes it.
                    adp.Fill(dt);
                    if (dt == null || dt.Rows.Count == 0)
                        return 0;
                    return dt.Rows.Count;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Returns the rows of sp_Dm_Buoihoc_Load in a DataTable named LOADDATA, with whatever
        /// columns the procedure produces. Nothing here maps them to entities. When nothing
        /// matches, the table comes back with no rows rather than null.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection objSqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Buoihoc_Load", objSqlConnection);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = objSqlCommand;
                    objSqlConnection.Open();
                    adp.Fill(dt);
                    return dt;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

    }
}
