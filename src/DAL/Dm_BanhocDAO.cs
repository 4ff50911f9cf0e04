/*
 * Maps one catalogue table, whose records have an ID, a name, a note and a changeable flag,
 * between Dm_Banhoc objects and SQL Server. Stored procedures handle insert, update, delete, list,
 * single lookup and a raw load into a DataTable, and one parameterized text query counts matching
 * IDs. Every method opens its own SqlConnection from the inherited ConnectionString and closes it
 * when its using block ends, so calls share no connection state and may come in any order.
 * GetOnlyOneEntityFromReader turns each reader row into an entity for both SelectAllEntity and
 * SelectOnlyOneEntityByID. A SqlException from any method reaches the caller as a plain Exception
 * with the same message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using GalnoTix.Entity;
using Common;
namespace GalnoTix.DAL
{
    public class Dm_BanhocDAO : BaseDAO
    {
        /// <summary>
        /// Leaves the connection string to BaseDAO's parameterless constructor.
        /// </summary>
        public Dm_BanhocDAO()
        {
        }
        /// <summary>
        /// Hands the connection string to BaseDAO, from which every method here reads
        /// ConnectionString.
        /// </summary>
        public Dm_BanhocDAO(string strConnect)
            : base(strConnect)
        {
        }

        #region void Create-Update(Dm_Banhoc objDm_Banhoc)
        /// <summary>
        /// Inserts through sp_Dm_Banhoc_Ins with all four entity fields and returns nothing, so a
        /// rejected insert, for example a duplicate ID, shows up only as the rethrown exception.
        /// </summary>
        public void Create(Dm_Banhoc objDm_Banhoc)
		{
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Banhoc_Ins", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@Banhocid"   , SqlDbType.NVarChar).Value=objDm_Banhoc.Banhocid;
					command.Parameters.Add("@Tenbanhoc"  , SqlDbType.NVarChar).Value=objDm_Banhoc.Tenbanhoc;
					command.Parameters.Add("@Ghichu"     , SqlDbType.NVarChar).Value=objDm_Banhoc.Ghichu;
                    // Sent as SQL bit, so true becomes 1 and false becomes 0.
                    command.Parameters.Add("@Ischangeable",SqlDbType.Bit).Value     =objDm_Banhoc.Ischangeable;
				    // The connection is opened only after the parameters are built, so it stays
				    // open just for the single ExecuteNonQuery.
				    connection.Open(); 
					command.ExecuteNonQuery();
				}
			}	
			catch (SqlException e)
			{
				// Only SqlException is converted here; the new Exception keeps the message and the
				// SqlException's own inner exception, and other exception types pass through
				// unchanged.
				throw new Exception(e.Message, e.InnerException);
			}
		}

        /// <summary>
        /// Sends the same four parameters as Create, but to sp_Dm_Banhoc_Upd, which picks the row
        /// to change from the values given.
        /// </summary>
        public void Update(Dm_Banhoc objDm_Banhoc) 
		{ 
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{ 
                    SqlCommand command = new SqlCommand("sp_Dm_Banhoc_Upd", connection); 
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@Banhocid"   , SqlDbType.NVarChar).Value=objDm_Banhoc.Banhocid;
					command.Parameters.Add("@Tenbanhoc"  , SqlDbType.NVarChar).Value=objDm_Banhoc.Tenbanhoc;
					command.Parameters.Add("@Ghichu"     , SqlDbType.NVarChar).Value=objDm_Banhoc.Ghichu;
                    command.Parameters.Add("@Ischangeable",SqlDbType.Bit).Value     =objDm_Banhoc.Ischangeable;
					connection.Open(); 
					command.ExecuteNonQuery();
				}
			}	
			catch (SqlException e)
			{  
				throw new Exception(e.Message, e.InnerException);
			}
		}
        #endregion

		#region Object GetOnlyOneEntityFromReader(IDataReader reader)
        /// <summary>
        /// Copies the current row of a reader that is already positioned: the caller must have
        /// called Read and got true. Text columns go through ToString, so a NULL (DBNull) becomes
        /// an empty string. A NULL Ischangeable makes Convert.ToBoolean throw InvalidCastException,
        /// and a missing column makes the indexer throw; neither is a SqlException, so both escape
        /// the catch unchanged.
        /// </summary>
        public Dm_Banhoc GetOnlyOneEntityFromReader(IDataReader reader)
		{
            Dm_Banhoc objDm_Banhoc = new Dm_Banhoc();
			try
			{
				objDm_Banhoc.Banhocid    = reader["Banhocid"].ToString();
				objDm_Banhoc.Tenbanhoc   = reader["Tenbanhoc"].ToString();
				objDm_Banhoc.Ghichu      = reader["Ghichu"].ToString();
                objDm_Banhoc.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
				return objDm_Banhoc;
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}
        #endregion
       
        #region void Delete(Dm_Banhoc objDm_Banhoc)
        /// <summary>
        /// Reads only Banhocid from the entity; the other fields are ignored.
        /// </summary>
        public void Delete(Dm_Banhoc objDm_Banhoc)
		{
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Banhoc_Del", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@Banhocid", SqlDbType.NVarChar).Value=objDm_Banhoc.Banhocid;
					connection.Open();
					command.ExecuteNonQuery();
				}
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}

        /// <summary>
        /// Calls the same procedure as the entity overload, for callers that hold only the ID.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand command = new SqlCommand("sp_Dm_Banhoc_Del", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@Banhocid", SqlDbType.NVarChar).Value = strIDEntity;
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
		#endregion

		#region List<Dm_Banhoc> SelectAllEntity(string strFilterExp)
        /// <summary>
        /// Returns an empty list, never null, when the procedure yields no rows. The filter text
        /// goes to the procedure as a parameter, so the procedure decides what it matches.
        /// </summary>
        public List<Dm_Banhoc> SelectAllEntity(string strFilterExp)
		{
            List<Dm_Banhoc> objData = new List<Dm_Banhoc>();
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Banhoc_Select", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@filter",SqlDbType.NVarChar).Value=strFilterExp;
					connection.Open();
					// With CloseConnection, disposing the reader closes the connection; the outer
					// using then disposes it again.
					using (IDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
					{
						while(reader.Read()) objData.Add(GetOnlyOneEntityFromReader(reader));	
					}
				}
				return objData;
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}
		#endregion

		#region Dm_Banhoc SelectOnlyOneEntityByID(string strIDEntity)
        /// <summary>
        /// Never returns null. If no row matches, the caller gets this freshly built Dm_Banhoc with
        /// default field values, so a field such as Banhocid must be checked to tell a miss from a
        /// hit.
        /// </summary>
        public Dm_Banhoc SelectOnlyOneEntityByID(string strIDEntity)
		{
            Dm_Banhoc objDm_Banhoc = new Dm_Banhoc();
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Banhoc_GetEntityByID", connection);
					command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@banhocid", SqlDbType.NVarChar).Value = strIDEntity;
					connection.Open();
					// SingleRow asks the provider for the first row only; any further rows are
					// ignored.
					using (IDataReader reader = command.ExecuteReader(CommandBehavior.SingleRow))
					{
						if (reader.Read()) objDm_Banhoc = GetOnlyOneEntityFromReader(reader);	
					}
				}
				return objDm_Banhoc;
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}
		#endregion
		
        #region int CheckIDExitsInDB(string strID)
        /// <summary>
        /// Returns how many Dm_Banhoc rows have BanHocID equal to strID: 0 when there are none, 1
        /// for one existing record. A null strID is sent as an empty string, so it matches only a
        /// row whose ID is empty.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString))
                {
                    // Uses a text query instead of a procedure, but the ID still goes in as the
                    // @id parameter rather than being joined into the SQL.
                    SqlCommand command = new SqlCommand("Select BanHocID from Dm_Banhoc Where (BanHocID=@id)", connection);
                    command.CommandType = CommandType.Text;
                    command.Parameters.Add("@id", SqlDbType.NVarChar).Value = strID ?? string.Empty;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = command;
                    connection.Open();
                    // Fill leaves an already open connection open; the using block closes it after
                    // the rows are counted.
                    da.Fill(dt);

                    if (dt == null || dt.Rows.Count == 0)
                        return 0;
                    else
                        return dt.Rows.Count;
                }
            }
            catch (SqlException e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }
        #endregion

        #region DataTable Load_Items_Into_List(string strFilterExp) 
        /// <summary>
        /// Returns the procedure's result set as an untyped DataTable named LOADDATA, holding
        /// whatever columns sp_Dm_Banhoc_Load returns, with no mapping to entities.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand command = new SqlCommand("sp_Dm_Banhoc_Load", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = command;
                    connection.Open();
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
