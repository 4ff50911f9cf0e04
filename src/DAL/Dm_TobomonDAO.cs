/*
 * Reads and writes Dm_Tobomon records keyed by the single string Tobomonid. Each method calls one
 * sp_Dm_Tobomon_* procedure or, for the existence check, one parameterized text query. Except for
 * GetOnlyOneEntityFromReader, each method opens and disposes its own SqlConnection from the
 * ConnectionString inherited from BaseDAO, so there is no shared state and no required call order.
 * Entities go out as parameters on writes and come back through GetOnlyOneEntityFromReader on
 * reads, and a SqlException is rethrown as a plain Exception with the same message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;  
using Common;
using GalnoTix.Entity;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Holds no fields of its own; instances differ only in the connection string handed to
    /// BaseDAO.
    /// </summary>
    public class Dm_TobomonDAO : BaseDAO
    {
        public Dm_TobomonDAO()
            : base() { }
        public Dm_TobomonDAO(string strConnect)
            : base(strConnect) { }

        /// <summary>
        /// Thêm một đối tượng vào trong Database
        /// </summary>
        /// <name>Create (C.R.U.D)</name>
        public void Create(Dm_Tobomon objDm_Tobomon)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Tobomon_Ins", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@Tobomonid", SqlDbType.VarChar).Value = objDm_Tobomon.Tobomonid;
                    objSqlCommand.Parameters.Add("@Tentobomon", SqlDbType.NVarChar).Value = objDm_Tobomon.Tentobomon;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Tobomon.Ghichu;
                    // Ischangeable is a bool sent as a SQL bit, so true is stored as 1 and false
                    // as 0.
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tobomon.Ischangeable;
                    objSqlConnect.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException exSql)
            {
                // Wraps only SqlException, passing on its message and its own InnerException, so
                // callers cannot catch SqlException from this method; failures of other types
                // propagate as thrown.
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }

        /// <summary>
        /// Cập nhật một đối tượng vào trong Database
        /// </summary>
        /// <name>Update (C.R.U.D)</name>
        public void Update(Dm_Tobomon objDm_Tobomon)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Tobomon_Upd", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@Tobomonid", SqlDbType.VarChar).Value = objDm_Tobomon.Tobomonid;
                    objSqlCommand.Parameters.Add("@Tentobomon", SqlDbType.NVarChar).Value = objDm_Tobomon.Tentobomon;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Tobomon.Ghichu;
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tobomon.Ischangeable;
                    objSqlConnect.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException exSql)
            {
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }

        /// <summary>
        /// Thêm mới hoặc cập nhật một đối tượng vào trong Database
        /// </summary>
        /// <name>Create_Update (C.R.U.D)</name>
        public void Create_Update(Dm_Tobomon objDm_Tobomon, string IsAddEdit)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Tobomon_InsUpd", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // IsAddEdit goes as a one-character Char, so only its first character reaches
                    // sp_Dm_Tobomon_InsUpd, which picks insert or update from it.
                    objSqlCommand.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    objSqlCommand.Parameters.Add("@Tobomonid", SqlDbType.VarChar).Value = objDm_Tobomon.Tobomonid;
                    objSqlCommand.Parameters.Add("@Tentobomon", SqlDbType.NVarChar).Value = objDm_Tobomon.Tentobomon;
                    objSqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Tobomon.Ghichu;
                    objSqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tobomon.Ischangeable;
                    objSqlConnect.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException exSql)
            {
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }

        /// <summary>
        /// Trả về một đối tượng chứa dữ liệu trong Database
        /// </summary>
        /// <name>GetOnlyOneEntityFromReader (C.R.U.D)</name>
        public Dm_Tobomon GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Requires a reader positioned on a row. String columns go through ToString, so NULL
            // becomes an empty string. Convert.ToBoolean on a NULL Ischangeable (DBNull) throws
            // InvalidCastException, which the SqlException handler does not catch. Example: a row
            // with Ghichu NULL and Ischangeable 1 maps to Ghichu "" and Ischangeable true.
            Dm_Tobomon objDm_Tobomon = new Dm_Tobomon();
            try
            {
                objDm_Tobomon.Tobomonid = reader["Tobomonid"].ToString();
                objDm_Tobomon.Tentobomon = reader["Tentobomon"].ToString();
                objDm_Tobomon.Ghichu = reader["Ghichu"].ToString();
                objDm_Tobomon.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Tobomon;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Xóa một đối tượng trong Database
        /// </summary>
        /// <name>Delete (C.R.U.D)</name>
        public void Delete(Dm_Tobomon objDm_Tobomon)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Tobomon_Del", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Only Tobomonid is read from the object; its other properties have no effect
                    // on which row sp_Dm_Tobomon_Del removes.
                    objSqlCommand.Parameters.Add("@Tobomonid", SqlDbType.VarChar).Value = objDm_Tobomon.Tobomonid;
                    objSqlConnect.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException exSql)
            {
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }

        /// <summary>
        /// Xóa một đối tượng trong Database
        /// </summary>
        /// <name>Delete (C.R.U.D)</name>
        public void Delete(String strIDEntity)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Tobomon_Del", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Same procedure and parameter as the overload above, for callers that hold
                    // only the id string.
                    objSqlCommand.Parameters.Add("@Tobomonid", SqlDbType.VarChar).Value = strIDEntity;
                    objSqlConnect.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException exSql)
            {
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }

        /// <summary>
        /// Trả về một tập đối tượng dữ liệu trong Database
        /// </summary>
        /// <name>SelectAllEntity (C.R.U.D)</name>
        public List<Dm_Tobomon> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Tobomon> lstDm_Tobomon = new List<Dm_Tobomon>();
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Tobomon_Select", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // The filter is passed unchanged to sp_Dm_Tobomon_Select, which decides how it
                    // limits the rows.
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    objSqlConnect.Open();
                    // With CloseConnection, disposing the reader closes the connection as soon as
                    // reading ends.
                    using (IDataReader reader = objSqlCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        // Adds one entity per row in result order; an empty result yields an empty
                        // list, not null.
                        while (reader.Read())
                            lstDm_Tobomon.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
                return lstDm_Tobomon;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Trả về một đối tượng trong Database
        /// </summary>
        /// <name>SelectOnlyOneEntityByID (C.R.U.D)</name>
        public Dm_Tobomon SelectOnlyOneEntityByID(String strIDEntity)
        {
            // Created up front, so an id with no row returns an empty entity, with null strings
            // and Ischangeable false, rather than null.
            Dm_Tobomon objDm_Tobomon = new Dm_Tobomon();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlCommand = new SqlCommand("sp_Dm_Tobomon_GetEntityByID", sqlConnection);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    // Here the id goes as NVarChar, while Create, Update, Delete and
                    // CheckIDExitsInDB send it as VarChar.
                    sqlCommand.Parameters.Add("@tobomonid", SqlDbType.NVarChar).Value = strIDEntity;
                    sqlConnection.Open();
                    // SingleRow together with the single if means at most the first returned row
                    // is mapped.
                    using (IDataReader sqlReader = sqlCommand.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (sqlReader.Read())
                        {
                            objDm_Tobomon = GetOnlyOneEntityFromReader(sqlReader);
                        }
                    }
                }
                return objDm_Tobomon;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Kiểm tra ID đã tồn tại chưa
        /// </summary>
        /// <name>CheckIDExitsInDB (C.R.U.D)</name>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("Select ToBoMonID from Dm_Tobomon Where (ToBoMonID=@ToBoMonID)", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.Text;
                    // A null id becomes DBNull.Value, and under the default ANSI_NULLS setting
                    // "ToBoMonID = NULL" matches no row, so a null id yields 0.
                    objSqlCommand.Parameters.Add("@ToBoMonID", SqlDbType.VarChar).Value = (object)strID ?? DBNull.Value;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = objSqlCommand;
                    objSqlConnect.Open();
                    da.Fill(dt);
                    if (dt == null || dt.Rows.Count == 0) return 0;
                    // Returns the count of rows with this id: 0 when absent, otherwise at least 1,
                    // so callers compare the result with 0.
                    return dt.Rows.Count;
                }
            }
            catch (SqlException exSql)
            {
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }

        /// <summary>
        /// Trả về một tập đối tượng dữ liệu trong Database
        /// </summary>
        /// <name>Load_Items_Into_List (C.R.U.D)</name>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    // Returns the raw rows of sp_Dm_Tobomon_Load in a DataTable named LOADDATA,
                    // with whatever columns the procedure yields, instead of mapped entities.
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Tobomon_Load", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = objSqlCommand;
                    objSqlConnect.Open();
                    da.Fill(dt);
                    // The filled table is disconnected from the database, so it stays usable after
                    // the using block disposes the connection.
                    return dt;
                }
            }
            catch (SqlException exSql)
            {
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }
    }
}
