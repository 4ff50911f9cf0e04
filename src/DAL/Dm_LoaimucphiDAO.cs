/*
 * Maps Dm_Namhoc entities to SQL Server rows. Writes go through the stored procedures for insert,
 * update, combined insert-or-update and delete. Reads go through the select, get-by-ID and load
 * procedures, plus one inline query that counts rows with a given ID. Each method builds its own
 * SqlConnection from the inherited ConnectionString inside a using block, so calls share no
 * connection or command state and can run in any order. SelectAllEntity and
 * SelectOnlyOneEntityByID both call GetOnlyOneEntityFromReader to turn each row into an entity. A
 * SqlException from these calls reaches callers as a plain Exception with the same message.
 */
using System;
using System.Collections.Generic;
using GalnoTix.Entity;
using System.Data;
using System.Data.SqlClient;
using Common;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Data-access class for Dm_Loaimucphi rows. It has no fields of its own and gets its
    /// connection string from BaseDAO.
    /// </summary>
    public class Dm_LoaimucphiDAO : BaseDAO
    {
        public Dm_LoaimucphiDAO() { }

        /// <summary>
        /// Passes the connection string to BaseDAO, and every method here reads it back through
        /// this.ConnectionString.
        /// </summary>
        public Dm_LoaimucphiDAO(string strConnect)
            : base(strConnect)
        {
        }

        /// <summary>
        /// Creates the specified obj dm_ loaimucphi.
        /// </summary>
        /// <param name="objDm_Loaimucphi">The obj dm_ loaimucphi.</param>
        public void Create(Dm_Loaimucphi objDm_Loaimucphi)
        {
            // Sends the four entity properties as named parameters to sp_Dm_Loaimucphi_Ins. What
            // happens with an ID that already exists is decided by that procedure, and any
            // database error arrives here as a SqlException.
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaimucphi_Ins", conn);
                    // With CommandType.StoredProcedure, the command text is taken as a procedure
                    // name and parameters are bound by name, so the names below must match the
                    // procedure's declared parameters.
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The VarChar and NVarChar parameters have no size, so ADO.NET infers each
                    // size from the assigned string. A parameter whose Value is null is sent as if
                    // it were not supplied, so the procedure's default applies, or the call fails
                    // if the procedure has no default.
                    cmd.Parameters.Add("@Loaimucphiid", SqlDbType.VarChar).Value = objDm_Loaimucphi.Loaimucphiid;
                    cmd.Parameters.Add("@Tenloaimucphi", SqlDbType.NVarChar).Value = objDm_Loaimucphi.Tenloaimucphi;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaimucphi.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaimucphi.Ischangeable;
                    // The connection is opened only after all parameters are built, so it is held
                    // just for the single ExecuteNonQuery. The using block closes it even when
                    // that call throws.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Rethrows as a plain Exception with the same message. Its inner exception is the
                // SqlException's own InnerException, not the SqlException itself, so callers
                // cannot catch this as a SqlException.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Updates the specified obj dm_ loaimucphi.
        /// </summary>
        /// <param name="objDm_Loaimucphi">The obj dm_ loaimucphi.</param>
        public void Update(Dm_Loaimucphi objDm_Loaimucphi)
        {
            // Sends the same four values as Create, but to sp_Dm_Loaimucphi_Upd. No row count is
            // read back, so an update that matches no row still returns normally.
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaimucphi_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@Loaimucphiid", SqlDbType.VarChar).Value = objDm_Loaimucphi.Loaimucphiid;
                    cmd.Parameters.Add("@Tenloaimucphi", SqlDbType.NVarChar).Value = objDm_Loaimucphi.Tenloaimucphi;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaimucphi.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaimucphi.Ischangeable;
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
        /// Creates the and update dm_ loaimucphi.
        /// </summary>
        /// <param name="objDm_Loaimucphi">objDm_Loaimucphi</param>
        public void Create_Update(Dm_Loaimucphi objDm_Loaimucphi, string IsAddEdit)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaimucphi_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The flag is declared Char with size 1, so only the first character of
                    // IsAddEdit is sent. sp_Dm_Loaimucphi_InsUpd decides what each flag value
                    // means, and this method does not check the value.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Loaimucphiid", SqlDbType.VarChar).Value = objDm_Loaimucphi.Loaimucphiid;
                    cmd.Parameters.Add("@Tenloaimucphi", SqlDbType.NVarChar).Value = objDm_Loaimucphi.Tenloaimucphi;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaimucphi.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaimucphi.Ischangeable;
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
        /// Gets the only one entity from reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public Dm_Loaimucphi GetOnlyOneEntityFromReader(IDataReader reader)
        {
            // Reads columns by name, so the result set must include Loaimucphiid, Tenloaimucphi,
            // Ghichu and Ischangeable. A missing column makes the indexer throw
            // IndexOutOfRangeException.
            Dm_Loaimucphi objDm_Loaimucphi = new Dm_Loaimucphi();
            try
            {
                // DBNull.ToString() returns an empty string, so a NULL text column becomes "" and
                // callers cannot tell NULL from an empty value.
                objDm_Loaimucphi.Loaimucphiid = reader["Loaimucphiid"].ToString();
                objDm_Loaimucphi.Tenloaimucphi = reader["Tenloaimucphi"].ToString();
                objDm_Loaimucphi.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean takes the bit value as a bool, but a NULL Ischangeable
                // (DBNull) throws InvalidCastException, which the SqlException handler below does
                // not catch.
                objDm_Loaimucphi.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Loaimucphi;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }

        /// <summary>
        /// Deletes the specified obj dm_ loaimucphi.
        /// </summary>
        /// <param name="objDm_Loaimucphi">The obj dm_ loaimucphi.</param>
        public void Delete(Dm_Loaimucphi objDm_Loaimucphi)
        {
            // Only Loaimucphiid is read from the entity, so this has the same effect as calling
            // Delete with that ID string.
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaimucphi_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Loaimucphiid", SqlDbType.VarChar).Value = objDm_Loaimucphi.Loaimucphiid;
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
        /// Deletes the specified STR I d_ entity.
        /// </summary>
        /// <param name="strIDEntity">The STR I d_ entity.</param>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaimucphi_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Loaimucphiid", SqlDbType.VarChar).Value = strIDEntity;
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
        /// Selects all entity.
        /// </summary>
        /// <param name="strFilterExp">The STR filter exp.</param>
        public List<Dm_Loaimucphi> SelectAllEntity(string strFilterExp)
        {
            // The list is created before the query, so a result with no rows gives back an empty
            // list, not null.
            List<Dm_Loaimucphi> lstAllEntities = new List<Dm_Loaimucphi>();

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaimucphi_Select", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // strFilterExp goes to the procedure unchanged as @filter. How it filters, and
                    // what a null or empty filter means, is decided inside
                    // sp_Dm_Loaimucphi_Select.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // CloseConnection closes the connection as soon as the reader is disposed,
                    // before the outer using block reaches conn.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        // Rows are mapped one by one in reader order, so three returned rows give
                        // a list of three entities in the same order.
                        while (reader.Read())
                            lstAllEntities.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }

                return lstAllEntities;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Selects the only one entity by ID.
        /// </summary>
        /// <param name="strIDEntity">The STR I d_ entity.</param>
        public Dm_Loaimucphi SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Starts from a blank entity, so an ID that matches no row returns this empty object
            // rather than null. Callers must inspect its fields to detect "not found".
            Dm_Loaimucphi objOnlyEntity = new Dm_Loaimucphi();

            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaimucphi_GetEntityByID", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@loaimucphiid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // SingleRow tells the provider that only the first row is wanted, and the
                    // single if below reads at most one row, so any further matches are ignored.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objOnlyEntity = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objOnlyEntity;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Ches the ID exits in DB.
        /// </summary>
        /// <param name="strID">The STR I d.</param>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    String cmdText = "Select LoaiMucPhiID from Dm_Loaimucphi Where (LoaiMucPhiID=@LoaiMucPhiID)";
                    SqlCommand cmd = new SqlCommand(cmdText, conn);
                    cmd.CommandType = CommandType.Text;
                    // A null ID is replaced with the empty string, so the query still runs and
                    // returns 0 unless some row has an empty ID.
                    cmd.Parameters.Add("@LoaiMucPhiID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter sa = new SqlDataAdapter();
                    sa.SelectCommand = cmd;
                    conn.Open();
                    // Fill runs on the connection that is already open and leaves it open; the
                    // using block closes it on return.
                    sa.Fill(dt);
                    // Returns the number of matching rows, for example 1 when one row has the ID
                    // and 0 when none do, so any value above 0 means the ID is present.
                    if (dt != null && dt.Rows.Count > 0)
                        return dt.Rows.Count;
                    else
                        return 0;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Loads the items into list.
        /// </summary>
        /// <param name="strFilterExp">The STR filter exp.</param>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    // Unlike SelectAllEntity, this hands back the raw DataTable from
                    // sp_Dm_Loaimucphi_Load. Its columns are whatever that procedure selects, and
                    // no entity mapping is applied.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaimucphi_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter sa = new SqlDataAdapter();
                    sa.SelectCommand = cmd;
                    conn.Open();
                    sa.Fill(dt);
                    return dt;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
     }

}
