/*
 * Reads and writes Dm_Kybaocao rows in SQL Server through ADO.NET, opening a new SqlConnection
 * inside a using block for each call. Create, Update, Create_Update and both Delete overloads copy
 * entity properties into stored-procedure parameters and run ExecuteNonQuery. SelectAllEntity and
 * SelectOnlyOneEntityByID turn rows into entities through GetOnlyOneEntityFromReader, while
 * Load_Items_Into_List and CheckIDExitsInDB fill DataTables. Nothing but the inherited
 * ConnectionString is shared, so call order does not matter. Every data method turns SqlException
 * into a System.Exception with the same message and the SqlException's InnerException.
 */
namespace GalnoTix.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using GalnoTix.Entity;

    using Common;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    /// <summary>
    /// Holds no instance state apart from what BaseDAO provides.
    /// </summary>
    public class Dm_KybaocaoDAO : BaseDAO
    {
        /// <summary>
        /// Depends on BaseDAO's parameterless constructor to supply ConnectionString.
        /// </summary>
        public Dm_KybaocaoDAO()
        {

        }

        /// <summary>
        /// Forwards strConnect to BaseDAO, where each method later reads it as
        /// this.ConnectionString.
        /// </summary>
        public Dm_KybaocaoDAO(string strConnect)
            :base(strConnect)
        {

        }
        /// <summary>
        /// Sends the entity's four properties to sp_Dm_Kybaocao_Ins. A property holding null is not
        /// transmitted by SqlClient, so the procedure's default or its missing-parameter error
        /// applies.
        /// </summary>
        public void Create(GalnoTix.Entity.Dm_Kybaocao objDm_Kybaocao)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kybaocao_Ins",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Parameter names are bound by name to the procedure's declared
                        // parameters.
                        cmd.Parameters.Add("@Kybaocaoid", SqlDbType.VarChar).Value = objDm_Kybaocao.Kybaocaoid;
                        cmd.Parameters.Add("@Tenkybaocao", SqlDbType.NVarChar).Value = objDm_Kybaocao.Tenkybaocao;
                        cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Kybaocao.Ghichu;
                        // As a bool, Ischangeable is always sent as 0 or 1.
                        cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Kybaocao.Ischangeable;
                    // The connection opens only once the command is fully built, and disposal
                    // closes it even when execution fails.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                // Exception types other than SqlException are not caught and pass through as they
                // are.
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        /// <summary>
        /// Sends the same fields as Create to sp_Dm_Kybaocao_Upd. The affected-row count is thrown
        /// away, so a Kybaocaoid that matches nothing goes unnoticed here.
        /// </summary>
        public void Update(GalnoTix.Entity.Dm_Kybaocao objDm_Kybaocao)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kybaocao_Upd",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@Kybaocaoid", SqlDbType.VarChar).Value = objDm_Kybaocao.Kybaocaoid;
                        cmd.Parameters.Add("@Tenkybaocao", SqlDbType.NVarChar).Value = objDm_Kybaocao.Tenkybaocao;
                        cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Kybaocao.Ghichu;
                        cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Kybaocao.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        public void Create_Update(GalnoTix.Entity.Dm_Kybaocao objDm_Kybaocao,string IsAddEdit)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kybaocao_InsUpd",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // Char of size 1, so the flag is a single character.
                        cmd.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                        cmd.Parameters.Add("@Kybaocaoid", SqlDbType.VarChar).Value = objDm_Kybaocao.Kybaocaoid;
                        cmd.Parameters.Add("@Tenkybaocao", SqlDbType.NVarChar).Value = objDm_Kybaocao.Tenkybaocao;
                        cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Kybaocao.Ghichu;
                        cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Kybaocao.Ischangeable;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        /// <summary>
        /// Expects the reader to be positioned on a row by a successful Read. It looks up all four
        /// columns by name.
        /// </summary>
        public GalnoTix.Entity.Dm_Kybaocao GetOnlyOneEntityFromReader(IDataReader reader)
        {
           GalnoTix.Entity.Dm_Kybaocao collect = new GalnoTix.Entity.Dm_Kybaocao();
           try
           {
               // Text columns that are NULL come out as empty strings, because DBNull.ToString
               // returns String.Empty.
               collect.Kybaocaoid = reader["Kybaocaoid"].ToString();
               collect.Tenkybaocao = reader["Tenkybaocao"].ToString();
               collect.Ghichu = reader["Ghichu"].ToString();
               // A NULL Ischangeable makes Convert.ToBoolean throw InvalidCastException, which the
               // SqlException handler does not catch.
               collect.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
               return collect;
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// Uses only Kybaocaoid from the entity; every other property is ignored.
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Kybaocao objDm_Kybaocao)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kybaocao_Del",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@Kybaocaoid", SqlDbType.VarChar).Value = objDm_Kybaocao.Kybaocaoid;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        public void Delete(string strIDEntity )
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kybaocao_Del",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@Kybaocaoid", SqlDbType.VarChar).Value = strIDEntity;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        public List<GalnoTix.Entity.Dm_Kybaocao> SelectAllEntity( string strFilterExp )
        {
            List<GalnoTix.Entity.Dm_Kybaocao> collect = new List<GalnoTix.Entity.Dm_Kybaocao>();
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kybaocao_Select",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    conn.Open();
                    // With CloseConnection, disposing the reader closes conn before the outer
                    // using disposes it.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while(reader.Read())
                        {
	                        // Rows are mapped one at a time as the forward-only reader advances.
	                        collect.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return collect;
            }
            catch (SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        /// <summary>
        /// When no row matches, the caller receives the default-constructed entity rather than null
        /// and must examine its fields to detect that case.
        /// </summary>
        public GalnoTix.Entity.Dm_Kybaocao SelectOnlyOneEntityByID( string strIDEntity )
        {
            GalnoTix.Entity.Dm_Kybaocao collect = new GalnoTix.Entity.Dm_Kybaocao();
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kybaocao_GetEntityByID",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@kybaocaoid", SqlDbType.NVarChar).Value = strIDEntity;
                    conn.Open();
                    // Under SingleRow only the first row is requested, and only that row is
                    // mapped.
                    using(IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                              collect = GetOnlyOneEntityFromReader(reader);
                    }

                }
                return collect;
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }

        /// <summary>
        /// Returns the number of rows carrying this id, or 0 when none do. For example, an id
        /// present twice gives 2. Either branch of the if returns dt.Rows.Count.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select KyBaoCaoID from Dm_Kybaocao Where (KyBaoCaoID=@KyBaoCaoID)", conn);
                    cmd.CommandType = CommandType.Text;
                    // An empty string replaces null so @KyBaoCaoID always has a value and the text
                    // query is not rejected for a missing parameter.
                    cmd.Parameters.Add("@KyBaoCaoID", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    // The connection is already open, so Fill leaves it open, and the using block
                    // closes it.
                    da.Fill(dt);
                    if (dt == null || dt.Rows.Count == 0)
                        return 0;
                    else
                        return dt.Rows.Count;
                }
            }
            catch (SqlException e)
            {
                throw new System.Exception(e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// Returns the raw LOADDATA table from sp_Dm_Kybaocao_Load, with whatever columns the
        /// procedure returns. The data lives in memory after Fill, so the table works once the
        /// connection is closed. Zero rows still yield a table.
        /// </summary>
        public DataTable Load_Items_Into_List( string strFilterExp )
        {
            try
            {
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Kybaocao_Load",conn);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = cmd;
                    conn.Open();
                    da.Fill(dt);
                    return dt;
                }
            }
            catch(SqlException e)
            {
                throw new System.Exception(e.Message,e.InnerException);
            }
        }
    }
}
