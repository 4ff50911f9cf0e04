/*
 * Moves Dm_Capthihocsinhgioi records, each an ID, a name, a note and a changeable flag, between
 * entity objects and SQL Server. Writes go through insert, update and delete procedures, plus a
 * combined procedure that takes a one-character flag to choose between adding and editing. Reads
 * come back as entity lists, as a single entity by ID, as a raw DataTable, or as a count of rows
 * matching an ID. Each method builds, opens and disposes its own connection from the inherited
 * ConnectionString, so no state lives between calls. Both entity-returning reads share
 * GetOnlyOneEntityFromReader for the column mapping. A SqlException is rethrown as a plain
 * Exception carrying its message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using GalnoTix.Entity;
using Common;
namespace GalnoTix.DAL
{
    public class Dm_CapthihocsinhgioiDAO : BaseDAO
    {
        /// <summary>
        /// Relies on BaseDAO's parameterless constructor to supply ConnectionString.
        /// </summary>
        public Dm_CapthihocsinhgioiDAO()
        {
        }
        /// <summary>
        /// Stores the given connection string in BaseDAO for all methods of this class to use.
        /// </summary>
        public Dm_CapthihocsinhgioiDAO(string strConnect)
            : base(strConnect)
        {
        }

        #region void Create-Update(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi)
        /// <summary>
        /// Inserts one record through sp_Dm_Capthihocsinhgioi_Ins and returns nothing; a failure
        /// shows up only as an exception.
        /// </summary>
        public void Create(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi)
		{
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Capthihocsinhgioi_Ins", connection);
					command.CommandType = CommandType.StoredProcedure;
                    // The ID is sent as VarChar, while the name and note are sent as NVarChar.
                    command.Parameters.Add("@Capthihocsinhgioiid"   , SqlDbType.VarChar).Value=objDm_Capthihocsinhgioi.Capthihocsinhgioiid;
                    command.Parameters.Add("@Tencapthihocsinhgioi"  , SqlDbType.NVarChar).Value=objDm_Capthihocsinhgioi.Tencapthihocsinhgioi;
                    command.Parameters.Add("@Ghichu"                , SqlDbType.NVarChar).Value = objDm_Capthihocsinhgioi.Ghichu;
                    // The bool goes to the procedure as a bit, 1 for true and 0 for false.
                    command.Parameters.Add("@Ischangeable"          , SqlDbType.Bit).Value      = objDm_Capthihocsinhgioi.Ischangeable;
				    connection.Open(); 
					command.ExecuteNonQuery();
				}
			}	
			catch (SqlException e)
			{
				// Converts only SqlException; the new Exception carries its message and its inner
				// exception, not the SqlException itself.
				throw new Exception(e.Message, e.InnerException);
			}
		}

        /// <summary>
        /// Sends the same four values as Create to sp_Dm_Capthihocsinhgioi_Upd, which picks the row
        /// to change from them.
        /// </summary>
        public void Update(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi) 
		{ 
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{ 
                    SqlCommand command = new SqlCommand("sp_Dm_Capthihocsinhgioi_Upd", connection); 
					command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@Capthihocsinhgioiid"   , SqlDbType.VarChar).Value = objDm_Capthihocsinhgioi.Capthihocsinhgioiid;
                    command.Parameters.Add("@Tencapthihocsinhgioi"  , SqlDbType.NVarChar).Value = objDm_Capthihocsinhgioi.Tencapthihocsinhgioi;
                    command.Parameters.Add("@Ghichu"                , SqlDbType.NVarChar).Value = objDm_Capthihocsinhgioi.Ghichu;
                    command.Parameters.Add("@Ischangeable"          , SqlDbType.Bit).Value      = objDm_Capthihocsinhgioi.Ischangeable;
					connection.Open(); 
					command.ExecuteNonQuery();
				}
			}	
			catch (SqlException e)
			{  
				throw new Exception(e.Message, e.InnerException);
			}
		}
        public void Create_Update(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi, string IsAddEdit)
		{ 
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{ 
                    SqlCommand command = new SqlCommand("sp_Dm_Capthihocsinhgioi_InsUpd", connection); 
					command.CommandType = CommandType.StoredProcedure;
                    // The flag is declared as Char with size 1, so the procedure receives a single
                    // character.
                    command.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    command.Parameters.Add("@Capthihocsinhgioiid", SqlDbType.VarChar).Value     = objDm_Capthihocsinhgioi.Capthihocsinhgioiid;
                    command.Parameters.Add("@Tencapthihocsinhgioi", SqlDbType.NVarChar).Value   = objDm_Capthihocsinhgioi.Tencapthihocsinhgioi;
                    command.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value                 = objDm_Capthihocsinhgioi.Ghichu;
                    command.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value                = objDm_Capthihocsinhgioi.Ischangeable;
					connection.Open(); 
					// Opened after the parameter setup and closed by the using block as soon as
					// the command finishes.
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
        /// Builds a new entity from the reader's current row, which the caller must already have
        /// reached with a successful Read. ToString turns a NULL text column into an empty string.
        /// </summary>
        public Dm_Capthihocsinhgioi GetOnlyOneEntityFromReader(IDataReader reader)
		{
            Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi = new Dm_Capthihocsinhgioi();
			try
			{
                objDm_Capthihocsinhgioi.Capthihocsinhgioiid = reader["Capthihocsinhgioiid"].ToString();
                objDm_Capthihocsinhgioi.Tencapthihocsinhgioi = reader["Tencapthihocsinhgioi"].ToString();
                objDm_Capthihocsinhgioi.Ghichu = reader["Ghichu"].ToString();
                // Convert.ToBoolean accepts a bit or bool column, but a NULL here throws
                // InvalidCastException, which the SqlException catch below does not convert.
                objDm_Capthihocsinhgioi.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
				return objDm_Capthihocsinhgioi;
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}
        #endregion
       
        #region void Delete(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi)
        /// <summary>
        /// Uses only the entity's ID; the name, note and flag are not sent.
        /// </summary>
        public void Delete(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi)
		{
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Capthihocsinhgioi_Del", connection);
					command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@Capthihocsinhgioiid", SqlDbType.VarChar).Value=objDm_Capthihocsinhgioi.Capthihocsinhgioiid;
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
        /// Same delete procedure and parameter as the entity overload, taking the bare ID string.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand command = new SqlCommand("sp_Dm_Capthihocsinhgioi_Del", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@Capthihocsinhgioiid", SqlDbType.VarChar).Value = strIDEntity;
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

		#region List<Dm_Capthihocsinhgioi> SelectAllEntity(string strFilterExp)
        /// <summary>
        /// Fills a new list with one entity per row from sp_Dm_Capthihocsinhgioi_Select, in the
        /// order the procedure returns them; when no row matches, the list is empty rather than
        /// null.
        /// </summary>
        public List<Dm_Capthihocsinhgioi> SelectAllEntity(string strFilterExp)
		{
            List<Dm_Capthihocsinhgioi> objData = new List<Dm_Capthihocsinhgioi>();
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Capthihocsinhgioi_Select", connection);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.Add("@filter",SqlDbType.NVarChar).Value=strFilterExp;
					connection.Open();
					// CloseConnection makes disposing the reader close the connection too.
					using (IDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
					{
						while(reader.Read()) objData.Add(GetOnlyOneEntityFromReader(reader));	
					}
				}
				// Returned after both using blocks have closed the reader and the connection, so
				// the list holds plain objects with no open database resources.
				return objData;
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}
		#endregion

		#region Dm_Capthihocsinhgioi SelectOnlyOneEntityByID(string strIDEntity)
        /// <summary>
        /// Looks up a record by ID. When nothing is found, it returns a default-filled
        /// Dm_Capthihocsinhgioi instead of null, so callers detect a miss by checking its fields.
        /// </summary>
        public Dm_Capthihocsinhgioi SelectOnlyOneEntityByID(string strIDEntity)
		{
            Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi = new Dm_Capthihocsinhgioi();
			try
			{
				using (SqlConnection connection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand command = new SqlCommand("sp_Dm_Capthihocsinhgioi_GetEntityByID", connection);
					command.CommandType = CommandType.StoredProcedure;
                    // In this lookup the ID is sent as NVarChar, while the write and delete calls
                    // send it as VarChar.
                    command.Parameters.Add("@capthihocsinhgioiid", SqlDbType.NVarChar).Value = strIDEntity;
					connection.Open();
					using (IDataReader reader = command.ExecuteReader(CommandBehavior.SingleRow))
					{
						// Only the first row is mapped; with SingleRow any further rows are not
						// read.
						if (reader.Read()) objDm_Capthihocsinhgioi = GetOnlyOneEntityFromReader(reader);	
					}
				}
				return objDm_Capthihocsinhgioi;
			}
			catch (SqlException e)
			{
				throw new Exception(e.Message,e.InnerException);
			}
		}
		#endregion
		
        #region int CheckIDExitsInDB(string strID)
        /// <summary>
        /// Counts rows in Dm_Capthihocsinhgioi whose CapThiHocSinhGioiID equals strID, so 0 means
        /// the ID is free and 1 means it is taken once. A null argument is turned into an empty
        /// string before the query runs.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand command = new SqlCommand("Select CapThiHocSinhGioiID from Dm_Capthihocsinhgioi Where (CapThiHocSinhGioiID=@id)", connection);
                    command.CommandType = CommandType.Text;
                    // Bound as a VarChar parameter, so the ID text is never spliced into the SQL
                    // string.
                    command.Parameters.Add("@id", SqlDbType.VarChar).Value = strID ?? string.Empty;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = command;
                    connection.Open();
                    da.Fill(dt);

                    // The table was created just above and cannot be null, so the result is simply
                    // the row count, for example 0 for an unknown ID.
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
        /// Hands back sp_Dm_Capthihocsinhgioi_Load's rows as a DataTable named LOADDATA without
        /// mapping them to entities; its columns are whatever the procedure selects.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand command = new SqlCommand("sp_Dm_Capthihocsinhgioi_Load", connection);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = command;
                    connection.Open();
                    // Returning inside the using block still disposes the connection, while the
                    // filled DataTable stays usable offline.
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
