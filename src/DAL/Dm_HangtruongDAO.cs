/*
 * Reads and writes Dm_Hangtruong rows in SQL Server through ADO.NET. Each method opens its own
 * SqlConnection from the inherited ConnectionString inside a using block, so no connection or
 * command outlives a call. Writes and lists go through stored procedures named sp_Dm_Hangtruong_*,
 * while the id-existence check uses inline parameterised SQL. Rows read back are turned into
 * entities by GetOnlyOneEntityFromReader, which SelectAllEntity and SelectOnlyOneEntityByID both
 * call per row. A SqlException is rewrapped as a plain Exception, and other exception types pass
 * through unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;

namespace GalnoTix.DAL
{
    public class Dm_HangtruongDAO : BaseDAO
    {
        #region --- Constructor ---
        public Dm_HangtruongDAO()
        {
        }

        public Dm_HangtruongDAO(String strConnect)
            : base(strConnect)
        {

        }
        #endregion

        public void Create(Dm_Hangtruong objDm_Hangtruong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    // Insert goes through sp_Dm_Hangtruong_Ins. The four parameters below must
                    // match that procedure's parameter names.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hangtruong_Ins", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    // The VarChar and NVarChar parameters are added without a size, so SqlClient
                    // sizes each one from the value it is given.
                    cmd.Parameters.Add("@Hangtruongid", SqlDbType.VarChar).Value = objDm_Hangtruong.Hangtruongid;
                    cmd.Parameters.Add("@Tenhangtruong", SqlDbType.NVarChar).Value = objDm_Hangtruong.Tenhangtruong;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hangtruong.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hangtruong.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    // Returning inside the using block still disposes the connection before
                    // control leaves the method.
                    return;
                }
            }
            catch (SqlException ex)
			{
				// The new Exception carries the SqlException's message and that exception's
				// InnerException, not the SqlException itself. Callers catching SqlException will
				// not see it, and error numbers are not passed on.
				throw new Exception(ex.Message, ex.InnerException);
			}
        }

        public void Update(Dm_Hangtruong objDm_Hangtruong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hangtruong_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;

	                cmd.Parameters.Add("@Hangtruongid", SqlDbType.VarChar).Value = objDm_Hangtruong.Hangtruongid;
	                cmd.Parameters.Add("@Tenhangtruong", SqlDbType.NVarChar).Value = objDm_Hangtruong.Tenhangtruong;
	                cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hangtruong.Ghichu;
	                cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hangtruong.Ischangeable;
					conn.Open();
                    cmd.ExecuteNonQuery();
                    return;
                }
            }
            catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
        }

        public void Create_Update(Dm_Hangtruong objDm_Hangtruong, string IsAddEdit)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hangtruong_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // @flag is a single Char. A longer IsAddEdit string is cut to its first
                    // character when sent, so sp_Dm_Hangtruong_InsUpd sees only that character.
                    cmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                    
                    cmd.Parameters.Add("@Hangtruongid", SqlDbType.VarChar).Value = objDm_Hangtruong.Hangtruongid;
                    cmd.Parameters.Add("@Tenhangtruong", SqlDbType.NVarChar).Value = objDm_Hangtruong.Tenhangtruong;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hangtruong.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hangtruong.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    return;
                }
            }
            catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
        }

        /// <summary>
        /// Maps the reader's current row to a new entity by column name. The caller must already
        /// have called Read, and the columns Hangtruongid, Tenhangtruong, Ghichu and Ischangeable
        /// must be in the result set.
        /// </summary>
        public Dm_Hangtruong GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Hangtruong objDm_Hangtruong = new Dm_Hangtruong();
            try
            {
                // A NULL text column comes back as DBNull, whose ToString gives "", so string
                // fields are never null here.
                objDm_Hangtruong.Hangtruongid = reader["Hangtruongid"].ToString();
                objDm_Hangtruong.Tenhangtruong = reader["Tenhangtruong"].ToString();
		        objDm_Hangtruong.Ghichu = reader["Ghichu"].ToString();
				// Convert.ToBoolean throws InvalidCastException for a NULL Ischangeable. This
				// catch handles only SqlException, so that error reaches the caller unwrapped.
				objDm_Hangtruong.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Hangtruong;
            }
            catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
        }

        public void Delete(Dm_Hangtruong objDm_Hangtruong)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hangtruong_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the id is sent, so the other fields of the passed record have no effect
                    // on the delete.
                    cmd.Parameters.Add("@Hangtruongid", SqlDbType.VarChar).Value = objDm_Hangtruong.Hangtruongid;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                return;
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
				using (SqlConnection conn = new SqlConnection(this.ConnectionString))
				{
					SqlCommand cmd = new SqlCommand("sp_Dm_Hangtruong_Del", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					// The same procedure as the overload above, keyed by the raw string; a null
					// strIDEntity is sent as the parameter value as is.
					cmd.Parameters.Add("@Hangtruongid", SqlDbType.VarChar).Value = strIDEntity;

					conn.Open();
					cmd.ExecuteNonQuery();

				}
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
		}

        public List<Dm_Hangtruong> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Hangtruong> myListDm_Hangtruong = new List<Dm_Hangtruong>();
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hangtruong_Select", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
					// CloseConnection closes the connection when the reader is disposed. The
					// enclosing using disposes it again, which is harmless.
					using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
					{
						while (reader.Read())
							myListDm_Hangtruong.Add(this.GetOnlyOneEntityFromReader(reader));
					}
				}
				// If the procedure returns no rows, an empty list is returned rather than null.
				return myListDm_Hangtruong;
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
		}

		public Dm_Hangtruong SelectOnlyOneEntityByID(string strIDEntity)
        {
			// Starts with a default entity, so when no row matches, the caller gets an empty
			// Dm_Hangtruong instead of null and must check its fields to tell.
			Dm_Hangtruong myEntity = new Dm_Hangtruong();
            try
            {
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hangtruong_GetEntityByID", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The parameter is spelled in lower case here and typed NVarChar, unlike the
                    // VarChar @Hangtruongid used by the other procedures.
                    cmd.Parameters.Add("@hangtruongid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
					// SingleRow tells the provider to expect one row, and only the first row read
					// is mapped.
					using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
					{
						if (reader.Read()) myEntity = GetOnlyOneEntityFromReader(reader);
					}
				}
				return myEntity;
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
				using (SqlConnection conn = new SqlConnection(this.ConnectionString))
				{
					SqlCommand cmd = new SqlCommand("Select HangTruongID from Dm_Hangtruong Where (HangTruongID=@HangTruongID)", conn);
					cmd.CommandType = CommandType.Text;
					// A null strID is sent as "", so the query runs rather than failing on a
					// missing value.
					cmd.Parameters.Add("@HangTruongID", SqlDbType.VarChar).Value = (object)strID ?? "";
					DataTable tbl = new DataTable("LOADDATA");
					SqlDataAdapter adap = new SqlDataAdapter();
					adap.SelectCommand = cmd;
					conn.Open();
					adap.Fill(tbl);

					// The result is the number of rows matching the id. For example, 0 rows gives
					// 0 and one matching row gives 1, so any non-zero value means the id is
					// present.
					return (tbl == null || tbl.Rows.Count == 0) ? 0 : tbl.Rows.Count; 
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
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hangtruong_Load", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable tbl = new DataTable("LOADDATA");
                    SqlDataAdapter adap = new SqlDataAdapter();
                    adap.SelectCommand = cmd;
                    conn.Open();
                    // Fill reads into the already open connection and leaves it open; the using
                    // block closes it after the return.
                    adap.Fill(tbl);
                    // The table is named LOADDATA, and its columns are whatever
                    // sp_Dm_Hangtruong_Load returns for the filter.
                    return tbl;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
    }
}
