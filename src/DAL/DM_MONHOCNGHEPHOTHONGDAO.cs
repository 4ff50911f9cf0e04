/*
 * Reads and writes rows of the Dm_Monhocnghephothong table, keyed by Monhocnghephothongid, and
 * maps each row to a Dm_Monhocnghephothong entity. Inserts, updates, deletes, the id lookup, the
 * entity list and the DataTable load all go through stored procedures, so every filter is applied
 * on the server. Only the existence check is inline SQL. Each method opens its own connection from
 * the inherited ConnectionString inside a using block, so there is no shared state and no call
 * order to respect. A SqlException is rethrown as a plain Exception, and other exceptions pass
 * through unchanged.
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
    /// The string constructor hands the connection string to BaseDAO, which provides the
    /// ConnectionString used by every method here.
    /// </summary>
    public class Dm_MonhocnghephothongDAO : BaseDAO
    {
        public Dm_MonhocnghephothongDAO() { }

        ///<summary>
        /// Constructor with parameter is a connection String
        ///</summary>
        public Dm_MonhocnghephothongDAO(String strConnect)
            : base(strConnect)
        {
        }
        /// <summary>
        /// Create
        /// </summary>
        public void Create(Dm_Monhocnghephothong objDm_Monhocnghephothong)    
        {

            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhocnghephothong_Ins", sqlcon);

                    cmd.CommandType = CommandType.StoredProcedure;

                    // Parameter sizes come from the values. A null property leaves Value null,
                    // which SQL Server treats as a parameter that was not supplied, so the
                    // procedure's own default or error decides the outcome.
                    cmd.Parameters.Add("@Monhocnghephothongid", SqlDbType.VarChar).Value = objDm_Monhocnghephothong.Monhocnghephothongid;
                    cmd.Parameters.Add("@Tenmonhocnghephothong", SqlDbType.NVarChar).Value = objDm_Monhocnghephothong.Tenmonhocnghephothong;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Monhocnghephothong.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monhocnghephothong.Ischangeable;
                
                    sqlcon.Open();
                    cmd.ExecuteNonQuery();

                }
            }
            catch (SqlException exc)
            {
                // Only the message and the SqlException's InnerException are kept, so a caller
                // catching SqlException will not see this failure as one.
                throw new Exception(exc.Message, exc.InnerException);
            }
        }


        /// <summary>
        /// Update
        /// </summary>
        public void Update(Dm_Monhocnghephothong objDm_Monhocnghephothong)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhocnghephothong_Upd", sqlcon);

                    cmd.CommandType = CommandType.StoredProcedure;

                    // Sends all four fields, as Create does; which columns change is decided by
                    // sp_Dm_Monhocnghephothong_Upd.
                    cmd.Parameters.Add("@Monhocnghephothongid", SqlDbType.VarChar).Value = objDm_Monhocnghephothong.Monhocnghephothongid;
                    cmd.Parameters.Add("@Tenmonhocnghephothong", SqlDbType.NVarChar).Value = objDm_Monhocnghephothong.Tenmonhocnghephothong;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Monhocnghephothong.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monhocnghephothong.Ischangeable;

                    sqlcon.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        public void Create_Update(Dm_Monhocnghephothong objDm_Monhocnghephothong, string IsAddEdit)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhocnghephothong_InsUpd", sqlcon);

                    cmd.CommandType = CommandType.StoredProcedure;

                    // Declared CHAR(1), so only the first character of IsAddEdit is sent. The
                    // other four values match Create and Update.
                    cmd.Parameters.Add("@flag", System.Data.SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Monhocnghephothongid", SqlDbType.VarChar).Value = objDm_Monhocnghephothong.Monhocnghephothongid;
                    cmd.Parameters.Add("@Tenmonhocnghephothong", SqlDbType.NVarChar).Value = objDm_Monhocnghephothong.Tenmonhocnghephothong;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Monhocnghephothong.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monhocnghephothong.Ischangeable;

                    sqlcon.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        /// <summary>
        /// GetOnlyOneEntityFromReader
        /// </summary>
        public Dm_Monhocnghephothong GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Monhocnghephothong objDm_Monhocnghephothong = new Dm_Monhocnghephothong();

            try
            {
                // The column names must match what the select procedures return. DBNull values
                // become empty strings through ToString.
                objDm_Monhocnghephothong.Monhocnghephothongid = reader["Monhocnghephothongid"].ToString();
                objDm_Monhocnghephothong.Tenmonhocnghephothong = reader["Tenmonhocnghephothong"].ToString();
                objDm_Monhocnghephothong.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean throws InvalidCastException on DBNull. That is not a
                // SqlException, so it escapes unwrapped.
                objDm_Monhocnghephothong.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);

                return objDm_Monhocnghephothong;
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        public void Delete(Dm_Monhocnghephothong objDm_Monhocnghephothong)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhocnghephothong_Del", sqlcon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the key is sent; the entity's other fields play no part in the delete.
                    cmd.Parameters.Add("@Monhocnghephothongid", SqlDbType.VarChar).Value = objDm_Monhocnghephothong.Monhocnghephothongid;
                    sqlcon.Open();

                    cmd.ExecuteNonQuery();

                }
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }

        }

        /// <summary>
        /// Delete
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhocnghephothong_Del", sqlcon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Calls the same procedure as the entity overload. A null id is passed as a
                    // null Value.
                    cmd.Parameters.Add("@Monhocnghephothongid", SqlDbType.VarChar).Value = strIDEntity;
                    sqlcon.Open();

                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        /// <summary>
        /// SelectAllEntity
        /// </summary>
        public List<Dm_Monhocnghephothong> SelectAllEntity(String strFilterExp)
        {
            List<Dm_Monhocnghephothong> lstDm_MonhocnghephothongList = new List<Dm_Monhocnghephothong>();

            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhocnghephothong_Select", sqlcon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter string is passed to the procedure untouched, and its meaning is
                    // defined there.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp; 
                
                    sqlcon.Open();

                    // CloseConnection closes the connection as soon as the reader is disposed.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Each row becomes a new entity. With no rows the method returns an
                            // empty list.
                            lstDm_MonhocnghephothongList.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }

                return (lstDm_MonhocnghephothongList);
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        /// <summary>
        /// SelectOnlyOneEntityByID
        /// </summary>
        public Dm_Monhocnghephothong SelectOnlyOneEntityByID(String strIDEntity)
        {
            // Returned unchanged when no row matches, so a miss yields a default entity rather
            // than null.
            Dm_Monhocnghephothong objDm_Monhocnghephothong = new Dm_Monhocnghephothong();
            
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhocnghephothong_GetEntityByID", sqlcon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Unlike CheckIDExitsInDB, a null id is not replaced with an empty string, so
                    // the parameter goes out with a null Value.
                    cmd.Parameters.Add("@monhocnghephothongid", SqlDbType.NVarChar).Value = strIDEntity;

                    sqlcon.Open();

                    // Only the first row is read even if the procedure returns several.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Monhocnghephothong = GetOnlyOneEntityFromReader(reader);
                    }
                }

                return (objDm_Monhocnghephothong);
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(ConnectionString))
                {

                    SqlCommand cmd = new SqlCommand("Select MonHocNghePhoThongID from Dm_Monhocnghephothong Where (MonHocNghePhoThongID=@MonHocNghePhoThongID)", conn);
                    
                    cmd.CommandType = CommandType.Text;
                    // A null id becomes an empty string, so the query runs and matches only an
                    // empty key.
                    cmd.Parameters.Add("@MonHocNghePhoThongID", SqlDbType.NVarChar).Value = strID ?? "";
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    da.Fill(dt);

                    // Yields 0 when the id is absent and otherwise the count of matching rows, so
                    // any positive value means the id exists.
                    return dt == null || dt.Rows.Count == 0 ? 0 : dt.Rows.Count;
                }
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        /// <summary>
        /// Load_Items_Into_List
        /// </summary>
        public DataTable Load_Items_Into_List(String strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    // Unlike the entity list, the DataTable load sends the filter to a procedure,
                    // so it is applied on the server rather than through a DataView.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monhocnghephothong_Load", conn);
                    
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp; 
                
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    // The adapter fills the table with whatever columns the procedure returns. The
                    // table is handed back named LOADDATA, even when empty.
                    da.Fill(dt);

                    return dt;
                }
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }
    }
}
