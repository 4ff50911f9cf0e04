/*
 * Reads and writes rows of one lookup table, with each row carried as a Dm_Danhhieu holding an id,
 * a name, a note and an Ischangeable flag. Each public method opens its own SqlConnection from the
 * inherited ConnectionString, runs one stored procedure or one parameterised query, and disposes
 * the connection before it returns. No state is kept between calls, so the methods can be called
 * in any order. Queries turn rows into entities through GetOnlyOneEntityFromReader, and a
 * SqlException is rethrown as a plain Exception with the same message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GalnoTix.Entity;
using Common;

namespace GalnoTix.DAL
{
   public class Dm_DanhhieuDAO:BaseDAO
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Dm_DanhhieuDAO"/> class.
        /// </summary>
        public Dm_DanhhieuDAO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Dm_DanhhieuDAO"/> class.
        /// </summary>
        public Dm_DanhhieuDAO(string strConnect) : base(strConnect)
        {
        }

        #endregion
        /// <summary>
        /// Inserts one row through sp_Dm_Danhhieu_Ins using all four entity properties. The text
        /// parameters have no size, so SqlClient sizes each one from its value. A property left
        /// null becomes a null parameter value, which SqlClient does not send, so the procedure's
        /// default applies, or the call fails if that parameter has no default.
        /// </summary>
        public void Create(Dm_Danhhieu objDm_Danhhieu)
        {
            try
            {
                using (SqlConnection objCnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Danhhieu_Ins", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;

                    objCmd.Parameters.Add("@Danhhieuid", SqlDbType.VarChar).Value = objDm_Danhhieu.Danhhieuid;
                    objCmd.Parameters.Add("@Tendanhhieu", SqlDbType.NVarChar).Value = objDm_Danhhieu.Tendanhhieu;
                    objCmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Danhhieu.Ghichu;
                    objCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Danhhieu.Ischangeable;

                    objCnn.Open();
                    objCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught. The new Exception keeps its message and its
                // InnerException, but the SqlException object itself is not attached. Other
                // exception types pass through unchanged.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Sends the same four values as Create, including Danhhieuid, to sp_Dm_Danhhieu_Upd, and
        /// the procedure decides which row it changes.
        /// </summary>
        public void Update(Dm_Danhhieu objDm_Danhhieu)
        {
            try
            {
                using (SqlConnection objCnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Danhhieu_Upd", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;
                    objCmd.Parameters.Add("@Danhhieuid", SqlDbType.VarChar).Value = objDm_Danhhieu.Danhhieuid;
                    objCmd.Parameters.Add("@Tendanhhieu", SqlDbType.NVarChar).Value = objDm_Danhhieu.Tendanhhieu;
                    objCmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Danhhieu.Ghichu;
                    objCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Danhhieu.Ischangeable;

                    objCnn.Open();
                    objCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Create_Update(Dm_Danhhieu objDm_Danhhieu, string IsAddEdit)
        {

            try
            {
                using (SqlConnection objCnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Danhhieu_InsUpd", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;
                    objCmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value =IsAddEdit;
                    objCmd.Parameters.Add("@Danhhieuid", SqlDbType.VarChar).Value = objDm_Danhhieu.Danhhieuid;
                    objCmd.Parameters.Add("@Tendanhhieu", SqlDbType.NVarChar).Value = objDm_Danhhieu.Tendanhhieu;
                    objCmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Danhhieu.Ghichu;
                    objCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Danhhieu.Ischangeable;

                    objCnn.Open();
                    objCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

    /// <summary>
    /// Maps the reader's current row, so the caller must already have called Read and got true. A
    /// missing column name throws IndexOutOfRangeException. A NULL text column becomes "" through
    /// DBNull.ToString, and a NULL Ischangeable makes Convert.ToBoolean throw InvalidCastException,
    /// which the SqlException catch does not handle.
    /// </summary>
    public GalnoTix.Entity.Dm_Danhhieu GetOnlyOneEntityFromReader(System.Data.IDataReader reader)
    {
        Dm_Danhhieu objDm_Danhhieu = new Dm_Danhhieu();
        try
        {
            objDm_Danhhieu.Danhhieuid = reader["Danhhieuid"].ToString();
            objDm_Danhhieu.Tendanhhieu = reader["Tendanhhieu"].ToString();
            objDm_Danhhieu.Ghichu = reader["Ghichu"].ToString();
            objDm_Danhhieu.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
            return objDm_Danhhieu;
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex.InnerException);
        }
    }

        /// <summary>
        /// Deletes by the entity's Danhhieuid alone and ignores its other properties. It runs the
        /// same procedure as the string overload.
        /// </summary>
        public void Delete(Dm_Danhhieu objDm_Danhhieu)
        {
            try
            {
                using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Danhhieu_Del", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;
                    objCmd.Parameters.Add("@Danhhieuid", SqlDbType.VarChar).Value = objDm_Danhhieu.Danhhieuid;
                    objCnn.Open();
                    objCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Serves callers that hold only the id. A null strIDEntity becomes a null value, and that
        /// parameter is not sent.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Danhhieu_Del", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;
                    objCmd.Parameters.Add("@Danhhieuid", SqlDbType.VarChar).Value = strIDEntity;
                    objCnn.Open();
                    objCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

    /// <summary>
    /// Maps every row that sp_Dm_Danhhieu_Select returns for strFilterExp, in the procedure's
    /// order. No rows gives an empty list, never null. The filter text is passed unchanged, and the
    /// procedure decides how it is applied.
    /// </summary>
    public System.Collections.Generic.List<Dm_Danhhieu> SelectAllEntity(string strFilterExp)
    {
        System.Collections.Generic.List<Dm_Danhhieu> collection = new System.Collections.Generic.List<Dm_Danhhieu>();
        try
        {
            using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
            {
                SqlCommand objCmd = new SqlCommand("sp_Dm_Danhhieu_Select", objCnn);
                objCmd.CommandType = CommandType.StoredProcedure;
                objCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                objCnn.Open();
                // With CloseConnection, disposing the reader also closes the connection.
                using (System.Data.IDataReader reader = objCmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        collection.Add(GetOnlyOneEntityFromReader(reader));
                    }
                }
            }
            return collection;
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex.InnerException);
        }
    }

    /// <summary>
    /// Returns the first matching row. On a miss it returns the freshly built entity, with null
    /// strings and Ischangeable false, so callers detect a miss by testing Danhhieuid for null.
    /// Here the id is sent as NVarChar, whereas the other methods send it as VarChar.
    /// </summary>
    public GalnoTix.Entity.Dm_Danhhieu SelectOnlyOneEntityByID(string strIDEntity)
    {
        Dm_Danhhieu objDm_Danhhieu = new Dm_Danhhieu();
        try
        {
            using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
            {
                SqlCommand objCmd = new SqlCommand("sp_Dm_Danhhieu_GetEntityByID", objCnn);
                objCmd.CommandType = CommandType.StoredProcedure;
                objCmd.Parameters.Add("@danhhieuid", SqlDbType.NVarChar).Value = strIDEntity;

                objCnn.Open();
                // SingleRow asks the provider for one row only, so any further rows are not read.
                using (System.Data.IDataReader reader = objCmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
                {
                    if (reader.Read())
                    {
                        objDm_Danhhieu = GetOnlyOneEntityFromReader(reader);
                    }
                }
            }
            return objDm_Danhhieu;
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex.InnerException);
        }
    }

    /// <summary>
    /// Returns how many rows have DanhHieuID equal to strID, so 0 means absent; for example, one
    /// stored row with that id gives 1. A null strID is replaced by an empty string, so the query
    /// compares against '' instead of omitting the parameter.
    /// </summary>
    public int CheckIDExitsInDB(string strID)
    {
        try
        {
            using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
            {
                SqlCommand objCmd = new SqlCommand("Select DanhHieuID from Dm_Danhhieu Where (DanhHieuID=@DanhHieuID)", objCnn);
                objCmd.CommandType = CommandType.Text;
                objCmd.Parameters.Add("@DanhHieuID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;
                System.Data.DataTable table = new System.Data.DataTable("LOADDATA");
                SqlDataAdapter adp = new SqlDataAdapter();
                adp.SelectCommand = objCmd;
                // Fill leaves an already open connection open, so the using block is what closes
                // it.
                objCnn.Open();
                adp.Fill(table);
                if ((table != null) && (table.Rows.Count > 0))
                {
                    return table.Rows.Count;
                }
                return 0;
            }
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex.InnerException);
        }
    }


    /// <summary>
    /// Returns a DataTable named LOADDATA with whatever columns sp_Dm_Danhhieu_Load yields for the
    /// filter. No entity mapping is done, and no rows gives an empty table rather than null.
    /// </summary>
    public System.Data.DataTable Load_Items_Into_List(string strFilterExp)
    {


        try
        {
            using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
            {
                SqlCommand objCmd = new SqlCommand("sp_Dm_Danhhieu_Load", objCnn);
                objCmd.CommandType = CommandType.StoredProcedure;
                objCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                System.Data.DataTable Loaddata = new System.Data.DataTable("LOADDATA");
                SqlDataAdapter adp = new SqlDataAdapter();
                adp.SelectCommand = objCmd;
                objCnn.Open();
                adp.Fill(Loaddata);
                return Loaddata;
            }
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex.InnerException);
        }
    }

    }
}
