/*
 * Stores and retrieves Dm_Hocluc records, each addressed by a single Hoclucid, through stored
 * procedures named sp_Dm_Hocluc_*, plus one inline query for existence checks. Every method builds
 * a fresh connection from BaseDAO's ConnectionString in a using block, so calls share no state and
 * need no set order. Write methods bind the entity's four properties: id, name, note and the
 * Ischangeable bit. Select methods hand each row to GetOnlyOneEntityFromReader to rebuild an
 * entity. A caught SqlException is rethrown as a plain Exception keeping its message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;

namespace GalnoTix.DAL
{
    #region DocComment
    ///<summary>
    ///Lop nay ke thua tu BaseDAO.cs.Chua cac ham goi store procedure de thao tac voi CSDL
    ///</summary>
    #endregion
    public class Dm_HoclucDAO : BaseDAO
    {	
        #region Khởi tạo

        public Dm_HoclucDAO()
            : base()
        {
        }
        /// <summary>
        /// Passes the supplied connection string to BaseDAO, which every method here reads as
        /// ConnectionString.
        /// </summary>
        public Dm_HoclucDAO(string strConnect)
            : base(strConnect)
		{			
		}
        #endregion
        #region Insert Dm_Hocluc


        /// <summary>
        /// Inserts through sp_Dm_Hocluc_Ins. There is no return value, so any database error
        /// reaches the caller only as the Exception thrown below.
        /// </summary>
        public void Create(Dm_Hocluc objDm_Hocluc)
        {
			SqlConnection cn ;
			SqlCommand cmd =null;
			int iRes=-1;
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Hocluc_Ins",cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@Hoclucid", SqlDbType.VarChar).Value = objDm_Hocluc.Hoclucid;
                    cmd.Parameters.Add("@Tenhocluc", SqlDbType.NVarChar).Value = objDm_Hocluc.Tenhocluc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hocluc.Ghichu;
                    // Ischangeable goes out as Bit, so true and false arrive as 1 and 0.
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hocluc.Ischangeable;

                    // Opening after binding keeps the connection open only for the execute; the
                    // using disposes it whether or not the call succeeds.
                    cn.Open();
                    iRes = cmd.ExecuteNonQuery();
                    cn.Close();
                }
			}
			catch (SqlException ex)
			{
				// The rethrown Exception keeps ex.Message and ex.InnerException, so callers catch
				// Exception; non-SQL exceptions pass through unchanged.
				throw new Exception(ex.Message, ex.InnerException);
			}
		}
        #endregion
        #region Update Dm_Hocluc


        /// <summary>
        /// Sends the same four values to sp_Dm_Hocluc_Upd. The affected-row count is not checked,
        /// so an update that matches nothing returns without error.
        /// </summary>
        public void Update(Dm_Hocluc objDm_Hocluc)
        {
			SqlConnection cn ;
			SqlCommand cmd =null;
			int iRes=-1;
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Hocluc_Upd", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@Hoclucid", SqlDbType.VarChar).Value = objDm_Hocluc.Hoclucid;
                    cmd.Parameters.Add("@Tenhocluc", SqlDbType.NVarChar).Value = objDm_Hocluc.Tenhocluc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hocluc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hocluc.Ischangeable;

                    cn.Open();
                    iRes = cmd.ExecuteNonQuery();
                    cn.Close();
                }
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
		}
        #endregion
        #region Create_Update Dm_Hocluc


        public void Create_Update(Dm_Hocluc objDm_Hocluc, string IsAddEdit)
        {
			SqlConnection cn ;
			SqlCommand cmd =null;
			int iRes=-1;
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Hocluc_InsUpd", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Hoclucid", SqlDbType.VarChar).Value = objDm_Hocluc.Hoclucid;
                    cmd.Parameters.Add("@Tenhocluc", SqlDbType.NVarChar).Value = objDm_Hocluc.Tenhocluc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Hocluc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Hocluc.Ischangeable;

                    cn.Open();
                    iRes = cmd.ExecuteNonQuery();
                    cn.Close();
                }
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
		}
        #endregion
        #region GetOnlyOneEntityFromReader
        /// <summary>
        /// Builds a new Dm_Hocluc from the reader's current row by column name. It must follow a
        /// successful reader.Read(), and all four named columns must be in the result set.
        /// </summary>
        public Dm_Hocluc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Hocluc objDm_Hocluc = new Dm_Hocluc();
            try
            {
                // A NULL text column becomes an empty string through ToString, not null.
                objDm_Hocluc.Hoclucid = (reader["Hoclucid"]).ToString();
                objDm_Hocluc.Tenhocluc = (reader["Tenhocluc"]).ToString();
                objDm_Hocluc.Ghichu = (reader["Ghichu"]).ToString();
                // Convert.ToBoolean turns a bit value into bool; a NULL value throws
                // InvalidCastException, which the SqlException handler does not catch.
                objDm_Hocluc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
                return objDm_Hocluc;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Delete Dm_Hocluc


		/// <summary>
		/// Only Hoclucid is sent to sp_Dm_Hocluc_Del; the rest of the entity is ignored.
		/// </summary>
		public void Delete(Dm_Hocluc objDm_Hocluc)
        {
			SqlConnection cn ;
			SqlCommand cmd =null;
			int iRes=-1;
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Hocluc_Del", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@Hoclucid", SqlDbType.VarChar).Value = objDm_Hocluc.Hoclucid;
                    cn.Open();
                    iRes = cmd.ExecuteNonQuery();
                    cn.Close();
                }
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);
			}
		}
        /// <summary>
        /// Deletes by id alone, for callers that have no entity object.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            SqlConnection cn;
            SqlCommand cmd = null;
            int iRes = -1;
            try
            {
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Hocluc_Del", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@Hoclucid", SqlDbType.VarChar).Value = strIDEntity;
                    cn.Open();
                    iRes = cmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Select Dm_Hocluc


        /// <summary>
        /// Collects every row returned by sp_Dm_Hocluc_Select for the filter into a list, which is
        /// empty rather than null when no rows match.
        /// </summary>
        public List<Dm_Hocluc> SelectAllEntity(string strFilterExp)
        {
			SqlConnection cn;
            List<Dm_Hocluc> lstDm_Hocluc = new List<Dm_Hocluc>();
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hocluc_Select", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    cn.Open();
                    // CloseConnection closes cn as soon as the reader is disposed, ahead of the
                    // outer using.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            lstDm_Hocluc.Add(GetOnlyOneEntityFromReader(reader));
                    }
                    return lstDm_Hocluc;
                }
			}
			catch (SqlException ex)
			{
				throw new Exception(ex.Message,ex.InnerException);
			}
		}
        #endregion
        #region SelectOnlyOneEntityByID



        /// <summary>
        /// Fetches one record by id. On a miss it returns the blank Dm_Hocluc made above, never
        /// null, so a null check cannot reveal that nothing was found.
        /// </summary>
        public Dm_Hocluc SelectOnlyOneEntityByID(string strIDEntity)
        {
            SqlConnection cn;
            Dm_Hocluc objDm_Hocluc = new Dm_Hocluc();
            try
            {
                using (cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hocluc_GetEntityByID", cn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@hoclucid", SqlDbType.NVarChar).Value = strIDEntity;

                    cn.Open();
                    // SingleRow asks the provider for at most one row.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Hocluc = GetOnlyOneEntityFromReader(reader);
                    }

                    return objDm_Hocluc;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region CheckIDExitsInDB


        /// <summary>
        /// Returns how many Dm_Hocluc rows carry the given id, using an inline parameterised
        /// SELECT; 0 means the id is absent.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            SqlConnection cn;

            try
            {
                using (cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select HocLucID from Dm_Hocluc Where (HocLucID=@HocLucID)", cn);
                    cmd.CommandType = CommandType.Text;
                    // Null becomes an empty string, because a NULL parameter would make the
                    // equality test never match under SQL's default NULL handling.
                    cmd.Parameters.Add("@HocLucID", SqlDbType.VarChar).Value = strID ?? string.Empty;

                    DataTable dtbTemp1 = new DataTable("LOADDATA");

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;

                    cn.Open();
                    // After Fill, the table's row count is the answer: a single stored match
                    // returns 1.
                    da.Fill(dtbTemp1);
                    if (dtbTemp1 == null || dtbTemp1.Rows.Count == 0)
                        return 0;
                    else
                        return dtbTemp1.Rows.Count;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Load_Items_Into_List

        /// <summary>
        /// Returns the sp_Dm_Hocluc_Load rows for the filter as a DataTable named LOADDATA, with
        /// whatever columns the procedure selects and no entity mapping.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            SqlConnection cn;
            try
            {
                using (cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Hocluc_Load", cn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtbTemp1 = new DataTable("LOADDATA");

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    
                    cn.Open();
                    da.Fill(dtbTemp1);
                    // Fill has already buffered every row, so the table remains valid once the
                    // connection is disposed.
                    return dtbTemp1;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message,ex.InnerException);
            }
        }
        #endregion
    }
}
