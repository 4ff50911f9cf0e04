/*
 * Reads and writes Dm_Chuyencan rows in SQL Server, mostly through sp_Dm_Chuyencan_* stored
 * procedures that take one parameter per entity property. Each method opens its own SqlConnection
 * inside a using block and closes it before returning, so no connection or command is shared
 * between calls. Both entity-returning reads send every row through GetOnlyOneEntityFromReader, so
 * the mapping from columns to properties lives in one place. SqlExceptions are rethrown as plain
 * Exceptions with the same message; all other exceptions pass through unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;

namespace GalnoTix.DAL
{
    /// <summary>
    /// ConnectionString comes from BaseDAO, and each method reads it again whenever it opens a
    /// connection.
    /// </summary>
    public class Dm_ChuyencanDAO : BaseDAO
    {
        public Dm_ChuyencanDAO() {}
        public Dm_ChuyencanDAO(string strConnect) : base(strConnect){}

        public void Create(Dm_Chuyencan objDm_Chuyencan)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Chuyencan_Ins", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    // Stored procedure parameters are matched by name, so the order in which they
                    // are added does not matter. The string parameters have no size set, so the
                    // size is taken from each value. A null property leaves its parameter without
                    // a value, so the procedure must have a default for it or the call fails.
                    sqlmd.Parameters.Add("@Chuyencanid", SqlDbType.VarChar).Value = objDm_Chuyencan.Chuyencanid;
                    sqlmd.Parameters.Add("@Tenchuyencan", SqlDbType.NVarChar).Value = objDm_Chuyencan.Tenchuyencan;
                    sqlmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Chuyencan.Ghichu;
                    sqlmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chuyencan.Ischangeable;
                    // The connection opens only after the command is fully built. The using block
                    // closes it even if ExecuteNonQuery throws.
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public void Update(Dm_Chuyencan objDm_Chuyencan)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    // Sends the same four fields as Create, but to the update procedure. Whether
                    // an unknown id raises an error or changes nothing depends on that procedure.
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Chuyencan_Upd", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@Chuyencanid", SqlDbType.VarChar).Value = objDm_Chuyencan.Chuyencanid;
                    sqlmd.Parameters.Add("@Tenchuyencan", SqlDbType.NVarChar).Value = objDm_Chuyencan.Tenchuyencan;
                    sqlmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Chuyencan.Ghichu;
                    sqlmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chuyencan.Ischangeable;
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public void Create_Update(Dm_Chuyencan objDm_Chuyencan, string IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Chuyencan_InsUpd", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    // IsAddEdit is sent as a one-character @flag ahead of the entity fields; only
                    // the procedure interprets it.
                    sqlmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    sqlmd.Parameters.Add("@Chuyencanid", SqlDbType.VarChar).Value = objDm_Chuyencan.Chuyencanid;
                    sqlmd.Parameters.Add("@Tenchuyencan", SqlDbType.NVarChar).Value = objDm_Chuyencan.Tenchuyencan;
                    sqlmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Chuyencan.Ghichu;
                    sqlmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chuyencan.Ischangeable;
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        //Đọc từ dataReader
        public Dm_Chuyencan GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Maps only the current row. The caller must already have called Read and is
            // responsible for moving the reader forward.
            Dm_Chuyencan objDm_Chuyencan = new Dm_Chuyencan();
            try
            {
                objDm_Chuyencan.Chuyencanid = reader["Chuyencanid"].ToString();
                objDm_Chuyencan.Tenchuyencan = reader["Tenchuyencan"].ToString();
                // ToString turns a NULL column (DBNull) into "", so text properties come back
                // empty rather than null.
                objDm_Chuyencan.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean throws InvalidCastException when the column is DBNull. That
                // exception is not a SqlException, so it leaves this method without being
                // rewrapped, as does an IndexOutOfRangeException from a missing column.
                objDm_Chuyencan.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Chuyencan;
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public void Delete(Dm_Chuyencan objDm_Chuyencan)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Chuyencan_Del", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    // Only the key is sent; every other property of the entity is ignored.
                    sqlmd.Parameters.Add("@Chuyencanid", SqlDbType.VarChar).Value = objDm_Chuyencan.Chuyencanid;
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Chuyencan_Del", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@Chuyencanid", SqlDbType.VarChar).Value = strIDEntity;
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public List<Dm_Chuyencan> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Chuyencan> lstEn = new List<Dm_Chuyencan>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Chuyencan_Select", cnn);    
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    cnn.Open();
                    // With CloseConnection, disposing the reader also closes the connection; the
                    // outer using then disposes a connection that is already closed.
                    using (IDataReader reader = sqlmd.ExecuteReader(CommandBehavior.CloseConnection))
                        while (reader.Read())
                            lstEn.Add(GetOnlyOneEntityFromReader(reader));
                }
                return lstEn;
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public Dm_Chuyencan SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Because this starts as a new blank entity, an id with no matching row returns that
            // blank object instead of null. A null check therefore cannot tell a miss from a hit.
            Dm_Chuyencan objDm_Chuyencan = new Dm_Chuyencan();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Chuyencan_GetEntityByID", cnn);    
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@chuyencanid", SqlDbType.NVarChar).Value = strIDEntity;
                    cnn.Open();
                    // SingleRow asks the provider for at most one row, and only the first row is
                    // mapped even if the procedure returns more.
                    using (IDataReader reader = sqlmd.ExecuteReader(CommandBehavior.SingleRow))
                        if (reader.Read())
                            objDm_Chuyencan = GetOnlyOneEntityFromReader(reader);
                }
                return objDm_Chuyencan;
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        //Kiểm tra làm tra có tồn tại
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    // Uses inline SQL instead of a procedure. The id is bound as @Chuyencanid
                    // rather than joined into the command text.
                    SqlCommand sqlmd = new SqlCommand("Select ChuyenCanID from Dm_Chuyencan Where (ChuyenCanID=@Chuyencanid)", cnn);
                    sqlmd.CommandType = CommandType.Text;
                    // A null id is sent as "", so the query still runs and matches only a row
                    // whose id is empty.
                    sqlmd.Parameters.Add("@Chuyencanid", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dtbData = new DataTable("LOADDATA");
                    SqlDataAdapter sqladap = new SqlDataAdapter();
                    sqladap.SelectCommand = sqlmd;
                    cnn.Open();
                    sqladap.Fill(dtbData);
                    // Returns the number of matching rows, or 0 when there are none, so callers
                    // treat any value above zero as "exists".
                    if (dtbData != null && dtbData.Rows.Count > 0)
                        return dtbData.Rows.Count;
                    else
                        return 0;
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Chuyencan_Load", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtbData = new DataTable("LOADDATA");
                    SqlDataAdapter sqladap = new SqlDataAdapter();
                    sqladap.SelectCommand = sqlmd;
                    cnn.Open();
                    sqladap.Fill(dtbData);
                    // A filled DataTable holds its rows in memory, so it is still usable after the
                    // using block closes the connection.
                    return dtbData;
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }       
    }
}
