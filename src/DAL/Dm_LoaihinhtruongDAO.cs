/*
 * Stores and loads Dm_Loaihinhtruong rows in SQL Server through the sp_Dm_Loaihinhtruong_* stored
 * procedures, with one inline SELECT used to test whether an ID exists. Each method creates and
 * disposes its own SqlConnection from the ConnectionString inherited from BaseDAO, so calls share
 * nothing but that string. Insert, update and the combined insert/update bind the same four entity
 * fields; the select methods rebuild entities through GetOnlyOneEntityFromReader, while
 * Load_Items_Into_List returns a raw DataTable. SqlExceptions are rethrown as plain Exceptions
 * with the same message; any other exception propagates unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GalnoTix.Entity;
using Common;

namespace GalnoTix.DAL
{
    public class Dm_LoaihinhtruongDAO : BaseDAO
    {
        /// <summary>
        /// Without an argument the connection string comes from BaseDAO's parameterless
        /// constructor.
        /// </summary>
        public Dm_LoaihinhtruongDAO() { }
		public Dm_LoaihinhtruongDAO(string strConnect):base(strConnect) { }
		public void Create(Dm_Loaihinhtruong objDm_Loaihinhtruong)
        {
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Loaihinhtruong_Ins", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					// The ID is sent as VarChar and the text fields as NVarChar; no sizes are set,
					// so SqlClient infers each from the value.
					cmd.Parameters.Add("@Loaihinhtruongid", SqlDbType.VarChar).Value = objDm_Loaihinhtruong.Loaihinhtruongid;
					cmd.Parameters.Add("@Tenloaihinhtruong", SqlDbType.NVarChar).Value = objDm_Loaihinhtruong.Tenloaihinhtruong;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaihinhtruong.Ghichu;
					// Ischangeable is a bool sent as a SQL Bit.
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaihinhtruong.Ischangeable;
					// The connection opens only after the parameters are bound, and the using
					// block closes it even when ExecuteNonQuery throws.
					conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
			catch (SqlException ex)
            {
				// Only the SqlException's message and its InnerException are kept, so callers see
				// a plain Exception rather than the SqlException.
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		
		public void Update(Dm_Loaihinhtruong objDm_Loaihinhtruong)
        {
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Loaihinhtruong_Upd", conn);
                    cmd.CommandType=CommandType.StoredProcedure;
					// The field list matches Create and Create_Update, so a new column has to be
					// added to all three.
					cmd.Parameters.Add("@Loaihinhtruongid", SqlDbType.VarChar).Value = objDm_Loaihinhtruong.Loaihinhtruongid;
					cmd.Parameters.Add("@Tenloaihinhtruong", SqlDbType.NVarChar).Value = objDm_Loaihinhtruong.Tenloaihinhtruong;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaihinhtruong.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaihinhtruong.Ischangeable;
					conn.Open();
					cmd.ExecuteNonQuery();
				}
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		public void Create_Update(Dm_Loaihinhtruong objDm_Loaihinhtruong,string IsAddEdit)
        {
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Loaihinhtruong_InsUpd", conn);
					cmd.CommandType = CommandType.StoredProcedure;
                    // IsAddEdit is sent as a one-character @flag ahead of the same four fields;
                    // what each flag value does is decided by sp_Dm_Loaihinhtruong_InsUpd.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
					cmd.Parameters.Add("@Loaihinhtruongid", SqlDbType.VarChar).Value = objDm_Loaihinhtruong.Loaihinhtruongid;
					cmd.Parameters.Add("@Tenloaihinhtruong", SqlDbType.NVarChar).Value = objDm_Loaihinhtruong.Tenloaihinhtruong;
					cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loaihinhtruong.Ghichu;
					cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loaihinhtruong.Ischangeable;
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
		/// Reads the row the reader currently points at; callers must call Read first and the
		/// result set must contain all four columns below.
		/// </summary>
		public Dm_Loaihinhtruong GetOnlyOneEntityFromReader(IDataReader reader)
        {
			Dm_Loaihinhtruong objDm_Loaihinhtruong = new Dm_Loaihinhtruong();
			try
            {
				objDm_Loaihinhtruong.Loaihinhtruongid = reader["Loaihinhtruongid"].ToString();
				objDm_Loaihinhtruong.Tenloaihinhtruong = reader["Tenloaihinhtruong"].ToString();
				// A DBNull in a text column becomes "" through ToString, so Ghichu is never null
				// here.
				objDm_Loaihinhtruong.Ghichu = reader["Ghichu"].ToString();
				// A DBNull Ischangeable makes Convert.ToBoolean throw InvalidCastException, which
				// passes through since only SqlException is caught; a missing column fails the
				// same way with IndexOutOfRangeException.
				objDm_Loaihinhtruong.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
				return objDm_Loaihinhtruong;
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Delete(Dm_Loaihinhtruong objDm_Loaihinhtruong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaihinhtruong_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the ID reaches the procedure; the entity's other fields are ignored.
                    cmd.Parameters.Add("@Loaihinhtruongid", SqlDbType.VarChar).Value = objDm_Loaihinhtruong.Loaihinhtruongid;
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
					SqlCommand cmd = new SqlCommand("sp_Dm_Loaihinhtruong_Del", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					// The same procedure as the entity overload, fed a bare ID.
					cmd.Parameters.Add("@Loaihinhtruongid", SqlDbType.VarChar).Value = strIDEntity;
					conn.Open();
					cmd.ExecuteNonQuery();
                }
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		public List<Dm_Loaihinhtruong> SelectAllEntity(string strFilterExp)
        {
			List<Dm_Loaihinhtruong> lstDm_Loaihinhtruong = new List<Dm_Loaihinhtruong>();
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Loaihinhtruong_Select", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					// The filter string goes to the procedure unchanged; its syntax is whatever
					// sp_Dm_Loaihinhtruong_Select accepts.
					cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
					conn.Open();
					// CloseConnection closes the connection when the reader is disposed, before
					// the outer using disposes it.
					using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
						// Each row is mapped as it is read; with no rows the list stays empty,
						// never null.
						while (reader.Read())
							lstDm_Loaihinhtruong.Add(GetOnlyOneEntityFromReader(reader));
					}
				}
				return lstDm_Loaihinhtruong;
            }
			catch (SqlException ex)
            {
				throw new Exception(ex.Message, ex.InnerException);
            }
        }
		public Dm_Loaihinhtruong SelectOnlyOneEntityByID(string strIDEntity)
        {
			// Starts as a new, empty entity, so an ID with no match returns that
			// default-constructed object, not null.
			Dm_Loaihinhtruong objDm_Loaihinhtruong = new Dm_Loaihinhtruong();
			try
            {
				using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
					SqlCommand cmd = new SqlCommand("sp_Dm_Loaihinhtruong_GetEntityByID", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					// Lower-case, NVarChar parameter, unlike the VarChar @Loaihinhtruongid used by
					// the writes; it must match the procedure's declared name.
					cmd.Parameters.Add("@loaihinhtruongid", SqlDbType.NVarChar).Value = strIDEntity;
					conn.Open();
					// SingleRow tells the provider only one row is wanted, and the if reads at
					// most one.
					using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
						if (reader.Read())
							objDm_Loaihinhtruong = GetOnlyOneEntityFromReader(reader);
                    }
                }
				return objDm_Loaihinhtruong;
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
                    // Inline parameterized SQL rather than a stored procedure; the ID is bound,
                    // not concatenated into the query text.
                    SqlCommand cmd = new SqlCommand("Select LoaiHinhTruongID from Dm_Loaihinhtruong Where (LoaiHinhTruongID=@LoaiHinhTruongID)", conn);
                    cmd.CommandType = CommandType.Text;
                    // A null strID becomes DBNull; with SQL Server's default ANSI_NULLS, comparing
                    // to NULL matches no row, so the result is 0.
                    cmd.Parameters.Add("@LoaiHinhTruongID", SqlDbType.NVarChar).Value = (object)strID ?? DBNull.Value;
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = cmd;
                    conn.Open();
                    adp.Fill(dtb);
                    // The result is a row count: 0 for an unused ID, 1 for an ID already stored,
                    // more only if the table holds duplicates.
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
                throw new Exception(ex.Message,ex.InnerException);
            }
        }
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    // Unlike SelectAllEntity this returns the raw rows of
                    // sp_Dm_Loaihinhtruong_Load, so the table's columns are whatever that
                    // procedure selects.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Loaihinhtruong_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtb = new DataTable("LOADDATA");
                    SqlDataAdapter adp = new SqlDataAdapter();
                    adp.SelectCommand = cmd;
                    // Opening first means Fill leaves the connection open; the using block closes
                    // it once the table is filled.
                    conn.Open();
                    adp.Fill(dtb);
                    // The table is named "LOADDATA" and has no rows rather than being null when
                    // nothing matches.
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
