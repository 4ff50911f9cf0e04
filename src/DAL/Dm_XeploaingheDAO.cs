/*
 * Reads and writes Dm_Xeploainghe rows in SQL Server, mostly through stored procedures named
 * sp_Dm_Xeploainghe_*. Every method opens its own SqlConnection inside a using block, binds the
 * entity's four fields or the key as typed parameters, and runs the command, so no connection
 * outlives a call. The two entity queries share GetOnlyOneEntityFromReader to turn a row into an
 * object. That ties the column names of the Select and GetEntityByID procedures together. Each
 * method catches SqlException and throws a plain Exception carrying its message instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Common;
namespace GalnoTix.DAL
{
    public class Dm_XeploaingheDAO:BaseDAO
    {
        public Dm_XeploaingheDAO()
        {
        }
        /// <summary>
        /// The connection string given here becomes ConnectionString on BaseDAO, and each method
        /// uses it to open a new connection.
        /// </summary>
        public Dm_XeploaingheDAO(string strConnect) : base(strConnect)
        {
        }
        public void Create(GalnoTix.Entity.Dm_Xeploainghe objDm_Xeploainghe)
        {
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(this.ConnectionString))
                {
                    // Parameter names must match the stored procedure's own names. The id is sent
                    // as VarChar, while the name and note are NVarChar so they keep Unicode text.
                    SqlCommand sqlCmd = new SqlCommand("sp_Dm_Xeploainghe_Ins", sqlConnect);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.Parameters.Add("@Xeploaingheid", SqlDbType.VarChar).Value = objDm_Xeploainghe.Xeploaingheid;
                    sqlCmd.Parameters.Add("@Tenxeploainghe", SqlDbType.NVarChar).Value = objDm_Xeploainghe.Tenxeploainghe;
                    sqlCmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Xeploainghe.Ghichu;
                    sqlCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Xeploainghe.Ischangeable;
                    // The connection opens only after the command is fully built, and the using
                    // block closes it even if ExecuteNonQuery throws.
                    sqlConnect.Open();
                    sqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // The new Exception carries the SqlException's message and its InnerException, not
                // the SqlException itself, so callers cannot catch a SqlException from this class.
                // Exceptions of other types are not caught here and pass through unchanged.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        public void Update(GalnoTix.Entity.Dm_Xeploainghe objDm_Xeploainghe)
        {
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlCmd = new SqlCommand("sp_Dm_Xeploainghe_Upd", sqlConnect);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.Parameters.Add("@Xeploaingheid", SqlDbType.VarChar).Value = objDm_Xeploainghe.Xeploaingheid;
                    sqlCmd.Parameters.Add("@Tenxeploainghe", SqlDbType.NVarChar).Value = objDm_Xeploainghe.Tenxeploainghe;
                    sqlCmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Xeploainghe.Ghichu;
                    sqlCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Xeploainghe.Ischangeable;
                    sqlConnect.Open();
                    sqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
		
        public void Create_Update(GalnoTix.Entity.Dm_Xeploainghe objDm_Xeploainghe,string IsAddEdit)
        {
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlCmd = new SqlCommand("sp_Dm_Xeploainghe_InsUpd", sqlConnect);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                    sqlCmd.Parameters.Add("@Xeploaingheid", SqlDbType.VarChar).Value = objDm_Xeploainghe.Xeploaingheid;
                    sqlCmd.Parameters.Add("@Tenxeploainghe", SqlDbType.NVarChar).Value = objDm_Xeploainghe.Tenxeploainghe;
                    sqlCmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Xeploainghe.Ghichu;
                    sqlCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Xeploainghe.Ischangeable;
                    sqlConnect.Open();
                    sqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Maps the reader's current row to a new entity, so the caller must already have called
        /// Read and got true. DBNull text columns become empty strings through ToString. A NULL
        /// Ischangeable makes Convert.ToBoolean throw InvalidCastException, and a missing column
        /// throws IndexOutOfRangeException. Neither is a SqlException, so both escape the catch
        /// unchanged.
        /// </summary>
        public GalnoTix.Entity.Dm_Xeploainghe GetOnlyOneEntityFromReader(IDataReader reader)
        {
            GalnoTix.Entity.Dm_Xeploainghe objDm_Xeploainghe = new GalnoTix.Entity.Dm_Xeploainghe();
            try
            {
				objDm_Xeploainghe.Xeploaingheid = reader["Xeploaingheid"].ToString();
				objDm_Xeploainghe.Tenxeploainghe = reader["Tenxeploainghe"].ToString();
				objDm_Xeploainghe.Ghichu = reader["Ghichu"].ToString();
				objDm_Xeploainghe.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Xeploainghe;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Only the entity's id is used; the other fields play no part in the delete.
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Xeploainghe objDm_Xeploainghe)
        {
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlCmd = new SqlCommand("sp_Dm_Xeploainghe_Del", sqlConnect);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.Parameters.Add("@Xeploaingheid", SqlDbType.VarChar).Value = objDm_Xeploainghe.Xeploaingheid;
                    sqlConnect.Open();
                    sqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Uses the same procedure and parameter as the entity overload, for callers holding just
        /// the key.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlCmd = new SqlCommand("sp_Dm_Xeploainghe_Del", sqlConnect);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.Parameters.Add("@Xeploaingheid", SqlDbType.VarChar).Value = strIDEntity;
                    sqlConnect.Open();
                    sqlCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Returns one entity per row, in the order the procedure yields them, and an empty list
        /// when no row matches. The filter text is handed to the procedure as it is.
        /// </summary>
        public List<GalnoTix.Entity.Dm_Xeploainghe> SelectAllEntity(String strFilterExp)
        {
            List<GalnoTix.Entity.Dm_Xeploainghe> listResult = new List<GalnoTix.Entity.Dm_Xeploainghe>();
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlCmd = new SqlCommand("sp_Dm_Xeploainghe_Select", sqlConnect);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    sqlConnect.Open();
                    // CloseConnection closes the connection as soon as the reader is disposed; the
                    // outer using would close it anyway at the end of the block.
                    using (IDataReader reader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read()) listResult.Add(this.GetOnlyOneEntityFromReader(reader));
                    }
                }
                return listResult;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// When no row is found, the method returns the blank entity made on its first line, with
        /// null strings and Ischangeable false. It never returns null, so callers must test the id
        /// rather than compare the result with null.
        /// </summary>
        public GalnoTix.Entity.Dm_Xeploainghe SelectOnlyOneEntityByID(string strIDEntity)
        {
            GalnoTix.Entity.Dm_Xeploainghe objDm_Xeploainghe = new GalnoTix.Entity.Dm_Xeploainghe();
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlCmd = new SqlCommand("sp_Dm_Xeploainghe_GetEntityByID",sqlConnect);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    // This parameter is lower-case and NVarChar, unlike the VarChar @Xeploaingheid
                    // that the other procedures use.
                    sqlCmd.Parameters.Add("@xeploaingheid", SqlDbType.NVarChar).Value = strIDEntity;
                    sqlConnect.Open();
                    // SingleRow tells the provider only one row is wanted; in any case, only the
                    // first row is read.
                    using (IDataReader reader = sqlCmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read()) objDm_Xeploainghe = GetOnlyOneEntityFromReader(reader); 
                    }
                }
                return objDm_Xeploainghe;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Counts rows whose XepLoaiNgheID equals the given id, using inline SQL rather than a
        /// procedure. A result of 0 means no such row and 1 means one row; a duplicated key would
        /// give 2. A null id is sent as DBNull.Value. Under default SQL null handling, an equality
        /// test with NULL matches nothing, so a null id returns 0.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlCmd = new SqlCommand("Select XepLoaiNgheID from Dm_Xeploainghe Where (XepLoaiNgheID=@XepLoaiNgheID)", sqlConnect);
                    sqlCmd.CommandType = CommandType.Text;
                    sqlCmd.Parameters.Add("@XepLoaiNgheID", SqlDbType.VarChar).Value = (object)strID ?? DBNull.Value;
                    DataTable dt = new System.Data.DataTable("LOADDATA");
                    System.Data.SqlClient.SqlDataAdapter sqlDa = new System.Data.SqlClient.SqlDataAdapter();
                    sqlDa.SelectCommand = sqlCmd;
                     // Because the connection is already open, Fill leaves it open, and the using
                     // block closes it on return.
                     sqlConnect.Open();
                    sqlDa.Fill(dt);
                    if (dt == null || dt.Rows.Count == 0)
                        return 0;
                    else
                        return dt.Rows.Count;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Returns the procedure's rows as a DataTable with whatever columns it selects, without
        /// mapping them to entities. Fill copies every row into memory, so the table stays readable
        /// after the connection closes.
        /// </summary>
        public DataTable Load_Items_Into_List(String strFilterExp)
        {
            try
            {
                using (SqlConnection sqlConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlCmd = new SqlCommand("sp_Dm_Xeploainghe_Load", sqlConnect);
                    sqlCmd.CommandType = CommandType.StoredProcedure;
                    sqlCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new System.Data.DataTable("LOADDATA");
                    System.Data.SqlClient.SqlDataAdapter sqlDa = new System.Data.SqlClient.SqlDataAdapter();
                    sqlDa.SelectCommand = sqlCmd;
                    sqlConnect.Open();
                    sqlDa.Fill(dt);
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
