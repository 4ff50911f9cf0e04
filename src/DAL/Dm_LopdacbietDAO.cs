/*
 * Reads and writes the Dm_Lopdacbiet table for the Entity.Dm_Lopdacbiet type, mostly through
 * stored procedures named sp_Dm_Lopdacbiet_*, plus one inline parameterised SELECT. Each public
 * method opens its own SqlConnection from the ConnectionString inherited from Common.BaseDAO and
 * disposes it before returning. No connection, transaction or reader is shared between calls, so
 * the methods can be called in any order. Both entity-returning reads send every row through
 * GetOnlyOneEntityFromReader, which holds the one column-to-property mapping. A SqlException is
 * rethrown as a plain Exception that keeps the SQL message and the SqlException's own
 * InnerException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Holds no fields of its own. The parameterless constructor leaves the connection string to
    /// Common.BaseDAO, and the other constructor passes strConnect to the base class.
    /// </summary>
    public class Dm_LopdacbietDAO : Common.BaseDAO
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Dm_LopdacbietDAO() { }

        /// <summary>
        /// Construcor có tham số là chuổi connectstring
        /// </summary>
        /// <param name="strConnect"></param>
        public Dm_LopdacbietDAO(string strConnect)
            : base(strConnect) { }


        /// <summary>
        /// Create record in DB
        /// </summary>
        /// <param name="objDm_Lopdacbiet">Dm_Lopdacbiet Entity</param>
        public void Create(Entity.Dm_Lopdacbiet objDm_Lopdacbiet)
        {
            // Only SqlException is caught. The new Exception carries ex.Message and
            // ex.InnerException but not the SqlException itself, so callers cannot catch
            // SqlException or read its Number.
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    // Stored procedure parameters are bound by name, so the order of the Add calls
                    // does not matter. A parameter name that the procedure does not declare only
                    // shows up at run time as a SqlException.
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Lopdacbiet_Ins", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    // A C# null in Lopdacbietid, Tenlopdacbiet or Ghichu is not turned into
                    // DBNull.Value here. SqlClient then omits that parameter, so the procedure's
                    // default applies or the call fails.
                    sqlcmd.Parameters.Add("@Lopdacbietid", SqlDbType.VarChar).Value = objDm_Lopdacbiet.Lopdacbietid;
                    sqlcmd.Parameters.Add("@Tenlopdacbiet", SqlDbType.NVarChar).Value = objDm_Lopdacbiet.Tenlopdacbiet;
                    sqlcmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Lopdacbiet.Ghichu;
                    sqlcmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Lopdacbiet.Ischangeable;
                    // The connection is opened only after the command is fully built. The
                    // affected-row count from ExecuteNonQuery is discarded, so the method returns
                    // normally even if no row was written.
                    sqlcon.Open();
                    sqlcmd.ExecuteNonQuery();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Update one record in DB
        /// </summary>
        /// <param name="objDm_Lopdacbiet">Dm_Lopdacbiet Entity</param>
        public void Update(Entity.Dm_Lopdacbiet objDm_Lopdacbiet)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    // Sends the same four values as Create. sp_Dm_Lopdacbiet_Upd decides which row
                    // Lopdacbietid selects, and because the row count is ignored, an unknown ID
                    // raises nothing here.
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Lopdacbiet_Upd", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@Lopdacbietid", SqlDbType.VarChar).Value = objDm_Lopdacbiet.Lopdacbietid;
                    sqlcmd.Parameters.Add("@Tenlopdacbiet", SqlDbType.NVarChar).Value = objDm_Lopdacbiet.Tenlopdacbiet;
                    sqlcmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Lopdacbiet.Ghichu;
                    sqlcmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Lopdacbiet.Ischangeable;
                    sqlcon.Open();
                    sqlcmd.ExecuteNonQuery();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Create_Update(Entity.Dm_Lopdacbiet objDm_Lopdacbiet, string IsAddEdit)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Lopdacbiet_InsUpd", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    sqlcmd.Parameters.Add("@Lopdacbietid", SqlDbType.VarChar).Value = objDm_Lopdacbiet.Lopdacbietid;
                    sqlcmd.Parameters.Add("@Tenlopdacbiet", SqlDbType.NVarChar).Value = objDm_Lopdacbiet.Tenlopdacbiet;
                    sqlcmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Lopdacbiet.Ghichu;
                    sqlcmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Lopdacbiet.Ischangeable;
                    sqlcon.Open();
                    sqlcmd.ExecuteNonQuery();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// sử dụng  data reader để chuyễn sang Dm_Lopdacbiet
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public Entity.Dm_Lopdacbiet GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Columns are looked up by name, so the current result set must contain Lopdacbietid,
            // Tenlopdacbiet, Ghichu and Ischangeable. A missing column throws
            // IndexOutOfRangeException, which the SqlException handler below does not catch.
            Entity.Dm_Lopdacbiet objDm_Lopdacbiet = new Entity.Dm_Lopdacbiet();
            try
            {
                // The caller must already have positioned the reader on a row with Read, because
                // this method never advances it. ToString turns a NULL (DBNull) column into an
                // empty string.
                objDm_Lopdacbiet.Lopdacbietid = reader["Lopdacbietid"].ToString();
                objDm_Lopdacbiet.Tenlopdacbiet = reader["Tenlopdacbiet"].ToString();
                objDm_Lopdacbiet.Ghichu = reader["Ghichu"].ToString();
                // A bit column converts directly to bool, but a NULL Ischangeable makes
                // Convert.ToBoolean throw InvalidCastException.
                objDm_Lopdacbiet.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Lopdacbiet;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Xóa bản ghi dựa vào tham số entity
        /// </summary>
        /// <param name="objDm_Lopdacbiet">Dm_Lopdacbiet entity</param>
        public void Delete(Entity.Dm_Lopdacbiet objDm_Lopdacbiet)
        {
            // Only Lopdacbietid is read from the entity, so an entity holding just the right ID
            // deletes the same row as Delete(string).
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Lopdacbiet_Del", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@Lopdacbietid", SqlDbType.VarChar).Value = objDm_Lopdacbiet.Lopdacbietid;
                    sqlcon.Open();
                    sqlcmd.ExecuteNonQuery();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Xóa bản ghi dựa vào id kiểu string
        /// </summary>
        /// <param name="strIDEntity">ID Dm_Lopdacbiet kiểu string</param>
        public void Delete(string strIDEntity)
        {

            // Sends strIDEntity straight to the same procedure as the entity overload. Deleting an
            // ID that does not exist is silent because the row count is not checked.
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Lopdacbiet_Del", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@Lopdacbietid", SqlDbType.VarChar).Value = strIDEntity;
                    sqlcon.Open();
                    sqlcmd.ExecuteNonQuery();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Load thông tin thông qua store trả về list Entity
        /// </summary>
        /// <returns>list of Dm_Lopdacbiet entity</returns>
        public List<Entity.Dm_Lopdacbiet> SelectAllEntity(string strFilterExp)
        {


            // The list is created before the query, so a filter that matches nothing returns an
            // empty list, never null.
            List<Entity.Dm_Lopdacbiet> lstEntity = new List<GalnoTix.Entity.Dm_Lopdacbiet>();
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Lopdacbiet_Select", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    // strFilterExp is sent as an NVarChar parameter value and is not spliced into
                    // SQL here. How it narrows the rows is decided inside sp_Dm_Lopdacbiet_Select.
                    sqlcmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    sqlcon.Open();
                    // CloseConnection makes disposing the reader close sqlcon too. The outer using
                    // then disposes the already closed connection.
                    using (IDataReader ResultReader = sqlcmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection
                                                                           ))
                    {
                        while (ResultReader.Read())
                        {
                            lstEntity.Add(GetOnlyOneEntityFromReader(ResultReader));

                        }
                    }
                }

                return lstEntity;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Load một bản ghi
        /// </summary>
        /// <param name="strIDEntity">primary key Dm_Lopdacbiet</param>
        /// <returns>Dm_Lopdacbiet Entity</returns>
        public Entity.Dm_Lopdacbiet SelectOnlyOneEntityByID(string strIDEntity)
        {
            // obj starts as a new, empty entity. When no row matches strIDEntity the caller
            // receives that default object rather than null, so existence is better checked with
            // CheckIDExitsInDB.
            Entity.Dm_Lopdacbiet obj = new GalnoTix.Entity.Dm_Lopdacbiet();
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Lopdacbiet_GetEntityByID", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@lopdacbietid", SqlDbType.NVarChar).Value = strIDEntity;
                    sqlcon.Open();
                    // SingleRow asks the provider for the first row only, so if several rows
                    // matched, only the first would be mapped.
                    using (IDataReader ResultReader = sqlcmd.ExecuteReader(System.Data.CommandBehavior.SingleRow
                                                                           ))
                    {
                        if (ResultReader.Read())
                        {
                            obj = GetOnlyOneEntityFromReader(ResultReader);
                        }
                    }
                }

                return obj;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }


        }

        /// <summary>
        /// Kiem tra ID Lop dac biet co ton tai trong DB chua.
        /// </summary>
        /// <param name="strID">ID cua Lop dac biet can kiem tra. </param>
        /// <returns>Số bản ghi có ID này, 0 nếu không tồn tại.</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    // Uses inline SQL rather than a stored procedure, with @strID bound as a
                    // parameter.
                    string strClm = "Select LopDacBietID from Dm_Lopdacbiet Where (LopDacBietID=@strID)";

                    SqlCommand sqlcmd = new SqlCommand(strClm, sqlcon);
                    sqlcmd.CommandType = CommandType.Text;
                    // A null strID is sent as DBNull.Value. Under SQL Server's default ANSI_NULLS
                    // setting, LopDacBietID=NULL matches no row, so the result is 0.
                    sqlcmd.Parameters.Add("@strID", SqlDbType.VarChar).Value = (object)strID ?? DBNull.Value;
                    DataTable dt = new DataTable("LOADDATA");


                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = sqlcmd;
                    sqlcon.Open();
                    // Fill loads every matching row into dt. The return value is that row count,
                    // for example 1 when the ID exists once and 0 when it is absent.
                    da.Fill(dt);
                    if (dt != null && dt.Rows.Count != 0)
                        return dt.Rows.Count;
                    return 0;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Load danh mục vào Data Table
        /// </summary>
        /// <returns>Data table</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    // Unlike SelectAllEntity, this returns the procedure's rows unmapped in a
                    // DataTable named LOADDATA. The columns are whatever sp_Dm_Lopdacbiet_Load
                    // returns, and none are required.
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Lopdacbiet_Load", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtResult = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = sqlcmd;
                    // Fill opens and closes a closed connection by itself. Because it is opened
                    // here first, Fill leaves it open and the using block closes it.
                    sqlcon.Open();
                    da.Fill(dtResult);
                    // Returning inside the using block still disposes the connection. The
                    // DataTable is disconnected and stays usable by the caller.
                    return dtResult;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

    }
}
