/*
 * Reads and writes rows of the DM_MonChuyen table, keyed by Fk_Monhocid, and maps each row to a
 * Dm_Monchuyen entity. Inserts, updates, deletes and the filtered entity list go through stored
 * procedures. The single-row lookup, the existence check and the DataTable load use inline
 * parameterized SQL, and the lookup and the load join to DM_MonHoc. Every method opens its own
 * connection from the inherited ConnectionString inside a using block, so calls share no state and
 * can come in any order. A SqlException is rethrown as a plain Exception, and other exceptions
 * pass through unchanged.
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
    /// ConnectionString that every method below reads.
    /// </summary>
    public class Dm_MonchuyenDAO : BaseDAO
    {
        public Dm_MonchuyenDAO() { }

        ///<summary>
        /// Constructor with parameter is a connection String
        ///</summary>
        public Dm_MonchuyenDAO(String strConnect)
            : base(strConnect)
        {
        }
        /// <summary>
        /// Create
        /// </summary>
        public void Create(Dm_Monchuyen objDm_Monchuyen)    
        {

            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monchuyen_Ins", sqlcon);

                    cmd.CommandType = CommandType.StoredProcedure;

                    // No sizes are given, so ADO.NET sizes each parameter from its value. A null
                    // property leaves Value null, which SQL Server treats as a parameter that was
                    // not supplied.
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Monchuyen.Fk_Monhocid;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Monchuyen.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monchuyen.Ischangeable;
                
                    sqlcon.Open();
                    cmd.ExecuteNonQuery();

                }
            }
            catch (SqlException exc)
            {
                // The new Exception keeps the message and the SqlException's InnerException but
                // not the SqlException itself, so a caller catching SqlException will not catch
                // it.
                throw new Exception(exc.Message, exc.InnerException);
            }
        }


        /// <summary>
        /// Update
        /// </summary>
        public void Update(Dm_Monchuyen objDm_Monchuyen)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monchuyen_Upd", sqlcon);

                    cmd.CommandType = CommandType.StoredProcedure;

                    // Sends all three fields, as Create does; which columns change is decided by
                    // sp_Dm_Monchuyen_Upd.
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Monchuyen.Fk_Monhocid;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Monchuyen.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monchuyen.Ischangeable;

                    sqlcon.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        public void Create_Update(Dm_Monchuyen objDm_Monchuyen, string IsAddEdit)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monchuyen_InsUpd", sqlcon);

                    cmd.CommandType = CommandType.StoredProcedure;

                    // The parameter is declared CHAR(1), so only the first character of IsAddEdit
                    // reaches the procedure.
                    cmd.Parameters.Add("@flag", System.Data.SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Monchuyen.Fk_Monhocid;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Monchuyen.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Monchuyen.Ischangeable;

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
        public Dm_Monchuyen GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Monchuyen objDm_Monchuyen = new Dm_Monchuyen();

            try
            {
                // The SqlDataReader passed by the callers falls back to a case-insensitive name
                // match, so this also finds the FK_MonHocID column of the inline queries. A DBNull
                // value becomes an empty string through ToString.
                objDm_Monchuyen.Fk_Monhocid = reader["Fk_Monhocid"].ToString();
                objDm_Monchuyen.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean throws InvalidCastException on DBNull. That is not a
                // SqlException, so it leaves this method unwrapped.
                objDm_Monchuyen.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);

                return objDm_Monchuyen;
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        public void Delete(Dm_Monchuyen objDm_Monchuyen)
        {
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monchuyen_Del", sqlcon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the key reaches the procedure; the entity's other fields are ignored.
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Monchuyen.Fk_Monhocid;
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
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monchuyen_Del", sqlcon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Calls the same procedure as the entity overload. A null id stays a null
                    // Value here, not an empty string.
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = strIDEntity;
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
        public List<Dm_Monchuyen> SelectAllEntity(String strFilterExp)
        {
            List<Dm_Monchuyen> lstDm_MonchuyenList = new List<Dm_Monchuyen>();

            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Monchuyen_Select", sqlcon);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter text goes to the procedure unchanged, and the procedure decides
                    // how it narrows the rows.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp; 
                
                    sqlcon.Open();

                    // CloseConnection closes the connection when the reader is disposed, ahead of
                    // the outer using.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Each row becomes a new entity. With no rows the list comes back
                            // empty, not null.
                            lstDm_MonchuyenList.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }

                return (lstDm_MonchuyenList);
            }
            catch (SqlException exc)
            {
                throw new Exception(exc.Message, exc.InnerException);
            }
        }

        /// <summary>
        /// SelectOnlyOneEntityByID
        /// </summary>
        public Dm_Monchuyen SelectOnlyOneEntityByID(String strIDEntity)
        {
            // If nothing matches, this default entity is returned instead of null, so callers must
            // inspect its fields to tell a miss from a hit.
            Dm_Monchuyen objDm_Monchuyen = new Dm_Monchuyen();
            
            try
            {
                using (SqlConnection sqlcon = new SqlConnection(ConnectionString))
                {
                    string strsql = "";
                    // The inner join to DM_MonHoc means a DM_MonChuyen row whose id has no match
                    // in DM_MonHoc is not found. For example, an id "X" present only in
                    // DM_MonChuyen returns the default entity.
                    strsql += "SELECT a.FK_MonHocID,a.GhiChu,a.isChangeable FROM DM_MonChuyen as a,DM_MonHoc as b WHERE (1=1)";
                    strsql += " AND a.FK_MonHocID=b.MonHocID";
                    strsql += " AND FK_MonHocID=@FK_MonHocID";
                    SqlCommand cmd = new SqlCommand(strsql, sqlcon);
                    cmd.CommandType = CommandType.Text;                    
                    // A null id becomes an empty string, so the query still runs and matches only
                    // an empty key.
                    cmd.Parameters.Add("@FK_MonHocID", SqlDbType.NVarChar).Value = strIDEntity ?? "";
                    
                    sqlcon.Open();

                    // Only the first matching row is read, even if several rows match.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Monchuyen = GetOnlyOneEntityFromReader(reader);
                    }
                }

                return (objDm_Monchuyen);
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

                    SqlCommand cmd = new SqlCommand("Select Fk_Monhocid from Dm_Monchuyen Where (Fk_Monhocid=@Fk_Monhocid)", conn);
                    
                    cmd.CommandType = CommandType.Text;
                    // As in the lookup, a null id is sent as an empty string.
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.NVarChar).Value = strID ?? "";
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    da.Fill(dt);

                    // Returns 0 when the id is absent and otherwise the number of matching rows,
                    // so callers treat any positive value as "exists".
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
                string strSelect = "";
                // Selects every joined row with the subject name TenMonHoc; the filter is not part
                // of the SQL.
                strSelect += "SELECT a.FK_MonHocID,b.TenMonHoc,a.GhiChu,a.isChangeable FROM DM_MonChuyen as a,DM_MonHoc as b WHERE (1=1)";
                strSelect += " AND a.FK_MonHocID=b.MonHocID";
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand(strSelect, conn);
                    
                    cmd.CommandType = CommandType.Text;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    // All joined rows are loaded into memory before any filtering.
                    da.Fill(dt);

                    // A null or empty filter returns the full table as loaded.
                    if (!String.IsNullOrEmpty(strFilterExp))
                    {
                        // The filter uses DataColumn expression syntax over the loaded columns,
                        // e.g. "isChangeable = true". An invalid expression throws a data
                        // exception that the SqlException catch does not handle. ToTable copies
                        // the visible rows into a new table named LOADDATA.
                        dt.DefaultView.RowFilter = strFilterExp;
                        return dt.DefaultView.ToTable("LOADDATA");
                    }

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
