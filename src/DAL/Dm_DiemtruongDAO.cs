/*
 * Reads and writes Dm_Diemtruong records in SQL Server, mostly through stored procedures named
 * sp_Dm_Diemtruong_*, with one inline SELECT used as an existence check. Each public method opens
 * its own SqlConnection from the inherited ConnectionString inside a using block, so no connection
 * or command is shared between calls and they can run in any order. Write methods copy the
 * entity's seven properties into typed parameters. Read methods pass each row through
 * GetOnlyOneEntityFromReader, the single place where columns are mapped back to properties. A row
 * is addressed by the pair of its own id and Fk_Truongid, and a caught SqlException is rethrown as
 * a plain Exception that keeps its message.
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
    public class Dm_DiemtruongDAO : BaseDAO
    {	
        #region Khởi tạo
        public Dm_DiemtruongDAO()
            : base()
        {
        }
        /// <summary>
        /// Hands the given connection string to BaseDAO, which exposes it as the ConnectionString
        /// every method below connects with.
        /// </summary>
        public Dm_DiemtruongDAO(string strConnect)
            : base(strConnect)
		{			
		}
        #endregion
        #region Insert Dm_Diemtruong


        /// <summary>
        /// Inserts one row through sp_Dm_Diemtruong_Ins, binding all seven entity properties by
        /// parameter name. It returns nothing, so a caller learns of failure only through an
        /// exception.
        /// </summary>
        public void Create(Dm_Diemtruong objDm_Diemtruong)
        {
			SqlConnection cn ;
			SqlCommand cmd =null;
			int iRes=-1;
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Diemtruong_Ins",cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@Diemtruongid", SqlDbType.VarChar).Value = objDm_Diemtruong.Diemtruongid;
                    cmd.Parameters.Add("@Fk_Truongid", SqlDbType.VarChar).Value = objDm_Diemtruong.Fk_Truongid;
                    cmd.Parameters.Add("@Tendiemtruong", SqlDbType.NVarChar).Value = objDm_Diemtruong.Tendiemtruong;
                    cmd.Parameters.Add("@Dientich", SqlDbType.Float).Value = objDm_Diemtruong.Dientich;
                    cmd.Parameters.Add("@Khoangcach", SqlDbType.Float).Value = objDm_Diemtruong.Khoangcach;
                    cmd.Parameters.Add("@Diachi", SqlDbType.NVarChar).Value = objDm_Diemtruong.Diachi;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Diemtruong.Ghichu;

                    // The connection opens only after every parameter is bound, so it stays open
                    // just for the execute; the using block disposes it even when ExecuteNonQuery
                    // throws.
                    cn.Open();
                    iRes = cmd.ExecuteNonQuery();
                    cn.Close();
                }
			}
			catch (SqlException ex)
			{
				// Only SqlException is caught here. The new Exception carries ex.Message and
				// ex.InnerException, so callers must catch Exception rather than SqlException,
				// while other exception types, such as InvalidOperationException, pass through
				// unchanged.
				throw new Exception(ex.Message, ex.InnerException);
			}
		}
        #endregion
        #region Update Dm_Diemtruong


        /// <summary>
        /// Sends the same seven values as Create to sp_Dm_Diemtruong_Upd. No affected-row count is
        /// checked, so an update that matches no row returns normally.
        /// </summary>
        public void Update(Dm_Diemtruong objDm_Diemtruong)
        {
			SqlConnection cn ;
			SqlCommand cmd =null;
			int iRes=-1;
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Diemtruong_Upd", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@Diemtruongid", SqlDbType.VarChar).Value = objDm_Diemtruong.Diemtruongid;
                    cmd.Parameters.Add("@Fk_Truongid", SqlDbType.VarChar).Value = objDm_Diemtruong.Fk_Truongid;
                    cmd.Parameters.Add("@Tendiemtruong", SqlDbType.NVarChar).Value = objDm_Diemtruong.Tendiemtruong;
                    cmd.Parameters.Add("@Dientich", SqlDbType.Float).Value = objDm_Diemtruong.Dientich;
                    cmd.Parameters.Add("@Khoangcach", SqlDbType.Float).Value = objDm_Diemtruong.Khoangcach;
                    cmd.Parameters.Add("@Diachi", SqlDbType.NVarChar).Value = objDm_Diemtruong.Diachi;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Diemtruong.Ghichu;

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
        #region Create_Update Dm_Diemtruong


        public void Create_Update(Dm_Diemtruong objDm_Diemtruong, string IsAddEdit)
        {
			SqlConnection cn ;
			SqlCommand cmd =null;
			int iRes=-1;
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Diemtruong_InsUpd", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Diemtruongid", SqlDbType.VarChar).Value = objDm_Diemtruong.Diemtruongid;
                    cmd.Parameters.Add("@Fk_Truongid", SqlDbType.VarChar).Value = objDm_Diemtruong.Fk_Truongid;
                    cmd.Parameters.Add("@Tendiemtruong", SqlDbType.NVarChar).Value = objDm_Diemtruong.Tendiemtruong;
                    cmd.Parameters.Add("@Dientich", SqlDbType.Float).Value = objDm_Diemtruong.Dientich;
                    cmd.Parameters.Add("@Khoangcach", SqlDbType.Float).Value = objDm_Diemtruong.Khoangcach;
                    cmd.Parameters.Add("@Diachi", SqlDbType.NVarChar).Value = objDm_Diemtruong.Diachi;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Diemtruong.Ghichu;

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
        /// Maps the reader's current row to a new entity by column name. Call it only after
        /// reader.Read() has returned true, and the result set must contain all seven named
        /// columns, or the name indexer throws.
        /// </summary>
        public Dm_Diemtruong GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Diemtruong objDm_Diemtruong = new Dm_Diemtruong();
            try
            {
                // ToString turns a database NULL (DBNull) into an empty string, so text properties
                // come back empty rather than null.
                objDm_Diemtruong.Diemtruongid = (reader["Diemtruongid"]).ToString();
                objDm_Diemtruong.Fk_Truongid = (reader["Fk_Truongid"]).ToString();
                objDm_Diemtruong.Tendiemtruong = (reader["Tendiemtruong"]).ToString();
                objDm_Diemtruong.Dientich = (float)Convert.ToDouble(reader["Dientich"]);
                objDm_Diemtruong.Khoangcach = (float)Convert.ToDouble(reader["Khoangcach"]);
                objDm_Diemtruong.Diachi = (reader["Diachi"]).ToString();
                objDm_Diemtruong.Ghichu = (reader["Ghichu"]).ToString();
                return objDm_Diemtruong;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion
        #region Delete Dm_Diemtruong


		/// <summary>
		/// Deletes by the id pair Diemtruongid and Fk_Truongid taken from the entity; the other
		/// properties are not sent.
		/// </summary>
		public void Delete(Dm_Diemtruong objDm_Diemtruong)
        {
			SqlConnection cn ;
			SqlCommand cmd =null;
			int iRes=-1;
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Diemtruong_Del", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@DiemTruongID", SqlDbType.VarChar).Value = objDm_Diemtruong.Diemtruongid;
                    cmd.Parameters.Add("@FK_TruongID", SqlDbType.VarChar).Value = objDm_Diemtruong.Fk_Truongid;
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
        /// Does the same as the entity overload but takes the two key values directly, for callers
        /// that hold only the ids.
        /// </summary>
        public void Delete(string strID, string strTruongID)
        {
            SqlConnection cn;
            SqlCommand cmd = null;
            int iRes = -1;
            try
            {
                using (cn = new SqlConnection(ConnectionString))
                {
                    cmd = new SqlCommand("sp_Dm_Diemtruong_Del", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    //Add parameter vào command
                    cmd.Parameters.Add("@DiemTruongID", SqlDbType.VarChar).Value = strID;
                    cmd.Parameters.Add("@FK_TruongID", SqlDbType.VarChar).Value = strTruongID;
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
        #region Select Dm_Diemtruong



        /// <summary>
        /// Returns every row that sp_Dm_Diemtruong_Select yields for the filter, each mapped
        /// through GetOnlyOneEntityFromReader. An empty result gives an empty list, not null.
        /// </summary>
        public List<Dm_Diemtruong> SelectAllEntity(string strFilterExp)
        {
			SqlConnection cn;
            List<Dm_Diemtruong> lstDm_Diemtruong = new List<Dm_Diemtruong>();
			try
			{
                using (cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemtruong_Select", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter text reaches the procedure as an NVarChar value; how it narrows
                    // the rows is decided by sp_Dm_Diemtruong_Select.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    cn.Open();
                    // CloseConnection makes disposing the reader also close cn. The connection is
                    // therefore released as soon as the rows are read, before the outer using
                    // ends.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            lstDm_Diemtruong.Add(GetOnlyOneEntityFromReader(reader));
                    }
                    return lstDm_Diemtruong;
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
        /// Looks up one row by the id pair. When nothing matches, it returns the empty
        /// Dm_Diemtruong created above instead of null, so callers cannot detect a miss by testing
        /// for null.
        /// </summary>
        public Dm_Diemtruong SelectOnlyOneEntityByID(string strID, string strTruongID)
        {
            SqlConnection cn;
            Dm_Diemtruong objDm_Diemtruong = new Dm_Diemtruong();
            try
            {
                using (cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemtruong_GetEntityByID", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@DiemTruongID", SqlDbType.VarChar).Value = strID;
                    cmd.Parameters.Add("@FK_TruongID", SqlDbType.VarChar).Value = strTruongID;

                    cn.Open();
                    // SingleRow tells the provider that only the first row is wanted; further
                    // matches are not read.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Diemtruong = GetOnlyOneEntityFromReader(reader);
                    }

                    return objDm_Diemtruong;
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
        /// Counts rows whose DiemTruongID and FK_TruongID both equal the arguments, using an inline
        /// parameterised query. 0 means the pair is not stored, and a positive count means it is.
        /// </summary>
        public int CheckIDExitsInDB(string strID, string strTruongID)
        {
            SqlConnection cn;

            try
            {
                using (cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select DiemTruongID from Dm_Diemtruong Where (DiemTruongID=@DiemTruongID AND FK_TruongID = @FK_TruongID)", cn);
                    cmd.CommandType = CommandType.Text;
                    // A null argument is sent as an empty string rather than DBNull, because under
                    // SQL's default NULL handling a comparison with NULL is never true.
                    cmd.Parameters.Add("@DiemTruongID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    cmd.Parameters.Add("@FK_TruongID", SqlDbType.VarChar).Value = strTruongID ?? string.Empty;

                    DataTable dtbTemp1 = new DataTable("LOADDATA");

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;

                    cn.Open();
                    // Fill loads every matching row, and the row count becomes the result: one
                    // stored match yields 1.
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
        /// Returns the rows of sp_Dm_Diemtruong_Load for the filter as an untyped DataTable named
        /// LOADDATA. Its columns are whatever the procedure selects, and no entity mapping is done.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            SqlConnection cn;
            try
            {
                using (cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemtruong_Load", cn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dtbTemp1 = new DataTable("LOADDATA");

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;

                    cn.Open();
                    // Fill reads all rows before returning, so the table stays usable after the
                    // using block disposes the connection.
                    da.Fill(dtbTemp1);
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
