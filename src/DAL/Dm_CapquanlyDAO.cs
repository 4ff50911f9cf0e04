/*
 * Reads and writes Dm_Capquanly rows in SQL Server through stored procedures named
 * sp_Dm_Capquanly_*, plus one inline SELECT for the existence check. Each method opens its own
 * SqlConnection from the inherited ConnectionString inside a using block, so no connection
 * outlives a call and the class holds no other state. Writes bind the four entity fields as typed
 * parameters; reads turn each row back into an entity through GetOnlyOneEntityFromReader, the
 * single place where column names meet entity properties. SqlExceptions are rewrapped as plain
 * Exceptions; other exceptions propagate unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GalnoTix.Entity;
using Common;

namespace GalnoTix.DAL
{
    public class Dm_CapquanlyDAO : BaseDAO
    {
        /// <summary>
        /// Without an argument the connection string is left to BaseDAO's parameterless
        /// constructor.
        /// </summary>
        public Dm_CapquanlyDAO() { }
		public Dm_CapquanlyDAO(string strConnect):base(strConnect) { }
		public void Create(Dm_Capquanly objDm_Capquanly)
        {
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Capquanly_Ins", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					// No size is given, so SqlClient infers the parameter size from each value it
					// is sent.
					cmd.Parameters.Add("@Capquanlyid", SqlDbType.VarChar).Value = objDm_Capquanly.Capquanlyid;
					cmd.Parameters.Add("@Tencapquanly", SqlDbType.NVarChar).Value = objDm_Capquanly.Tencapquanly;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Capquanly.Ghichu;
					// The bool Ischangeable travels as a SQL Bit.
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Capquanly.Ischangeable;
					// The connection is opened only after all parameters are bound, and the using
					// block closes it even if ExecuteNonQuery throws.
					conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
			catch (SqlException ex)
            {
				// The new Exception carries the SqlException's message and its InnerException but
				// not the SqlException itself, so callers catching SqlException here will not see
				// one.
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		
		public void Update(Dm_Capquanly objDm_Capquanly)
        {
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Capquanly_Upd", conn);
                    cmd.CommandType=CommandType.StoredProcedure;
					// Binds the same four fields as Create and Create_Update, so a new entity
					// column has to be added in all three.
					cmd.Parameters.Add("@Capquanlyid", SqlDbType.VarChar).Value = objDm_Capquanly.Capquanlyid;
					cmd.Parameters.Add("@Tencapquanly", SqlDbType.NVarChar).Value = objDm_Capquanly.Tencapquanly;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Capquanly.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Capquanly.Ischangeable;
					conn.Open();
					cmd.ExecuteNonQuery();
				}
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		public void Create_Update(Dm_Capquanly objDm_Capquanly,string IsAddEdit)
        {
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Capquanly_InsUpd", conn);
					cmd.CommandType = CommandType.StoredProcedure;
                    // IsAddEdit goes to the procedure as a one-character @flag, ahead of the same
                    // four fields Create binds.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
					cmd.Parameters.Add("@Capquanlyid", SqlDbType.VarChar).Value = objDm_Capquanly.Capquanlyid;
					cmd.Parameters.Add("@Tencapquanly", SqlDbType.NVarChar).Value = objDm_Capquanly.Tencapquanly;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Capquanly.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Capquanly.Ischangeable;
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
		/// Maps whatever row the reader is positioned on; callers must call Read first and must
		/// return the four columns named below.
		/// </summary>
		public Dm_Capquanly GetOnlyOneEntityFromReader(IDataReader reader)
        {
			Dm_Capquanly objDm_Capquanly = new Dm_Capquanly();
			try
            {
				objDm_Capquanly.Capquanlyid = reader["Capquanlyid"].ToString();
				objDm_Capquanly.Tencapquanly = reader["Tencapquanly"].ToString();
				// ToString turns a DBNull into "", so a NULL Ghichu becomes an empty string, never
				// null.
				objDm_Capquanly.Ghichu = reader["Ghichu"].ToString();
				// Convert.ToBoolean throws InvalidCastException on a DBNull Ischangeable, and this
				// catch only handles SqlException, so that error leaves unwrapped.
				objDm_Capquanly.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
				return objDm_Capquanly;
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		public void Delete(Dm_Capquanly objDm_Capquanly)
        {
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Capquanly_Del", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					// Only the ID is sent; the entity's other fields play no part in the delete.
					cmd.Parameters.Add("@Capquanlyid", SqlDbType.VarChar).Value = objDm_Capquanly.Capquanlyid;
					conn.Open();
					cmd.ExecuteNonQuery();
                }
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		public void Delete(string strIDEntity)
        {
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					// Same procedure as the entity overload, called with a bare ID.
					SqlCommand cmd = new SqlCommand("sp_Dm_Capquanly_Del", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add("@Capquanlyid", SqlDbType.VarChar).Value = strIDEntity;
					conn.Open();
					cmd.ExecuteNonQuery();
                }
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		public List<Dm_Capquanly> SelectAllEntity(string strFilterExp)
        {
			List<Dm_Capquanly> lstDm_Capquanly = new List<Dm_Capquanly>();
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Capquanly_Select", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					// strFilterExp is passed to the procedure as is; how it filters is decided
					// there.
					cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
					conn.Open();
					// CloseConnection makes disposing the reader close the connection as well.
					using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
						// With no rows the loop never runs and an empty list is returned, never
						// null.
						while (reader.Read())
							lstDm_Capquanly.Add(GetOnlyOneEntityFromReader(reader));
					}
				}
				return lstDm_Capquanly;
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		public Dm_Capquanly SelectOnlyOneEntityByID(string strIDEntity)
        {
			// Starts from a new Dm_Capquanly, so an unknown ID returns that default-constructed
			// object rather than null; callers detect "not found" by its fields.
			Dm_Capquanly objDm_Capquanly = new Dm_Capquanly();
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Capquanly_GetEntityByID", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					// This parameter is NVarChar and spelled in lower case, unlike the VarChar
					// @Capquanlyid used by the writes; it must match the procedure's declared
					// name.
					cmd.Parameters.Add("@capquanlyid", SqlDbType.NVarChar).Value = strIDEntity;
					conn.Open();
					// SingleRow asks the provider for one row, and the if reads at most one.
					using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
						if (reader.Read())
							objDm_Capquanly = GetOnlyOneEntityFromReader(reader);
                    }
                }
				return objDm_Capquanly;
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    // Inline parameterized SQL instead of a stored procedure; the ID is bound as a
                    // parameter, not concatenated into the text.
                    SqlCommand cmd = new SqlCommand("Select CapQuanLyID from Dm_Capquanly Where (CapQuanLyID=@CapQuanLyID)", conn);
                    cmd.CommandType = CommandType.Text;
                    // A null strID is sent as DBNull; under SQL Server's default ANSI_NULLS, "=
                    // NULL" matches no row, so the method returns 0.
                    cmd.Parameters.Add("@CapQuanLyID", SqlDbType.NVarChar).Value = (object)strID ?? DBNull.Value;
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = cmd;
                    conn.Open();
                    adp.Fill(dtb);
                    // Returns the number of matching rows: 0 for a new ID, 1 for one already
                    // stored, more only if the table holds duplicates.
                    if (dtb == null || dtb.Rows.Count == 0)
                    {
                        return 0;
                    }
                    else
                        return dtb.Rows.Count;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    // Fills a DataTable from sp_Dm_Capquanly_Load rather than mapping rows to
                    // entities, so its columns are whatever that procedure returns.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Capquanly_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = cmd;
                    // With the connection opened first, Fill leaves it open and the using block
                    // closes it.
                    conn.Open();
                    adp.Fill(dtb);
                    // The table is named "LOADDATA"; an empty result gives a table with no rows,
                    // not null.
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
