/*
 * Reads and writes Dm_Tinhtranghonnhan rows in SQL Server. Each method opens its own SqlConnection
 * inside a using block and runs one stored procedure, or for the id check one parameterized text
 * query. The connection closes when the block ends, so no connection or command outlives a call.
 * Writes bind the entity's four properties by name, and reads turn each row into an entity through
 * GetOnlyOneEntityFromReader, which expects the reader to be on a row already. A SqlException is
 * replaced by a plain Exception carrying its message, while other exception types pass through
 * unwrapped.
 */
using System;
using System.Collections.Generic;
using Common;
using System.Data;
using System.Data.SqlClient;
using GalnoTix.Entity;
namespace GalnoTix.DAL
{
    /// <summary>
    /// Describe all method, field, property of Dm_Tinhtranghonnhan
    /// </summary>
    public class Dm_TinhtranghonnhanDAO : BaseDAO
    {
        public Dm_TinhtranghonnhanDAO() { }

        public Dm_TinhtranghonnhanDAO(string strConnect)
            : base(strConnect)
        {

        }
        /// <summary>Create </summary>
        public void Create(Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan)
        {

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {

                    // The procedure does the insert. Parameters are bound by name, not position,
                    // so the names added below must match the procedure's.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinhtranghonnhan_Ins", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // No sizes are given, so SqlClient takes them from each value. Values are
                    // bound as-is with no DBNull conversion, unlike the Tongiao DAO, so a null
                    // Ghichu is treated as that DAO's note describes.
                    cmd.Parameters.Add("@Tinhtranghonnhanid", SqlDbType.VarChar).Value = objDm_Tinhtranghonnhan.Tinhtranghonnhanid;
                    cmd.Parameters.Add("@Tentinhtranghonnhan", SqlDbType.NVarChar).Value = objDm_Tinhtranghonnhan.Tentinhtranghonnhan;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Tinhtranghonnhan.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tinhtranghonnhan.Ischangeable;
                    // The connection is opened only after the command is fully built. The affected
                    // row count from ExecuteNonQuery is ignored, so an insert that changes no row
                    // is not reported.
                    conn.Open();
                    cmd.ExecuteNonQuery();

                }

            }
            catch (SqlException ex)
            {
                // The new Exception keeps the SQL message and the SqlException's own
                // InnerException, not the SqlException itself. Callers catching SqlException, or
                // reading its error number, will therefore not see it from here.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary> Update 
        /// </summary>
        public void Update(Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    // Same four parameters as Create; the procedure receives the id together with
                    // the new values.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinhtranghonnhan_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Tinhtranghonnhanid", SqlDbType.VarChar).Value = objDm_Tinhtranghonnhan.Tinhtranghonnhanid;
                    cmd.Parameters.Add("@Tentinhtranghonnhan", SqlDbType.NVarChar).Value = objDm_Tinhtranghonnhan.Tentinhtranghonnhan;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Tinhtranghonnhan.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tinhtranghonnhan.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }

            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>Create_Update </summary>
        public void Create_Update(Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan, string IsAddEdit)
        {
            try
            {

                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinhtranghonnhan_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // @flag is a one-character Char, so only the first character of IsAddEdit
                    // reaches the procedure, e.g. "Add" is sent as "A". It is the only parameter
                    // that differs from Create's.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Tinhtranghonnhanid", SqlDbType.VarChar).Value = objDm_Tinhtranghonnhan.Tinhtranghonnhanid;
                    cmd.Parameters.Add("@Tentinhtranghonnhan", SqlDbType.NVarChar).Value = objDm_Tinhtranghonnhan.Tentinhtranghonnhan;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Tinhtranghonnhan.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Tinhtranghonnhan.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }

            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>
        /// help get one line in the data reader
        /// </summary>
        /// <param name="reader">data reader container one ro of database</param>
        /// <returns>
        /// instance Dm_Tinhtranghonnhan entity
        /// </returns>
        public Dm_Tinhtranghonnhan GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // The entity is built before the try. The reader must already be on a row, because
            // fields are read by column name from the current one.
            Dm_Tinhtranghonnhan entity = new Dm_Tinhtranghonnhan();
            try
            {
                entity.Tinhtranghonnhanid = reader["Tinhtranghonnhanid"].ToString();
                entity.Tentinhtranghonnhan = reader["Tentinhtranghonnhan"].ToString();
                // ToString on a database NULL gives "", so a null note is read back as an empty
                // string, not null.
                entity.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean throws InvalidCastException on a NULL flag, and a missing
                // column throws IndexOutOfRangeException. Neither is a SqlException, so both leave
                // the method unwrapped.
                entity.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return entity;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <param name="objDm_Tinhtranghonnhan">used objDm_Tinhtranghonnhan.Tinhtranghonnhanid </param>
        public void Delete(Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinhtranghonnhan_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Tinhtranghonnhanid", SqlDbType.VarChar).Value = objDm_Tinhtranghonnhan.Tinhtranghonnhanid;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }


            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <param name="strIDEntity">Tinhtranghonnhan Id</param>
        public void Delete(string strIDEntity)
        {
            try
            {

                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    // Both Delete overloads call the same procedure with the same single
                    // parameter. This one takes the id directly, and binds a null id as is.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinhtranghonnhan_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Tinhtranghonnhanid", SqlDbType.VarChar).Value = strIDEntity;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }


            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Select all
        /// </summary>
        /// <param name="strFilterExp">filer expression</param>
        public List<Dm_Tinhtranghonnhan> SelectAllEntity(string strFilterExp)
        {
            // Stays empty when no row matches, so callers get an empty list, never null.
            List<Dm_Tinhtranghonnhan> AppVersionList = new List<Dm_Tinhtranghonnhan>();

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinhtranghonnhan_Select", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter text is handed to the procedure as an NVarChar value; how it is
                    // applied is up to the procedure.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // CloseConnection closes the connection as soon as the reader is disposed,
                    // before the outer using disposes it again.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            AppVersionList.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
                return AppVersionList;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>
        /// select one line
        /// </summary>
        /// <param name="strIDEntity">Tinhtranghonnhan Id</param>
        public Dm_Tinhtranghonnhan SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Starts as a blank entity, so an unknown id returns an entity with null strings and a
            // false flag rather than null.
            Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan = new Dm_Tinhtranghonnhan();

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinhtranghonnhan_GetEntityByID", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // This parameter is NVarChar with a lower-case name, unlike the VarChar id
                    // parameters of the other methods.
                    cmd.Parameters.Add("@tinhtranghonnhanid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // SingleRow asks for one row; if several match, only the first is mapped.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Tinhtranghonnhan = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Tinhtranghonnhan;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>Check exits ID in Database
        /// </summary>
        /// <param name="strID">ID need check to Database</param>
        /// <returns>number of rows with this ID in Database, 0 if none</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    // A parameterized text query rather than a procedure; the id is bound as a
                    // value, not pasted into the SQL.
                    SqlCommand cmd = new SqlCommand("Select TinhTrangHonNhanID from Dm_Tinhtranghonnhan Where (TinhTrangHonNhanID=@TinhTrangHonNhanID)", conn);
                    cmd.CommandType = CommandType.Text;
                    // A null id is sent as "", so the query counts rows with an empty id instead
                    // of failing.
                    cmd.Parameters.Add("@TinhTrangHonNhanID", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = cmd;
                    conn.Open();
                    adp.Fill(dtb);
                    // The DataTable was just created and cannot be null, so this returns
                    // Rows.Count, e.g. 0 for an unused id or 2 if the id appears twice.
                    return (dtb != null && dtb.Rows.Count > 0) ? dtb.Rows.Count : 0;
                }

            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Load data into List items control 
        /// </summary>
        /// <param name="strFilterExp">filer expression</param>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    // Calls the _Load procedure, not the _Select one used by SelectAllEntity. Its
                    // rows come back untyped in a DataTable named LOADDATA, with whatever columns
                    // the procedure returns.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Tinhtranghonnhan_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = cmd;
                    conn.Open();
                    // Fill runs on the already opened connection and leaves it open; the using
                    // block closes it after the table is returned.
                    adp.Fill(dtb);
                    return dtb;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
    }
}
