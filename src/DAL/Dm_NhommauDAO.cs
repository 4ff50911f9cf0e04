/*
 * Reads and writes rows of the Dm_Nhommau table through the sp_Dm_Nhommau_* stored procedures,
 * plus one inline query for an existence check. Every method opens its own SqlConnection from the
 * inherited ConnectionString inside a using block. No connection or command is shared between
 * calls, so the methods can be called in any order. The select methods share
 * GetOnlyOneEntityFromReader to turn the current reader row into a Dm_Nhommau object. A
 * SqlException is caught and rethrown as a plain Exception that keeps its Message and
 * InnerException but not the SqlException itself, while other exception types pass through
 * unchanged.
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
    /// Create date: 14/06/2011
    /// Description: Dm_Nhommau_DB	
    /// </summary>
    public class Dm_NhommauDAO : BaseDAO
    {
        /// <summary>
        /// Relies on BaseDAO's parameterless constructor to supply ConnectionString.
        /// </summary>
        public Dm_NhommauDAO() { }
        /// <summary>
        /// Passes the caller's connection string to BaseDAO, which exposes it as the
        /// ConnectionString every method below connects with.
        /// </summary>
        public Dm_NhommauDAO(string strConnect)
            : base(strConnect) { }

        /// <summary>
        /// Inserts one row by calling sp_Dm_Nhommau_Ins with the four entity properties. Values are
        /// passed as they stand, so a null string property is not turned into DBNull here. How a
        /// duplicate Nhommauid is handled is left to the procedure, and any SqlException it raises
        /// reaches the caller as a plain Exception.
        /// </summary>
        public void Create(Dm_Nhommau objDm_Nhommau)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhommau_Ins", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Nhommauid", SqlDbType.VarChar).Value = objDm_Nhommau.Nhommauid;
                    cmd.Parameters.Add("@Tennhommau", SqlDbType.NVarChar).Value = objDm_Nhommau.Tennhommau;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nhommau.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nhommau.Ischangeable;
                    // The connection is opened only after every parameter is set, and the using
                    // block closes it even when ExecuteNonQuery throws.
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                // Only Message and InnerException are carried over, so a caller cannot catch
                // SqlException from this class or read its Number or Errors.
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Sends the same four parameters as Create to sp_Dm_Nhommau_Upd. The row count from
        /// ExecuteNonQuery is discarded, so this method cannot tell the caller whether any row
        /// changed.
        /// </summary>
        public void Update(Dm_Nhommau objDm_Nhommau)
        {
            try
            {

                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhommau_Upd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Nhommauid", SqlDbType.VarChar).Value = objDm_Nhommau.Nhommauid;
                    cmd.Parameters.Add("@Tennhommau", SqlDbType.NVarChar).Value = objDm_Nhommau.Tennhommau;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nhommau.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nhommau.Ischangeable;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        public void Create_Update(Dm_Nhommau objDm_Nhommau, String IsAddEdit)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhommau_InsUpd", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The declared size of 1 means a longer IsAddEdit string is cut to its first
                    // character when it is sent.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Nhommauid", SqlDbType.VarChar).Value = objDm_Nhommau.Nhommauid;
                    cmd.Parameters.Add("@Tennhommau", SqlDbType.NVarChar).Value = objDm_Nhommau.Tennhommau;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nhommau.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nhommau.Ischangeable;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Maps the row the reader is currently on into a new Dm_Nhommau without advancing the
        /// reader, so the caller must have called Read and got true. The three text columns go
        /// through ToString, which turns a database NULL into an empty string. Ischangeable goes
        /// through Convert.ToBoolean, which throws InvalidCastException for NULL. That exception,
        /// and the one for a missing column name, are not SqlExceptions and escape the catch
        /// unwrapped.
        /// </summary>
        public Dm_Nhommau GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Nhommau objDm_Nhommau = new Dm_Nhommau();
            try
            {
                objDm_Nhommau.Nhommauid = (reader["Nhommauid"]).ToString();
                objDm_Nhommau.Tennhommau = (reader["Tennhommau"]).ToString();
                objDm_Nhommau.Ghichu = (reader["Ghichu"]).ToString();
                objDm_Nhommau.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
            
                return objDm_Nhommau;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Deletes by the entity's Nhommauid only, and the other properties are ignored. It uses
        /// the same sp_Dm_Nhommau_Del call as the string overload, so both act the same for the
        /// same id.
        /// </summary>
        public void Delete(Dm_Nhommau objDm_Nhommau)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhommau_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Nhommauid", SqlDbType.VarChar).Value = objDm_Nhommau.Nhommauid;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Deletes by a bare id string, for callers that do not hold an entity.
        /// </summary>
        public void Delete(String strIDEntity)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhommau_Del", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Nhommauid", SqlDbType.VarChar).Value = strIDEntity;
                    cnn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        public List<Dm_Nhommau> SelectAllEntity(String strFilterExp)
        {
            List<Dm_Nhommau> collection = new List<Dm_Nhommau>();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhommau_Select", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    cnn.Open();
                    // With CloseConnection, disposing the reader also closes the connection, and
                    // the outer using disposes it as well, so the connection is released either
                    // way.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            collection.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return collection;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// Fetches one entity through sp_Dm_Nhommau_GetEntityByID. When no row comes back it
        /// returns the freshly constructed Dm_Nhommau with null strings and Ischangeable false, not
        /// null. A row that is read always gets a non-null Nhommauid, because ToString maps NULL to
        /// "". Callers can therefore detect a missing id with Nhommauid == null.
        /// </summary>
        public Dm_Nhommau SelectOnlyOneEntityByID(String strIDEntity)
        {
            Dm_Nhommau objDm_Nhommau = new Dm_Nhommau();
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhommau_GetEntityByID", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The id is sent as NVarChar here, while Create, Update and both Delete
                    // overloads send it as VarChar.
                    cmd.Parameters.Add("@nhommauid", SqlDbType.NVarChar).Value = strIDEntity;
                    cnn.Open();
                    // SingleRow limits the read to the first returned row, so only one match is
                    // mapped even if the procedure yields more.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                        {
                            objDm_Nhommau = GetOnlyOneEntityFromReader(reader);
                        }
                    }
                }
                return objDm_Nhommau;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Counts the Dm_Nhommau rows whose NhomMauID equals strID, using a parameterized inline
        /// query so the id is never spliced into the SQL text. A null strID is sent as an empty
        /// string. For example, one matching row returns 1 and none returns 0, so callers can treat
        /// any value above zero as "exists".
        /// </summary>
        public int CheckIDExitsInDB(String strID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select NhomMauID from Dm_Nhommau Where (NhomMauID=@NhomMauID)", conn);
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Add("@NhomMauID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable data = new DataTable("LOADDATA");
                    SqlDataAdapter adap = new SqlDataAdapter();
                    adap.SelectCommand = cmd;
                    // Fill leaves a connection it did not open in the state it found it, so the
                    // connection stays open through Fill and the using block closes it.
                    conn.Open();
                    adap.Fill(data);
                    if (data == null || data.Rows.Count == 0)
                    {
                        return 0;
                    }
                    // Every returned row is counted, so two rows sharing the id would give 2.
                    return data.Rows.Count;
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// Runs sp_Dm_Nhommau_Load with the filter and returns the raw result as a DataTable named
        /// LOADDATA instead of entities, keeping whatever columns the procedure returns. The table
        /// is fully filled before the connection closes and stays usable afterwards. With no rows
        /// it is empty but not null.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Nhommau_Load", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable data = new DataTable("LOADDATA");
                    SqlDataAdapter adap = new SqlDataAdapter();
                    adap.SelectCommand = cmd;
                    cnn.Open();
                    adap.Fill(data);
                    return data;
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }

    }
}
