/*
 * Reads and writes DM_ChiTietBanHoc rows, each keyed by the pair Fk_Monhocid and Fk_Banhocid and
 * carrying an Ischangeable flag. Inserts, updates, deletes and the full listing go through
 * sp_Dm_Chitietbanhoc_* stored procedures. The single-row lookup, the existence check and the grid
 * load use parameterized SQL text instead. Every database method opens its own connection from the
 * inherited ConnectionString inside a using block. Reader rows become entities through
 * GetOnlyOneEntityFromReader, and each catch rethrows a SqlException as a plain Exception with the
 * same message.
 */
namespace GalnoTix.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using GalnoTix;
    using GalnoTix.Entity;

using Common;
    /// <summary>
    /// ConnectionString comes from BaseDAO; the string constructor passes its argument to the base
    /// class.
    /// </summary>
    public class Dm_ChitietbanhocDAO : BaseDAO
    {
        #region Constructor
        public Dm_ChitietbanhocDAO()
        {
        }
        public Dm_ChitietbanhocDAO(string strConnect)  : base(strConnect)
	    {
	    }
        #endregion

        #region methods
        public void Create(Dm_Chitietbanhoc objDm_Chitietbanhoc)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    // No sizes are given, so SqlClient sizes each VarChar from its value. Null
                    // property values are not converted to DBNull.Value here, unlike in the text
                    // queries below.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietbanhoc_Ins", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                  cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Chitietbanhoc.Fk_Monhocid;      
                  cmd.Parameters.Add("@Fk_Banhocid", SqlDbType.VarChar).Value = objDm_Chitietbanhoc.Fk_Banhocid;      
                  cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chitietbanhoc.Ischangeable;      
                    // The affected-row count from ExecuteNonQuery is discarded, so this method
                    // cannot tell the caller whether a row was written.
                    conn.Open(); 
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        public void Update(Dm_Chitietbanhoc objDm_Chitietbanhoc)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietbanhoc_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                  cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Chitietbanhoc.Fk_Monhocid;      
                  cmd.Parameters.Add("@Fk_Banhocid", SqlDbType.VarChar).Value = objDm_Chitietbanhoc.Fk_Banhocid;      
                  cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chitietbanhoc.Ischangeable;      
                    conn.Open(); 
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        public void Create_Update(Dm_Chitietbanhoc objDm_Chitietbanhoc,string IsAddEdit)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietbanhoc_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // With Size 1, only the first character of IsAddEdit is sent as @flag; the
                    // procedure decides what that character means.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                  cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Chitietbanhoc.Fk_Monhocid;      
                  cmd.Parameters.Add("@Fk_Banhocid", SqlDbType.VarChar).Value = objDm_Chitietbanhoc.Fk_Banhocid;      
                  cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Chitietbanhoc.Ischangeable;      
                    conn.Open(); 
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        /// <summary>
        /// The SELECT lists below spell the columns FK_MonHocID and isChangeable. SqlDataReader
        /// falls back to a case-insensitive name match, so these lookups still find them.
        /// </summary>
        public Dm_Chitietbanhoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Chitietbanhoc objDm_Chitietbanhoc = new Dm_Chitietbanhoc();
            try
            {
              objDm_Chitietbanhoc.Fk_Monhocid = reader["Fk_Monhocid"].ToString();          
              objDm_Chitietbanhoc.Fk_Banhocid = reader["Fk_Banhocid"].ToString();          
              // ToString turns a NULL ID into an empty string. Convert.ToBoolean on a NULL
              // Ischangeable throws InvalidCastException instead, and that is not a SqlException,
              // so it reaches the caller unwrapped.
              objDm_Chitietbanhoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);          
                return objDm_Chitietbanhoc;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }

        }

        /// <summary>
        /// Deletes by the full composite key taken from the entity: subject id and track id.
        /// </summary>
        public void Delete(Dm_Chitietbanhoc objDm_Chitietbanhoc)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietbanhoc_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                  cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = objDm_Chitietbanhoc.Fk_Monhocid;      
                    cmd.Parameters.Add("@Fk_Banhocid", SqlDbType.VarChar).Value = objDm_Chitietbanhoc.Fk_Banhocid;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                 }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        public void Delete(string  strID1,string strID2)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietbanhoc_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Fk_Monhocid", SqlDbType.VarChar).Value = strID1;
                    cmd.Parameters.Add("@Fk_Banhocid", SqlDbType.VarChar).Value = strID2;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        ///<summary>
        ///Mo ta:Lay tat ca cac ban ghi trong bang Dm_Chitietbanhoc
        ///</summary>
        public List<Dm_Chitietbanhoc> SelectAllEntity(string strFilterExp)
        {
          try
            {
                // The list exists before connecting, so a procedure that returns no rows yields an
                // empty list, not null.
                List<Dm_Chitietbanhoc> listDm_Chitietbanhoc = new List<Dm_Chitietbanhoc>();
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Chitietbanhoc_Select", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();

                    // CloseConnection ties the connection's closing to the reader's disposal; the
                    // outer using also disposes the connection.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            listDm_Chitietbanhoc.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }                    
                }
                return listDm_Chitietbanhoc;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        ///<summary>
        ///Mo ta:Lay 1 ban ghi trong bang Dm_Chitietbanhoc theo khoa chinh
        ///</summary>
        public Dm_Chitietbanhoc SelectOnlyOneEntityByID(string strID1,string strID2)
        {
            try
            {
                // The entity starts empty, so a pair with no row returns this default object
                // rather than null, and callers must check its fields.
                Dm_Chitietbanhoc objDm_Chitietbanhoc = new Dm_Chitietbanhoc();
                string strQuery = "";
                    // The inner joins mean a detail row is found only while its matching DM_BanHoc
                    // and DM_MonHoc rows also exist.
                    strQuery += "SELECT a.FK_MonHocID,a.FK_BanHocID,a.isChangeable FROM DM_ChiTietBanHoc as a,DM_BanHoc as b,DM_MonHoc as c WHERE";
                    strQuery += " a.FK_MonHocID=c.MonHocID";
                    strQuery += " AND a.FK_MonHocID=@MonHocID";
                    strQuery += " AND a.FK_BanHocID=b.BanHocID";
                    strQuery += " AND a.FK_BanHocID=@BanHocID";
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                  SqlCommand cmd = new SqlCommand(strQuery, conn);
                  cmd.CommandType = CommandType.Text;
                  // A null ID becomes DBNull.Value. Equality with NULL matches nothing, so the
                  // empty entity is returned.
                  cmd.Parameters.Add("@MonHocID", SqlDbType.VarChar).Value = (object)strID1 ?? DBNull.Value;
                  cmd.Parameters.Add("@BanHocID", SqlDbType.VarChar).Value = (object)strID2 ?? DBNull.Value;
                  conn.Open();
                  using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                  {
                      if (reader.Read())
                          objDm_Chitietbanhoc = GetOnlyOneEntityFromReader(reader);
                  }                    
                }                
                return objDm_Chitietbanhoc;
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        ///<summary>
        ///Mo ta:kiem tra xem ban ghi co ton tai ko
        ///</summary>
        public int CheckIDExitsInDB(string strID1, string strID2)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    // There are no joins here, unlike SelectOnlyOneEntityByID, so a row counts
                    // even when its referenced DM_MonHoc or DM_BanHoc row is gone.
                    SqlCommand cmd =  new SqlCommand("Select FK_MonHocID from Dm_Chitietbanhoc Where (FK_MonHocID=@MonHocID AND FK_BanHocID=@BanHocID)", conn);
                    cmd.CommandType = CommandType .Text;
                    cmd.Parameters.Add("@MonHocID", SqlDbType.VarChar).Value = (object)strID1 ?? DBNull.Value;
                    cmd.Parameters.Add("@BanHocID", SqlDbType.VarChar).Value = (object)strID2 ?? DBNull.Value;
                    
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;

                    conn.Open();
                    da.Fill(dt);

                    // Returns the number of matching rows: 0 when the pair is absent, 1 when one
                    // row holds it.
                    return dt != null && dt.Rows.Count != 0 ? dt.Rows.Count : 0;
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }


        ///<summary>
        ///Mo ta:Worker Fill Data Grid Items In  Form.cs
        ///</summary>
        public DataTable Load_Items_Into_List(String strBanHoc)
        {
            try
            {
                 using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    string strSQL="";
                    // The (1=1) lets every condition start with AND. Only FK_BanHocID is filtered,
                    // so the table lists every subject row for that one value, with TenMonHoc
                    // taken from DM_MonHoc.
                    strSQL = "SELECT a.FK_BanHocID,a.FK_MonHocID,b.TenMonHoc,a.isChangeable FROM DM_ChiTietBanHoc as a,DM_MonHoc as b,DM_BanHoc as c WHERE (1=1)";
                    strSQL += " AND a.FK_MonHocID=b.MonHocID";
                    strSQL += " AND a.FK_BanHocID=c.BanHocID";
                    strSQL += " AND a.FK_BanHocID=@BanHocID";
                SqlCommand cmd=new SqlCommand(strSQL,conn);
                cmd.CommandType=CommandType.Text   ;
                // A null argument becomes DBNull.Value and matches no row, which gives an empty
                // LOADDATA table that still has its columns.
                cmd.Parameters.Add("@BanHocID", SqlDbType.VarChar).Value = (object)strBanHoc ?? DBNull.Value;
                
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;

                    // The connection is already open when Fill runs, so Fill leaves it open and
                    // the using block closes it.
                    conn.Open();
                    da.Fill(dt);

                return dt;
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }        
        #endregion
    }
}
