/*
 * Stores and fetches rows of one lookup table through Dm_Gioitinh objects that carry an id, a
 * name, a note and an Ischangeable flag. Every method is self-contained: it builds a SqlConnection
 * from the inherited ConnectionString, runs one stored procedure or one parameterised query, and
 * releases the connection through a using block. Methods that return entities share
 * GetOnlyOneEntityFromReader for row mapping. Database errors surface as plain Exceptions that
 * carry the SqlException's message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GalnoTix.Entity;
using Common;

namespace GalnoTix.DAL
{
   public class Dm_GioitinhDAO:BaseDAO
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Dm_GioitinhDAO"/> class.
        /// </summary>
        public Dm_GioitinhDAO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Dm_GioitinhDAO"/> class.
        /// </summary>
        public Dm_GioitinhDAO(string strConnect) : base(strConnect)
        {
        }

        #endregion
        /// <summary>
        /// Adds a row through sp_Dm_Gioitinh_Ins. The VarChar and NVarChar parameters carry no
        /// size, so SqlClient derives each size from the value. Any null property is a null
        /// parameter value that SqlClient leaves out of the call, so the procedure's default is
        /// used, or the call fails when none exists.
        /// </summary>
        public void Create(Dm_Gioitinh objDm_Gioitinh)
        {
            try
            {
                using (SqlConnection objCnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Gioitinh_Ins", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;

                    objCmd.Parameters.Add("@Gioitinhid", SqlDbType.VarChar).Value = objDm_Gioitinh.Gioitinhid;
                    objCmd.Parameters.Add("@Tengioitinh", SqlDbType.NVarChar).Value = objDm_Gioitinh.Tengioitinh;
                    objCmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Gioitinh.Ghichu;
                    objCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Gioitinh.Ischangeable;

                    objCnn.Open();
                    objCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // The rethrown Exception takes the message and the SqlException's InnerException,
                // not the SqlException itself. Exceptions of other types are not caught here.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Passes Gioitinhid and the other three properties to sp_Dm_Gioitinh_Upd, and row
        /// selection is left to that procedure.
        /// </summary>
        public void Update(Dm_Gioitinh objDm_Gioitinh)
        {
            try
            {
                using (SqlConnection objCnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Gioitinh_Upd", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;
                    objCmd.Parameters.Add("@Gioitinhid", SqlDbType.VarChar).Value = objDm_Gioitinh.Gioitinhid;
                    objCmd.Parameters.Add("@Tengioitinh", SqlDbType.NVarChar).Value = objDm_Gioitinh.Tengioitinh;
                    objCmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Gioitinh.Ghichu;
                    objCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Gioitinh.Ischangeable;

                    objCnn.Open();
                    objCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Create_Update(Dm_Gioitinh objDm_Gioitinh, string IsAddEdit)
        {

            try
            {
                using (SqlConnection objCnn = new SqlConnection(ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Gioitinh_InsUpd", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;
                    objCmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value =IsAddEdit;
                    objCmd.Parameters.Add("@Gioitinhid", SqlDbType.VarChar).Value = objDm_Gioitinh.Gioitinhid;
                    objCmd.Parameters.Add("@Tengioitinh", SqlDbType.NVarChar).Value = objDm_Gioitinh.Tengioitinh;
                    objCmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Gioitinh.Ghichu;
                    objCmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Gioitinh.Ischangeable;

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
    /// Works on the row the reader is positioned on, so Read must have returned true first. Columns
    /// are found by name, and an absent one throws IndexOutOfRangeException. A database NULL in a
    /// text column turns into "" via DBNull.ToString, while a NULL Ischangeable makes
    /// Convert.ToBoolean throw InvalidCastException, which is not caught here.
    /// </summary>
    public GalnoTix.Entity.Dm_Gioitinh GetOnlyOneEntityFromReader(System.Data.IDataReader reader)
    {
        Dm_Gioitinh objDm_Gioitinh = new Dm_Gioitinh();
        try
        {
            objDm_Gioitinh.Gioitinhid = reader["Gioitinhid"].ToString();
            objDm_Gioitinh.Tengioitinh = reader["Tengioitinh"].ToString();
            objDm_Gioitinh.Ghichu = reader["Ghichu"].ToString();
            objDm_Gioitinh.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
            return objDm_Gioitinh;
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex.InnerException);
        }
    }

        /// <summary>
        /// Only the entity's Gioitinhid is sent, and the other fields play no part in the delete.
        /// </summary>
        public void Delete(Dm_Gioitinh objDm_Gioitinh)
        {
            try
            {
                using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Gioitinh_Del", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;
                    objCmd.Parameters.Add("@Gioitinhid", SqlDbType.VarChar).Value = objDm_Gioitinh.Gioitinhid;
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
        /// Id-only form of the delete. If strIDEntity is null, the parameter has a null value and
        /// is not passed to the procedure.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand objCmd = new SqlCommand("sp_Dm_Gioitinh_Del", objCnn);
                    objCmd.CommandType = CommandType.StoredProcedure;
                    objCmd.Parameters.Add("@Gioitinhid", SqlDbType.VarChar).Value = strIDEntity;
                    objCnn.Open();
                    objCmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

    public System.Collections.Generic.List<Dm_Gioitinh> SelectAllEntity(string strFilterExp)
    {
        System.Collections.Generic.List<Dm_Gioitinh> collection = new System.Collections.Generic.List<Dm_Gioitinh>();
        try
        {
            using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
            {
                SqlCommand objCmd = new SqlCommand("sp_Dm_Gioitinh_Select", objCnn);
                objCmd.CommandType = CommandType.StoredProcedure;
                objCmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                objCnn.Open();
                // CloseConnection ties the connection's lifetime to the reader, so disposing the
                // reader closes it.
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
    /// Returns the first row found for the id. When nothing matches, it returns the entity created
    /// at the start, with null strings and Ischangeable false, never null, so a null Gioitinhid
    /// marks a miss. The id goes out as NVarChar here but as VarChar in the other methods.
    /// </summary>
    public GalnoTix.Entity.Dm_Gioitinh SelectOnlyOneEntityByID(string strIDEntity)
    {
        Dm_Gioitinh objDm_Gioitinh = new Dm_Gioitinh();
        try
        {
            using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
            {
                SqlCommand objCmd = new SqlCommand("sp_Dm_Gioitinh_GetEntityByID", objCnn);
                objCmd.CommandType = CommandType.StoredProcedure;
                objCmd.Parameters.Add("@gioitinhid", SqlDbType.NVarChar).Value = strIDEntity;

                objCnn.Open();
                // SingleRow limits the read to one row, and any extra rows are ignored.
                using (System.Data.IDataReader reader = objCmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
                {
                    if (reader.Read())
                    {
                        objDm_Gioitinh = GetOnlyOneEntityFromReader(reader);
                    }
                }
            }
            return objDm_Gioitinh;
        }
        catch (SqlException ex)
        {
            throw new Exception(ex.Message, ex.InnerException);
        }
    }

    /// <summary>
    /// Counts the rows whose GioiTinhID equals strID with an inline parameterised query, and 0
    /// means none. For example, a table holding that id once returns 1. A null strID is swapped for
    /// an empty string, so it is matched as '' instead of being omitted.
    /// </summary>
    public int CheckIDExitsInDB(string strID)
    {
        try
        {
            using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
            {
                SqlCommand objCmd = new SqlCommand("Select GioiTinhID from Dm_Gioitinh Where (GioiTinhID=@GioiTinhID)", objCnn);
                objCmd.CommandType = CommandType.Text;
                objCmd.Parameters.Add("@GioiTinhID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;
                System.Data.DataTable table = new System.Data.DataTable("LOADDATA");
                SqlDataAdapter adp = new SqlDataAdapter();
                adp.SelectCommand = objCmd;
                // Because the connection is opened before Fill, Fill does not close it, and the
                // using block does.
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
    /// Fills a DataTable named LOADDATA with the raw result of sp_Dm_Gioitinh_Load for the filter
    /// and returns it unmapped. An empty result gives a table with zero rows, not null.
    /// </summary>
    public System.Data.DataTable Load_Items_Into_List(string strFilterExp)
    {


        try
        {
            using (SqlConnection objCnn = new SqlConnection(base.ConnectionString))
            {
                SqlCommand objCmd = new SqlCommand("sp_Dm_Gioitinh_Load", objCnn);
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
