/*
 * Provides create, update, delete and lookup operations on the Dm_Tinhtranghocsinh table, moving
 * data between Entity.Dm_Tinhtranghocsinh objects and SQL Server. Most work goes through
 * sp_Dm_Tinhtranghocsinh_* stored procedures, while the existence check runs one inline
 * parameterised SELECT. Every method builds a fresh SqlConnection from the ConnectionString that
 * Common.BaseDAO supplies, opens it, runs one command and disposes it. Calls therefore share no
 * open state and need no particular order. The list and single-record reads both map rows with
 * GetOnlyOneEntityFromReader, and every SqlException is rethrown as a generic Exception with the
 * same message and the SqlException's InnerException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Keeps no state beyond the base class. The parameterless constructor leaves the connection
    /// string to Common.BaseDAO, and the overload forwards strConnect to the base constructor.
    /// </summary>
    public class Dm_TinhtranghocsinhDAO : Common.BaseDAO
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Dm_TinhtranghocsinhDAO() { }

        /// <summary>
        /// Construcor có tham số là chuổi connectstring
        /// </summary>
        /// <param name="strConnect"></param>
        public Dm_TinhtranghocsinhDAO(string strConnect)
            : base(strConnect) { }


        /// <summary>
        /// Create record in DB
        /// </summary>
        /// <param name="objDm_Tinhtranghocsinh">Dm_Tinhtranghocsinh Entity</param>
        public void Create(Entity.Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh)
        {
            // Only SqlException is handled. The replacement Exception holds ex.Message and
            // ex.InnerException but not the SqlException object, so error numbers and the
            // SqlException type are not available to callers.
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    // Parameters are matched to sp_Dm_Tinhtranghocsinh_Ins by name, not position.
                    // A name the procedure does not know fails only when the command executes.
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Tinhtranghocsinh_Ins", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    // A null string property is assigned as C# null rather than DBNull.Value,
                    // which makes SqlClient leave the parameter out. The procedure's default is
                    // then used, or the call fails with a SqlException.
                    sqlcmd.Parameters.Add("@Tinhtranghocsinhid", SqlDbType.VarChar).Value = objDm_Tinhtranghocsinh.Tinhtranghocsinhid;
                    sqlcmd.Parameters.Add("@Tentinhtranghocsinh", SqlDbType.NVarChar).Value = objDm_Tinhtranghocsinh.Tentinhtranghocsinh;
                    sqlcmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Tinhtranghocsinh.Ghichu;
                    sqlcmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tinhtranghocsinh.Ischangeable;
                    // Open happens after all parameters are added. The number of rows
                    // ExecuteNonQuery reports is thrown away, so a statement that writes nothing
                    // still returns without error.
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
        /// <param name="objDm_Tinhtranghocsinh">Dm_Tinhtranghocsinh Entity</param>
        public void Update(Entity.Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    // Passes the same four values as Create to sp_Dm_Tinhtranghocsinh_Upd. The
                    // procedure chooses the target row from Tinhtranghocsinhid, and an ID matching
                    // nothing goes unnoticed because the row count is discarded.
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Tinhtranghocsinh_Upd", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@Tinhtranghocsinhid", SqlDbType.VarChar).Value = objDm_Tinhtranghocsinh.Tinhtranghocsinhid;
                    sqlcmd.Parameters.Add("@Tentinhtranghocsinh", SqlDbType.NVarChar).Value = objDm_Tinhtranghocsinh.Tentinhtranghocsinh;
                    sqlcmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Tinhtranghocsinh.Ghichu;
                    sqlcmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tinhtranghocsinh.Ischangeable;
                    sqlcon.Open();
                    sqlcmd.ExecuteNonQuery();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Create_Update(Entity.Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh, string IsAddEdit)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Tinhtranghocsinh_InsUpd", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    sqlcmd.Parameters.Add("@Tinhtranghocsinhid", SqlDbType.VarChar).Value = objDm_Tinhtranghocsinh.Tinhtranghocsinhid;
                    sqlcmd.Parameters.Add("@Tentinhtranghocsinh", SqlDbType.NVarChar).Value = objDm_Tinhtranghocsinh.Tentinhtranghocsinh;
                    sqlcmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Tinhtranghocsinh.Ghichu;
                    sqlcmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tinhtranghocsinh.Ischangeable;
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
        /// sử dụng  data reader để chuyễn sang Dm_Tinhtranghocsinh
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
       public Entity.Dm_Tinhtranghocsinh GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // The entity is built first and then filled column by column. Reading a column name
            // absent from the result set throws IndexOutOfRangeException, which escapes because
            // only SqlException is caught.
            Entity.Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh = new Entity.Dm_Tinhtranghocsinh();
            try
            {
                // Works on the row the reader is already on and never calls Read itself, so
                // callers must call Read first and check that it returned true. A NULL text column
                // becomes an empty string through DBNull's ToString.
                objDm_Tinhtranghocsinh.Tinhtranghocsinhid = reader["Tinhtranghocsinhid"].ToString();
                objDm_Tinhtranghocsinh.Tentinhtranghocsinh = reader["Tentinhtranghocsinh"].ToString();
                objDm_Tinhtranghocsinh.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean takes the bit value as bool, but throws InvalidCastException
                // when Ischangeable is NULL.
                objDm_Tinhtranghocsinh.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Tinhtranghocsinh;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Xóa bản ghi dựa vào tham số entity
        /// </summary>
        /// <param name="objDm_Tinhtranghocsinh">Dm_Tinhtranghocsinh entity</param>
        public void Delete(Entity.Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh)
        {
            // The entity supplies only Tinhtranghocsinhid, and every other property is ignored. It
            // removes the same row as Delete(string) given that ID.
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Tinhtranghocsinh_Del", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@Tinhtranghocsinhid", SqlDbType.VarChar).Value = objDm_Tinhtranghocsinh.Tinhtranghocsinhid;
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
        /// <param name="strIDEntity">ID Dm_Tinhtranghocsinh kiểu string</param>
        public void Delete(string strIDEntity)
        {

            // Same procedure call as the entity overload, taking the ID directly. No error is
            // raised when the ID is not in the table, since the affected-row count is ignored.
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Tinhtranghocsinh_Del", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@Tinhtranghocsinhid", SqlDbType.VarChar).Value = strIDEntity;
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
        /// <returns>list of Dm_Tinhtranghocsinh entity</returns>
        public List<Entity.Dm_Tinhtranghocsinh> SelectAllEntity(string strFilterExp)
        {


            // Created before the query runs, so zero matching rows yields an empty list rather
            // than null.
            List<Entity.Dm_Tinhtranghocsinh> lstEntity = new List<GalnoTix.Entity.Dm_Tinhtranghocsinh>();
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Tinhtranghocsinh_Select", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    // The filter text is a parameter value, not part of the command text. What it
                    // matches is defined by sp_Dm_Tinhtranghocsinh_Select.
                    sqlcmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    sqlcon.Open();
                    // With CloseConnection, disposing the reader also closes sqlcon, so the
                    // connection is already closed when the outer using disposes it.
                    using (IDataReader ResultReader = sqlcmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection
                                                                           ))
                    {
                        while (ResultReader.Read())
                        {
                            // Rows arrive in the order the procedure returns them, and each
                            // becomes one new entity in the list.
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
        /// <param name="strIDEntity">primary key Dm_Tinhtranghocsinh</param>
        /// <returns>Dm_Tinhtranghocsinh Entity</returns>
        public Entity.Dm_Tinhtranghocsinh SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Defaults to an empty entity, so a missing ID gives the caller a blank object instead
            // of null. CheckIDExitsInDB is the way to tell whether the record exists.
            Entity.Dm_Tinhtranghocsinh obj = new GalnoTix.Entity.Dm_Tinhtranghocsinh();
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Tinhtranghocsinh_GetEntityByID", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@tinhtranghocsinhid", SqlDbType.NVarChar).Value = strIDEntity;
                    sqlcon.Open();
                    // SingleRow limits the read to the first row, so duplicate matches would be
                    // ignored after the first.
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
        /// Kiem tra ID Tinh trang hoc sinh co ton tai trong DB chua.
        /// </summary>
        /// <param name="strID">ID cua Tinh trang hoc sinh can kiem tra. </param>
        /// <returns>Số bản ghi có ID này, 0 nếu không tồn tại.</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(this.ConnectionString))
                {
                    // Inline SQL with @strID bound as a parameter rather than concatenated into
                    // the text.
                    string strClm = "Select TinhTrangHocSinhID from Dm_Tinhtranghocsinh Where (TinhTrangHocSinhID=@strID)";

                    SqlCommand sqlcmd = new SqlCommand(strClm, sqlcon);
                    sqlcmd.CommandType = CommandType.Text;
                    // Null is converted to DBNull.Value here. Comparing with NULL matches no row
                    // under SQL Server's default ANSI_NULLS setting, so a null ID yields 0.
                    sqlcmd.Parameters.Add("@strID", SqlDbType.VarChar).Value = (object)strID ?? DBNull.Value;
                    DataTable dt = new DataTable("LOADDATA");


                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = sqlcmd;
                    sqlcon.Open();
                    // After Fill, the number of loaded rows is the result, for example 1 for an
                    // existing ID and 0 for an unknown one.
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
                    // Returns raw rows from sp_Dm_Tinhtranghocsinh_Load in a DataTable named
                    // LOADDATA without mapping them to entities. No particular columns are
                    // required, unlike SelectAllEntity.
                    SqlCommand sqlcmd = new SqlCommand("sp_Dm_Tinhtranghocsinh_Load", sqlcon);
                    sqlcmd.CommandType = CommandType.StoredProcedure;
                    sqlcmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtResult = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = sqlcmd;
                    // Because the connection is already open, Fill neither opens nor closes it.
                    // Closing is left to the using block.
                    sqlcon.Open();
                    da.Fill(dtResult);
                    // The using block disposes the connection as this return leaves it, and the
                    // filled DataTable stays valid without a connection.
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
