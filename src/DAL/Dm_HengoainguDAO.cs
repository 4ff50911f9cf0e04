/*
 * Stores and fetches Dm_Hengoaingu rows, mainly through sp_Dm_Hengoaingu_* stored procedures. The
 * one exception is CheckIDExitsInDB, which runs inline SQL. Every method opens a fresh
 * SqlConnection inside a using block, so calls share nothing but the inherited ConnectionString.
 * Both entity-returning reads map rows with GetOnlyOneEntityFromReader; the DataTable methods
 * return rows unmapped. SqlExceptions are rethrown as plain Exceptions with the same message, and
 * any other exception passes through as thrown.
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
    /// Relies on BaseDAO for ConnectionString, which each method reads when it opens its own
    /// connection.
    /// </summary>
    public class Dm_HengoainguDAO : BaseDAO
    {
        public Dm_HengoainguDAO() {}
        public Dm_HengoainguDAO(string strConnect) : base(strConnect){}

        public void Create(Dm_Hengoaingu objDm_Hengoaingu)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Hengoaingu_Ins", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    // Parameters bind by name to the procedure, and string sizes are inferred from
                    // the values because none are set. A null property leaves its parameter unset,
                    // so the procedure must default it or SQL Server rejects the call.
                    sqlmd.Parameters.Add("@Hengoainguid", SqlDbType.VarChar).Value = objDm_Hengoaingu.Hengoainguid;
                    sqlmd.Parameters.Add("@Tenhengoaingu", SqlDbType.NVarChar).Value = objDm_Hengoaingu.Tenhengoaingu;
                    sqlmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hengoaingu.Ghichu;
                    sqlmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hengoaingu.Ischangeable;
                    // The using block closes the connection on both success and failure of
                    // ExecuteNonQuery.
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public void Update(Dm_Hengoaingu objDm_Hengoaingu)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    // Sends the same four values as Create, but to the update procedure; that
                    // procedure decides what happens when no row has the given id.
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Hengoaingu_Upd", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@Hengoainguid", SqlDbType.VarChar).Value = objDm_Hengoaingu.Hengoainguid;
                    sqlmd.Parameters.Add("@Tenhengoaingu", SqlDbType.NVarChar).Value = objDm_Hengoaingu.Tenhengoaingu;
                    sqlmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hengoaingu.Ghichu;
                    sqlmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hengoaingu.Ischangeable;
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public void Create_Update(Dm_Hengoaingu objDm_Hengoaingu, string IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Hengoaingu_InsUpd", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    // @flag carries the caller's IsAddEdit as a single character before the entity
                    // values. The stored procedure alone gives it meaning.
                    sqlmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    sqlmd.Parameters.Add("@Hengoainguid", SqlDbType.VarChar).Value = objDm_Hengoaingu.Hengoainguid;
                    sqlmd.Parameters.Add("@Tenhengoaingu", SqlDbType.NVarChar).Value = objDm_Hengoaingu.Tenhengoaingu;
                    sqlmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hengoaingu.Ghichu;
                    sqlmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hengoaingu.Ischangeable;
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        //Đọc từ dataReader
        public Dm_Hengoaingu GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Fills the entity from whichever row the reader is currently on. Read must already
            // have returned true before this is called.
            Dm_Hengoaingu objDm_Hengoaingu = new Dm_Hengoaingu();
            try
            {
                objDm_Hengoaingu.Hengoainguid = reader["Hengoainguid"].ToString();
                objDm_Hengoaingu.Tenhengoaingu = reader["Tenhengoaingu"].ToString();
                // A NULL column arrives as DBNull, whose ToString is "", so empty text rather than
                // null reaches the entity.
                objDm_Hengoaingu.Ghichu = reader["Ghichu"].ToString();
                // A DBNull bit makes Convert.ToBoolean throw InvalidCastException. Like an
                // IndexOutOfRangeException from a missing column, it is not caught by the
                // SqlException handler.
                objDm_Hengoaingu.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Hengoaingu;
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public void Delete(Dm_Hengoaingu objDm_Hengoaingu)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Hengoaingu_Del", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    // Only the id is used; the rest of the entity's properties are not sent.
                    sqlmd.Parameters.Add("@Hengoainguid", SqlDbType.VarChar).Value = objDm_Hengoaingu.Hengoainguid;
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        /// <summary>
        /// Same delete procedure as the overload above, for callers that know only the id.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Hengoaingu_Del", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@Hengoainguid", SqlDbType.VarChar).Value = strIDEntity;
                    cnn.Open();    
                    sqlmd.ExecuteNonQuery();
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public List<Dm_Hengoaingu> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Hengoaingu> lstEn = new List<Dm_Hengoaingu>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Hengoaingu_Select", cnn);    
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    cnn.Open();
                    // Disposing the reader closes the connection because of CloseConnection; the
                    // enclosing using then disposes a connection that is already closed.
                    using (IDataReader reader = sqlmd.ExecuteReader(CommandBehavior.CloseConnection))
                        while (reader.Read())
                            lstEn.Add(GetOnlyOneEntityFromReader(reader));
                }
                return lstEn;
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }

        public Dm_Hengoaingu SelectOnlyOneEntityByID(string strIDEntity)
        {
            // An id with no match returns this new blank entity rather than null, so callers
            // cannot use a null check to detect a miss.
            Dm_Hengoaingu objDm_Hengoaingu = new Dm_Hengoaingu();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Hengoaingu_GetEntityByID", cnn);    
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@hengoainguid", SqlDbType.NVarChar).Value = strIDEntity;
                    cnn.Open();
                    // Only the first row is mapped; SingleRow limits the result to one row even if
                    // the procedure would return more.
                    using (IDataReader reader = sqlmd.ExecuteReader(CommandBehavior.SingleRow))
                        if (reader.Read())
                            objDm_Hengoaingu = GetOnlyOneEntityFromReader(reader);
                }
                return objDm_Hengoaingu;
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
                    // This check uses parameterized inline SQL rather than a stored procedure,
                    // binding the id as @Hengoainguid.
                    SqlCommand sqlmd = new SqlCommand("Select HeNgoaiNguID from Dm_Hengoaingu Where (HeNgoaiNguID=@Hengoainguid)", cnn);
                    sqlmd.CommandType = CommandType.Text;
                    // Null is replaced by "", so a null id looks up an empty key instead of
                    // sending no value.
                    sqlmd.Parameters.Add("@Hengoainguid", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dtbData = new DataTable("LOADDATA");
                    SqlDataAdapter sqladap = new SqlDataAdapter();
                    sqladap.SelectCommand = sqlmd;
                    // Fill finds the connection already open and leaves it that way, so the using
                    // block is what closes it.
                    cnn.Open();
                    sqladap.Fill(dtbData);
                    // The return value is the count of matching rows, 0 when none exist, so
                    // "exists" means a result greater than zero.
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
                    SqlCommand sqlmd = new SqlCommand("sp_Dm_Hengoaingu_Load", cnn);
                    sqlmd.CommandType = CommandType.StoredProcedure;
                    sqlmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtbData = new DataTable("LOADDATA");
                    SqlDataAdapter sqladap = new SqlDataAdapter();
                    sqladap.SelectCommand = sqlmd;
                    cnn.Open();
                    sqladap.Fill(dtbData);
                    // The table keeps its rows in memory, so it can be returned even though
                    // leaving the using block closes the connection.
                    return dtbData;
                }
            }
            catch (SqlException sqlex) { throw new Exception(sqlex.Message, sqlex.InnerException); }
        }       
    }
}
