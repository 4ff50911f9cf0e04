/*
 * Reads and writes Dm_Dotuoihocsinh rows through SQL Server stored procedures, with one inline
 * query for an ID check. Each method opens its own SqlConnection from the inherited
 * ConnectionString inside a using block. No connection or command is kept between calls, so the
 * methods carry no shared state and can be called in any order. Writes copy entity properties into
 * typed parameters. The reads that return entities pass each row through
 * GetOnlyOneEntityFromReader, which fixes the column names those procedures must return. Any
 * SqlException is rethrown as a plain Exception with the same message.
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
    /// Holds no fields of its own; every method depends only on ConnectionString, which BaseDAO
    /// supplies.
    /// </summary>
    public class Dm_DotuoihocsinhDAO : BaseDAO
    {
        #region Contructors
        public Dm_DotuoihocsinhDAO() { }

        /// <summary>
        /// Passes the connection string to BaseDAO; the parameterless constructor leaves the choice
        /// to BaseDAO's own constructor.
        /// </summary>
        public Dm_DotuoihocsinhDAO(string strConnect) : base(strConnect) { }
        #endregion
        #region Insert

        /// <summary>
        /// Inserts one row by sending all four entity properties to the insert procedure; the
        /// procedure decides how a duplicate ID is handled.
        /// </summary>
        public void Create(Dm_Dotuoihocsinh objDm_Dotuoihocsinh)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Dotuoihocsinh_Ins", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@Dotuoihocsinhid", SqlDbType.VarChar).Value = objDm_Dotuoihocsinh.Dotuoihocsinhid;
                    SQLComamnd.Parameters.Add("@Tendotuoihocsinh", SqlDbType.NVarChar).Value = objDm_Dotuoihocsinh.Tendotuoihocsinh;
                    SQLComamnd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dotuoihocsinh.Ghichu;
                    // The bool property goes out as a SQL bit, so false becomes 0 and true becomes
                    // 1.
                    SQLComamnd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dotuoihocsinh.Ischangeable;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here; failures of other types, such as a bad
                // connection string, pass out unchanged.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Update
        /// <summary>
        /// Sends the same four values as Create, but to the update procedure, which uses
        /// Dotuoihocsinhid to find the row to change.
        /// </summary>
        public void Update(Dm_Dotuoihocsinh objDm_Dotuoihocsinh)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Dotuoihocsinh_Upd", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@Dotuoihocsinhid", SqlDbType.VarChar).Value = objDm_Dotuoihocsinh.Dotuoihocsinhid;
                    SQLComamnd.Parameters.Add("@Tendotuoihocsinh", SqlDbType.NVarChar).Value = objDm_Dotuoihocsinh.Tendotuoihocsinh;
                    SQLComamnd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dotuoihocsinh.Ghichu;
                    SQLComamnd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dotuoihocsinh.Ischangeable;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        #endregion
        #region Insert Update
        /// <summary>
        /// Runs one procedure for both insert and update. The single-character flag tells the
        /// procedure which of the two to do, and its allowed values are defined there.
        /// </summary>
        public void Create_Update(Dm_Dotuoihocsinh objDm_Dotuoihocsinh, string IsAddEdit)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Dotuoihocsinh_InsUpd", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    SQLComamnd.Parameters.Add("@Dotuoihocsinhid", SqlDbType.VarChar).Value = objDm_Dotuoihocsinh.Dotuoihocsinhid;
                    SQLComamnd.Parameters.Add("@Tendotuoihocsinh", SqlDbType.NVarChar).Value = objDm_Dotuoihocsinh.Tendotuoihocsinh;
                    SQLComamnd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Dotuoihocsinh.Ghichu;
                    SQLComamnd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Dotuoihocsinh.Ischangeable;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        #endregion
        #region Convert a DataReader to Entity Object
        /// <summary>
        /// Maps the current row of an already positioned reader, so the caller must call Read first
        /// and get true. Text columns go through ToString, so a NULL turns into an empty string
        /// rather than null.
        /// </summary>
        public Dm_Dotuoihocsinh GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Dotuoihocsinh objDm_Dotuoihocsinh = new Dm_Dotuoihocsinh();
            try
            {
                objDm_Dotuoihocsinh.Dotuoihocsinhid = ((IDataRecord)reader)["Dotuoihocsinhid"].ToString();
                objDm_Dotuoihocsinh.Tendotuoihocsinh = ((IDataRecord)reader)["Tendotuoihocsinh"].ToString();
                objDm_Dotuoihocsinh.Ghichu = ((IDataRecord)reader)["Ghichu"].ToString();
                // Unlike the text columns, a NULL in Ischangeable is not absorbed:
                // Convert.ToBoolean throws on DBNull.
                objDm_Dotuoihocsinh.Ischangeable = Convert.ToBoolean(((IDataRecord)reader)["Ischangeable"]);
                return objDm_Dotuoihocsinh;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Only the entity's ID is used; the other properties are ignored.
        /// </summary>
        public void Delete(Dm_Dotuoihocsinh objDm_Dotuoihocsinh)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Dotuoihocsinh_Del", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@Dotuoihocsinhid", SqlDbType.VarChar).Value = objDm_Dotuoihocsinh.Dotuoihocsinhid;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Same procedure and parameter as the overload above, for callers that hold only the ID
        /// string.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Dotuoihocsinh_Del", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@Dotuoihocsinhid", SqlDbType.VarChar).Value = strIDEntity;
                    SQLConnect.Open();
                    SQLComamnd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Select
        /// <summary>
        /// Returns every row the select procedure gives for the filter text, mapped one by one. The
        /// result is an empty list, never null, when nothing matches.
        /// </summary>
        public List<Dm_Dotuoihocsinh> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Dotuoihocsinh> objDm_DotuoihocsinhCollection = new List<Dm_Dotuoihocsinh>();
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Dotuoihocsinh_Select", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    SQLConnect.Open();
                    // CloseConnection closes the connection when the reader is disposed; the outer
                    // using then disposes the already closed connection.
                    using (IDataReader reader = SQLComamnd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            objDm_DotuoihocsinhCollection.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
                return objDm_DotuoihocsinhCollection;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Select only one based on primary key
        /// <summary>
        /// Starts from a new empty entity. When no row matches, that entity is returned with null
        /// strings and Ischangeable false, so callers must test the ID rather than compare with
        /// null.
        /// </summary>
        public Dm_Dotuoihocsinh SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_Dotuoihocsinh objDm_Dotuoihocsinh = new Dm_Dotuoihocsinh();
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Dotuoihocsinh_GetEntityByID", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    // This parameter is sent as NVarChar while the other methods send the same ID
                    // as VarChar.
                    SQLComamnd.Parameters.Add("@dotuoihocsinhid", SqlDbType.NVarChar).Value = strIDEntity;
                    SQLConnect.Open();
                    // SingleRow asks the provider for at most one row; only the first is read here
                    // in any case.
                    using (IDataReader reader = SQLComamnd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Dotuoihocsinh = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Dotuoihocsinh;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region CheckIDExitsInDB
        /// <summary>
        /// Counts the table rows whose ID equals strID. With no match it returns 0, and with one
        /// match it returns 1, so callers treat any value above 0 as the ID being in use.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("Select DoTuoiHocSinhID from Dm_Dotuoihocsinh Where (DoTuoiHocSinhID=@DoTuoiHocSinhID)",
                        SQLConnect);
                    SQLComamnd.CommandType = CommandType.Text;
                    // A null ID is sent as an empty string, so the query matches only a row whose
                    // ID is empty.
                    SQLComamnd.Parameters.Add("@DoTuoiHocSinhID", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter dap = new SqlDataAdapter();
                    dap.SelectCommand = SQLComamnd;
                    SQLConnect.Open();
                    dap.Fill(dtb);
                    if (dtb == null || dtb.Rows.Count == 0)
                    {
                        return 0;
                    }
                    return dtb.Rows.Count;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Get Data For Combo or List
        /// <summary>
        /// Fills and returns a detached DataTable named LOADDATA for list or combo binding. Its
        /// columns are whatever the load procedure returns, not the entity mapping.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection SQLConnect = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand SQLComamnd;
                    SQLComamnd = new SqlCommand("sp_Dm_Dotuoihocsinh_Load", SQLConnect);
                    SQLComamnd.CommandType = CommandType.StoredProcedure;
                    SQLComamnd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter dap = new SqlDataAdapter();
                    dap.SelectCommand = SQLComamnd;
                    SQLConnect.Open();
                    // Because the connection was opened first, Fill leaves it open; the using
                    // block closes it after the table is returned.
                    dap.Fill(dtb);
                    return dtb;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
    }
}
