/*
 * Reads and writes Dm_Diemdanhgiatieuhoc rows through stored procedures and one parameterized text
 * query, converting between rows and Dm_Diemdanhgiatieuhoc entities. Each method opens its own
 * SqlConnection from the ConnectionString inherited from BaseDAO, runs one command, and disposes
 * the connection before returning, so no connection, transaction or other state carries over
 * between calls. Write methods send the entity's four fields as typed parameters. Read methods
 * either turn each row into an entity through GetOnlyOneEntityFromReader or return a raw
 * DataTable. A SqlException from any method reaches the caller as a plain Exception with the same
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;
using System.Data;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Declares no fields of its own; the only state it uses is the ConnectionString held by
    /// BaseDAO.
    /// </summary>
    public class Dm_DiemdanhgiatieuhocDAO : BaseDAO
    {
        #region "Constructors"
        public Dm_DiemdanhgiatieuhocDAO()
        {
        }
        /// <summary>
        /// Hands strConnect to BaseDAO, whose ConnectionString every method below uses to open its
        /// connection.
        /// </summary>
        public Dm_DiemdanhgiatieuhocDAO(string strConnect) : base(strConnect)
        {
        }
        #endregion
        #region "Methods"
        /// <summary>
        /// Inserts one row by running sp_Dm_Diemdanhgiatieuhoc_Ins with the entity's id, name, note
        /// and Ischangeable flag. What happens on a duplicate id is decided inside the procedure,
        /// and any SqlException it raises comes back wrapped as an Exception.
        /// </summary>
        public void Create(Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemdanhgiatieuhoc_Ins", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // No size is given, so SqlParameter infers it from the length of the string
                    // value.
                    cmd.Parameters.Add("@Diemdanhgiatieuhocid", SqlDbType.VarChar).Value = objDm_Diemdanhgiatieuhoc.Diemdanhgiatieuhocid;
                    cmd.Parameters.Add("@Tendiemdanhgiatieuhoc", SqlDbType.NVarChar).Value = objDm_Diemdanhgiatieuhoc.Tendiemdanhgiatieuhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Diemdanhgiatieuhoc.Ghichu;
                    // The bool maps directly to Bit: true is sent as 1 and false as 0.
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Diemdanhgiatieuhoc.Ischangeable;

                    // The connection is opened only after every parameter is set. The using block
                    // closes it even when ExecuteNonQuery throws.
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                // Callers must catch Exception rather than SqlException, because the error is
                // rethrown as a base Exception that carries the same Message.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        /// <summary>
        /// Sends the same four parameters as Create to sp_Dm_Diemdanhgiatieuhoc_Upd. The
        /// affected-row count from ExecuteNonQuery is discarded, so the caller cannot tell from
        /// this method whether any row matched the id.
        /// </summary>
        public void Update(Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemdanhgiatieuhoc_Upd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Diemdanhgiatieuhocid", SqlDbType.VarChar).Value = objDm_Diemdanhgiatieuhoc.Diemdanhgiatieuhocid;
                    cmd.Parameters.Add("@Tendiemdanhgiatieuhoc", SqlDbType.NVarChar).Value = objDm_Diemdanhgiatieuhoc.Tendiemdanhgiatieuhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Diemdanhgiatieuhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Diemdanhgiatieuhoc.Ischangeable;
                    
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        public void Create_Update(Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc, string IsAddEdit)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemdanhgiatieuhoc_InsUpd", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // @flag is declared as Char with size 1, so the procedure receives a single
                    // character.
                    cmd.Parameters.Add("@flag",SqlDbType.Char,1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Diemdanhgiatieuhocid", SqlDbType.VarChar).Value = objDm_Diemdanhgiatieuhoc.Diemdanhgiatieuhocid;
                    cmd.Parameters.Add("@Tendiemdanhgiatieuhoc", SqlDbType.NVarChar).Value = objDm_Diemdanhgiatieuhoc.Tendiemdanhgiatieuhoc;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Diemdanhgiatieuhoc.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Diemdanhgiatieuhoc.Ischangeable;
                   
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
        /// Copies the current row of a reader that is already positioned into a new entity, looking
        /// up each column by name. It never calls Read, so the caller must have called Read and got
        /// true first. A missing column name makes the reader indexer throw.
        /// </summary>
        public Dm_Diemdanhgiatieuhoc GetOnlyOneEntityFromReader(IDataReader reader)
        {
            Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc = new Dm_Diemdanhgiatieuhoc();
            try
            {
            
                    // A DBNull in any of these three string columns becomes an empty string,
                    // because DBNull.ToString returns String.Empty.
                    objDm_Diemdanhgiatieuhoc.Diemdanhgiatieuhocid = reader["Diemdanhgiatieuhocid"].ToString();
                    objDm_Diemdanhgiatieuhoc.Tendiemdanhgiatieuhoc = reader["Tendiemdanhgiatieuhoc"].ToString();
                    objDm_Diemdanhgiatieuhoc.Ghichu = reader["Ghichu"].ToString();
                    // Convert.ToBoolean accepts a bool from a bit column or a number, so 0 gives
                    // false and 1 gives true. A DBNull throws InvalidCastException, which is not a
                    // SqlException, so the handler below does not wrap it.
                    objDm_Diemdanhgiatieuhoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);

                return objDm_Diemdanhgiatieuhoc;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Reads only Diemdanhgiatieuhocid from the entity, so an entity with just that field
        /// filled is enough to delete the row.
        /// </summary>
        public void Delete(Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemdanhgiatieuhoc_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Diemdanhgiatieuhocid", SqlDbType.VarChar).Value = objDm_Diemdanhgiatieuhoc.Diemdanhgiatieuhocid;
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
        /// Runs the same sp_Dm_Diemdanhgiatieuhoc_Del call as the entity overload, taking the id
        /// directly.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemdanhgiatieuhoc_Del", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Diemdanhgiatieuhocid", SqlDbType.VarChar).Value = strIDEntity;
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
        /// Passes strFilterExp unchanged to sp_Dm_Diemdanhgiatieuhoc_Select and adds one entity per
        /// returned row, in the order the rows arrive. No rows yields an empty list, never null.
        /// </summary>
        public List<Dm_Diemdanhgiatieuhoc> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Diemdanhgiatieuhoc> listDm_DiemdanhgiatieuhocInfo = new List<Dm_Diemdanhgiatieuhoc>();

            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemdanhgiatieuhoc_Select", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    
                    conn.Open();
                    // CloseConnection makes disposing the reader close the connection as well; the
                    // outer using then disposes it.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Each row must expose the Diemdanhgiatieuhocid,
                            // Tendiemdanhgiatieuhoc, Ghichu and Ischangeable columns that
                            // GetOnlyOneEntityFromReader reads.
                            listDm_DiemdanhgiatieuhocInfo.Add(GetOnlyOneEntityFromReader(reader));
                        }
                    }
                }
                return listDm_DiemdanhgiatieuhocInfo;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Returns the matching row as an entity. When no row comes back, the default-constructed
        /// entity created at the start is returned instead of null, so callers must check its
        /// fields to tell a miss from a hit.
        /// </summary>
        public Dm_Diemdanhgiatieuhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc = new Dm_Diemdanhgiatieuhoc();

            try
            {
                using (SqlConnection conn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemdanhgiatieuhoc_GetEntityByID", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@diemdanhgiatieuhocid", SqlDbType.NVarChar).Value = strIDEntity;

                    conn.Open();
                    // SingleRow asks the provider for one row, and only the first row is read even
                    // if several match.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            objDm_Diemdanhgiatieuhoc = GetOnlyOneEntityFromReader(reader);
                    }
                }
                return objDm_Diemdanhgiatieuhoc;
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        /// <summary>
        /// Counts the rows whose DiemDanhGiaTieuHocID equals strID, using a text query instead of a
        /// stored procedure. A result of 0 means the id is absent and 1 means it is present once;
        /// for example, an id stored once fills one DataTable row and returns 1.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select DiemDanhGiaTieuHocID from Dm_Diemdanhgiatieuhoc Where (DiemDanhGiaTieuHocID=@id)", cnn);
                    cmd.CommandType = CommandType.Text;
                    // A null strID is sent as an empty string, so the query still runs and counts
                    // rows whose id is empty.
                    cmd.Parameters.Add("@id", SqlDbType.VarChar).Value = (object)strID ?? string.Empty;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter adpt = new SqlDataAdapter();
                    adpt.SelectCommand = cmd;
                    cnn.Open();
                    // Fill uses the already-open connection and leaves it open, and the using
                    // block closes it afterwards.
                    adpt.Fill(dt);
                    if (dt == null || dt.Rows.Count == 0)
                    { return 0; }
                    else
                    { return dt.Rows.Count; }
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }

        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection cnn = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Diemdanhgiatieuhoc_Load", cnn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter adpt = new SqlDataAdapter();
                    adpt.SelectCommand = cmd;
                    cnn.Open();
                    adpt.Fill(dt); return dt;
                }
            }
            catch (SqlException ex) { throw new Exception(ex.Message, ex.InnerException); }
        }
        #endregion
    }
}
