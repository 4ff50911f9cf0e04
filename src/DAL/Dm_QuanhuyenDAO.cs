/*
 * Reads and writes Dm_Quanhuyen records, whose key has two string parts, Fk_Tinhid and
 * Quanhuyenid. It calls SQL Server stored procedures named sp_Dm_Quanhuyen_* and, for the
 * existence check, one parameterized text query. Every method except GetOnlyOneEntityFromReader
 * opens its own SqlConnection from the inherited ConnectionString, runs one command and lets the
 * using block close it, so calls share no state and need no particular order. Write methods copy
 * entity properties into parameters, while SelectAllEntity and SelectOnlyOneEntityByID turn result
 * rows into entities through GetOnlyOneEntityFromReader. A SqlException is rethrown as a plain
 * Exception carrying the same message.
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
    /// Declares no fields of its own; the connection string comes from BaseDAO, so one instance can
    /// serve any number of calls.
    /// </summary>
    public class Dm_QuanhuyenDAO : BaseDAO
    {
        public Dm_QuanhuyenDAO()
            : base() { }
        /// <summary>
        /// Passes strConnect to the BaseDAO constructor; the parameterless constructor above leaves
        /// the connection string to BaseDAO.
        /// </summary>
        public Dm_QuanhuyenDAO(string strConnect)
            : base(strConnect) { }

        /// <summary>
        /// Thêm một đối tượng vào trong Database
        /// </summary>
        /// <name>Create (C.R.U.D)</name>
        public void Create(Dm_Quanhuyen objDm_Quanhuyen)
        {
            try
            {
                // The using block disposes the connection whether ExecuteNonQuery succeeds or
                // throws, so a failed insert does not leave it open.
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Quanhuyen_Ins", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Parameters are added by name with no size, so the names must match the
                    // procedure's. A null property leaves the parameter without a value, which SQL
                    // Server reports as a missing argument unless the procedure has a default;
                    // CheckIDExitsInDB maps null to DBNull.Value instead.
                    objSqlCommand.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Fk_Tinhid;
                    objSqlCommand.Parameters.Add("@Quanhuyenid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Quanhuyenid;
                    objSqlCommand.Parameters.Add("@Tenquanhuyen", SqlDbType.NVarChar).Value = objDm_Quanhuyen.Tenquanhuyen;
                    objSqlCommand.Parameters.Add("@Tenquanhuyen_Vt", SqlDbType.NVarChar).Value = objDm_Quanhuyen.Tenquanhuyen_Vt;
                    objSqlCommand.Parameters.Add("@Vungdialyid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Vungdialyid;
                    objSqlConnect.Open();
                    objSqlCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException exSql)
            {
                // Only SqlException is caught. The new Exception keeps the message but takes the
                // SqlException's own InnerException, not the SqlException itself, so callers
                // cannot catch SqlException or read its error Number; other exception types pass
                // through unchanged.
                throw new Exception(exSql.Message, exSql.InnerException);
            }
        }

        /// <summary>
        /// Cập nhật một đối tượng vào trong Database
        /// </summary>
        /// <name>Update (C.R.U.D)</name>
        public void Update(Dm_Quanhuyen objDm_Quanhuyen)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Quanhuyen_Upd", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Sends the same five values as Create; which of them locate the row to change
                    // is decided inside sp_Dm_Quanhuyen_Upd.
                    objSqlCommand.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Fk_Tinhid;
                    objSqlCommand.Parameters.Add("@Quanhuyenid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Quanhuyenid;
                    objSqlCommand.Parameters.Add("@Tenquanhuyen", SqlDbType.NVarChar).Value = objDm_Quanhuyen.Tenquanhuyen;
                    objSqlCommand.Parameters.Add("@Tenquanhuyen_Vt", SqlDbType.NVarChar).Value = objDm_Quanhuyen.Tenquanhuyen_Vt;
                    objSqlCommand.Parameters.Add("@Vungdialyid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Vungdialyid;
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
        public void Create_Update(Dm_Quanhuyen objDm_Quanhuyen, string IsAddEdit)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Quanhuyen_InsUpd", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // The flag is a one-character Char parameter, so a longer IsAddEdit is cut to
                    // its first character, and sp_Dm_Quanhuyen_InsUpd chooses insert or update
                    // from it.
                    objSqlCommand.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    objSqlCommand.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Fk_Tinhid;
                    objSqlCommand.Parameters.Add("@Quanhuyenid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Quanhuyenid;
                    objSqlCommand.Parameters.Add("@Tenquanhuyen", SqlDbType.NVarChar).Value = objDm_Quanhuyen.Tenquanhuyen;
                    objSqlCommand.Parameters.Add("@Tenquanhuyen_Vt", SqlDbType.NVarChar).Value = objDm_Quanhuyen.Tenquanhuyen_Vt;
                    objSqlCommand.Parameters.Add("@Vungdialyid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Vungdialyid;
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
        public Dm_Quanhuyen GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // The reader must already sit on a row, meaning Read returned true. Each column is
            // read by name and turned into text with ToString, so a NULL column (DBNull) becomes
            // an empty string, not null. A missing column name throws IndexOutOfRangeException,
            // which the SqlException handler does not catch.
            Dm_Quanhuyen objDm_Quanhuyen = new Dm_Quanhuyen();
            try
            {
                objDm_Quanhuyen.Fk_Tinhid = reader["Fk_Tinhid"].ToString();
                objDm_Quanhuyen.Quanhuyenid = reader["Quanhuyenid"].ToString();
                objDm_Quanhuyen.Tenquanhuyen = reader["Tenquanhuyen"].ToString();
                objDm_Quanhuyen.Tenquanhuyen_Vt = reader["Tenquanhuyen_Vt"].ToString();
                objDm_Quanhuyen.Vungdialyid = reader["Vungdialyid"].ToString();
                return objDm_Quanhuyen;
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
        public void Delete(Dm_Quanhuyen objDm_Quanhuyen)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    // Only the two key properties are read from the object, so an object with just
                    // the key set is enough and its other properties have no effect.
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Quanhuyen_Del", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // Both parts of the key are sent from the object.
                    objSqlCommand.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Fk_Tinhid;
                    objSqlCommand.Parameters.Add("@Quanhuyenid", SqlDbType.VarChar).Value = objDm_Quanhuyen.Quanhuyenid;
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
        public void Delete(String strID1, String strID2)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Quanhuyen_Del", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // strID1 fills @Fk_Tinhid and strID2 fills @Quanhuyenid, the same order used
                    // by SelectOnlyOneEntityByID and CheckIDExitsInDB; swapping the arguments
                    // addresses a different key.
                    objSqlCommand.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = strID1;
                    objSqlCommand.Parameters.Add("@Quanhuyenid", SqlDbType.VarChar).Value = strID2;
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
        public List<Dm_Quanhuyen> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Quanhuyen> lstDm_Quanhuyen = new List<Dm_Quanhuyen>();
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Quanhuyen_Select", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    // The filter text is passed unchanged to sp_Dm_Quanhuyen_Select, which alone
                    // decides how it restricts the rows.
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    objSqlConnect.Open();
                    // With CloseConnection, disposing the reader closes the connection; the outer
                    // using then disposes a connection that is already closed.
                    using (IDataReader reader = objSqlCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        // Adds one entity per row in the order the procedure returns them; no rows
                        // gives an empty list, never null.
                        while (reader.Read())
                            lstDm_Quanhuyen.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
                return lstDm_Quanhuyen;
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
        public Dm_Quanhuyen SelectOnlyOneEntityByID(String strID1, String strID2)
        {
            // Created before the query, so when no row matches, the caller gets this empty entity
            // with every string property null instead of a null reference. For example, keys "01"
            // and "999" with no such row return an object whose Quanhuyenid is null, so callers
            // test a property rather than the reference.
            Dm_Quanhuyen objDm_Quanhuyen = new Dm_Quanhuyen();
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlCommand = new SqlCommand("sp_Dm_Quanhuyen_GetEntityByID", sqlConnection);
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.Add("@fk_tinhid", SqlDbType.VarChar).Value = strID1;
                    sqlCommand.Parameters.Add("@quanhuyenid", SqlDbType.VarChar).Value = strID2;
                    sqlConnection.Open();
                    // SingleRow asks the provider for one row, and the if below maps at most the
                    // first row; further matches are ignored.
                    using (IDataReader sqlReader = sqlCommand.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (sqlReader.Read())
                        {
                            objDm_Quanhuyen = GetOnlyOneEntityFromReader(sqlReader);
                        }
                    }
                }
                return objDm_Quanhuyen;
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
        public int CheckIDExitsInDB(string strID1, string strID2)
        {
            try
            {
                using (SqlConnection objSqlConnect = new SqlConnection(ConnectionString))
                {
                    SqlCommand objSqlCommand = new SqlCommand("Select FK_TinhID,QuanHuyenID from Dm_Quanhuyen Where (FK_TinhID=@FK_TinhID AND QuanHuyenID=@QuanHuyenID)", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.Text;
                    // A null id is sent as DBNull.Value, and under SQL Server's default ANSI_NULLS
                    // setting "= NULL" matches nothing, so a null id makes the method return 0.
                    objSqlCommand.Parameters.Add("@FK_TinhID", SqlDbType.VarChar).Value = (object)strID1 ?? DBNull.Value;
                    objSqlCommand.Parameters.Add("@QuanHuyenID", SqlDbType.VarChar).Value = (object)strID2 ?? DBNull.Value;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = objSqlCommand;
                    objSqlConnect.Open();
                    da.Fill(dt);
                    // Returns the number of matching rows, not a bool: 0 means the key is free and
                    // 1 or more means it is taken, so callers compare with 0.
                    if (dt == null || dt.Rows.Count == 0) return 0;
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
                    // Unlike SelectAllEntity, this gives back the rows as a DataTable named
                    // LOADDATA, holding whatever columns sp_Dm_Quanhuyen_Load returns, without
                    // mapping them to entities.
                    SqlCommand objSqlCommand = new SqlCommand("sp_Dm_Quanhuyen_Load", objSqlConnect);
                    objSqlCommand.CommandType = CommandType.StoredProcedure;
                    objSqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = objSqlCommand;
                    objSqlConnect.Open();
                    da.Fill(dt);
                    // The table is returned from inside the using block; it is already filled and
                    // keeps no link to the connection, so it stays usable after the connection is
                    // disposed.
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
