/*
 * Data access for Dm_Loailopnho rows through ADO.NET. Most operations call a stored procedure
 * named sp_Dm_Loailopnho_*, while the id-existence check uses inline parameterised SQL. Every
 * method opens its own SqlConnection inside a using block, so no connection or transaction is
 * shared between calls. SelectAllEntity and SelectOnlyOneEntityByID both map reader rows to
 * entities through GetOnlyOneEntityFromReader. A SqlException is rethrown as a plain Exception
 * with the same message, and other exception types propagate unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GalnoTix.Entity;
using Common;

namespace GalnoTix.DAL
{
   public class Dm_LoailopnhoDAO : BaseDAO
	{	
		public Dm_LoailopnhoDAO()
		{
		}

		public Dm_LoailopnhoDAO(string strConnect):base(strConnect)
		{
		}
		/// <summary>
		/// Inserts one row. The four entity fields map one-to-one onto the procedure's parameters.
		/// </summary>
		public void Create(Dm_Loailopnho objDm_Loailopnho)
		{
			try
			{
				// Proceed to Database
				using (SqlConnection oSQLConnection = new SqlConnection(this.ConnectionString))
				{
					SqlCommand oSQLCommand = new SqlCommand("sp_Dm_Loailopnho_Ins", oSQLConnection); 
					oSQLCommand.CommandType = CommandType.StoredProcedure;

					oSQLCommand.Parameters.Add("@Loailopnhoid", SqlDbType.VarChar).Value = objDm_Loailopnho.Loailopnhoid;
					oSQLCommand.Parameters.Add("@Tenloailopnho", SqlDbType.NVarChar).Value = objDm_Loailopnho.Tenloailopnho;
					oSQLCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loailopnho.Ghichu;
					oSQLCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loailopnho.Ischangeable;					
					
					// The connection is opened only after the command is fully built, and the
					// using block closes it.
					oSQLConnection.Open();
					oSQLCommand.ExecuteNonQuery();
				}
			}
			catch (SqlException exSQL)
			{
				throw new Exception(exSQL.Message, exSQL.InnerException);
			}
		}

		/// <summary>
		/// Sends the same four parameters as Create. Loailopnhoid identifies the row for
		/// sp_Dm_Loailopnho_Upd.
		/// </summary>
		public void Update(Dm_Loailopnho objDm_Loailopnho)
		{
			try
			{
				// Proceed to Database
					using (SqlConnection oSQLConnection = new SqlConnection(this.ConnectionString))
				{
					SqlCommand oSQLCommand = new SqlCommand("sp_Dm_Loailopnho_Upd", oSQLConnection); 
					oSQLCommand.CommandType = CommandType.StoredProcedure;

					oSQLCommand.Parameters.Add("@Loailopnhoid", SqlDbType.VarChar).Value = objDm_Loailopnho.Loailopnhoid;
					oSQLCommand.Parameters.Add("@Tenloailopnho", SqlDbType.NVarChar).Value = objDm_Loailopnho.Tenloailopnho;
					oSQLCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loailopnho.Ghichu;
					oSQLCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loailopnho.Ischangeable;
					
					oSQLConnection.Open();
					oSQLCommand.ExecuteNonQuery();
				}
			}
			catch (SqlException exSQL)
			{
				throw new Exception(exSQL.Message, exSQL.InnerException);
			}
		}
		public void Create_Update(Dm_Loailopnho objDm_Loailopnho, string IsAddEdit)
		{
			try
			{
				// Proceed to Database
				using (SqlConnection oSQLConnection = new SqlConnection(this.ConnectionString))
				{
					SqlCommand oSQLCommand = new SqlCommand("sp_Dm_Loailopnho_InsUpd", oSQLConnection); 
					oSQLCommand.CommandType = CommandType.StoredProcedure;
					oSQLCommand.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
					oSQLCommand.Parameters.Add("@Loailopnhoid", SqlDbType.VarChar).Value = objDm_Loailopnho.Loailopnhoid;
					oSQLCommand.Parameters.Add("@Tenloailopnho", SqlDbType.NVarChar).Value = objDm_Loailopnho.Tenloailopnho;
					oSQLCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Loailopnho.Ghichu;
					oSQLCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Loailopnho.Ischangeable;					
					oSQLConnection.Open();
					oSQLCommand.ExecuteNonQuery();
				}
			}
			catch (SqlException exSQL)
			{
				throw new Exception(exSQL.Message, exSQL.InnerException);
			}
		}
		/// <summary>
		/// Reads the current row by column name, so the procedure's result set must contain these
		/// four columns. ToString turns a database NULL in the text columns into an empty string.
		/// The method does not advance the reader; callers must call Read first.
		/// </summary>
		public Dm_Loailopnho GetOnlyOneEntityFromReader(IDataReader reader)
		{
				try
				{
					Dm_Loailopnho objDm_Loailopnho = new Dm_Loailopnho();					
					
					objDm_Loailopnho.Loailopnhoid = reader["Loailopnhoid"].ToString();
					objDm_Loailopnho.Tenloailopnho = reader["Tenloailopnho"].ToString();
					objDm_Loailopnho.Ghichu = reader["Ghichu"].ToString();
					objDm_Loailopnho.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
				
					return objDm_Loailopnho;
				}
				catch (SqlException exSQL)
				{
					throw new Exception(exSQL.Message, exSQL.InnerException);
				}
		}
		/// <summary>
		/// Deletes by the entity's key. Only Loailopnhoid is sent, so the other fields are ignored.
		/// </summary>
		public void Delete(Dm_Loailopnho objDm_Loailopnho)
		{
			try
			{
				// Proceed to Database
				using (SqlConnection oSQLConnection = new SqlConnection(this.ConnectionString))
				{
					SqlCommand oSQLCommand = new SqlCommand("sp_Dm_Loailopnho_Del", oSQLConnection); 
					oSQLCommand.CommandType = CommandType.StoredProcedure;
					
					oSQLCommand.Parameters.Add("@Loailopnhoid", SqlDbType.VarChar).Value = objDm_Loailopnho.Loailopnhoid;
					
					oSQLConnection.Open();
					oSQLCommand.ExecuteNonQuery();
				}
			}
			catch (SqlException exSQL)
			{
				throw new Exception(exSQL.Message, exSQL.InnerException);
			}
		}
		/// <summary>
		/// Same procedure and parameter as the entity overload, but the key is passed directly.
		/// </summary>
		public void Delete(string strIDEntity)
		{
				try
				{
					// Proceed to Database
					using (SqlConnection oSQLConnection = new SqlConnection(this.ConnectionString))
					{
						SqlCommand oSQLCommand = new SqlCommand("sp_Dm_Loailopnho_Del", oSQLConnection); 
						oSQLCommand.CommandType = CommandType.StoredProcedure;
						
						oSQLCommand.Parameters.Add("@Loailopnhoid", SqlDbType.VarChar).Value = strIDEntity;
						
						oSQLConnection.Open();
						oSQLCommand.ExecuteNonQuery();
					}
				}
				catch (SqlException exSQL)
				{
					throw new Exception(exSQL.Message, exSQL.InnerException);
			}
		}
		/// <summary>
		/// Returns every row produced by sp_Dm_Loailopnho_Select for the given filter. If no rows
		/// match, the result is an empty list, not null.
		/// </summary>
		public System.Collections.Generic.List<Dm_Loailopnho> SelectAllEntity(string strFilterExp)
		{
				System.Collections.Generic.List<Dm_Loailopnho> objECollection = new System.Collections.Generic.List<Dm_Loailopnho>();
				try
				{
					// Proceed to Database
						using (SqlConnection oSQLConnection = new SqlConnection(this.ConnectionString))
					{
						SqlCommand oSQLCommand = new SqlCommand("sp_Dm_Loailopnho_Select", oSQLConnection); 
						oSQLCommand.CommandType = CommandType.StoredProcedure;
						
						oSQLCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
						
						oSQLConnection.Open();
							// CloseConnection closes the connection when the reader is disposed,
							// in addition to the outer using.
							using (IDataReader reader = oSQLCommand.ExecuteReader(CommandBehavior.CloseConnection))
						{
							while (reader.Read())
							{
								objECollection.Add(GetOnlyOneEntityFromReader(reader));
							}
						}
					}
					return objECollection;
				}
				catch (SqlException exSQL)
				{
					throw new Exception(exSQL.Message, exSQL.InnerException);
				}
		}
		/// <summary>
		/// Starts with a blank entity, so when no row matches the caller gets an empty
		/// Dm_Loailopnho rather than null.
		/// </summary>
		public Dm_Loailopnho SelectOnlyOneEntityByID(string strIDEntity)
		{
				Dm_Loailopnho objDm_Loailopnho = new Dm_Loailopnho();
				try
				{
					// Proceed to Database
					using (SqlConnection oSQLConnection = new SqlConnection(this.ConnectionString))
					{
						SqlCommand oSQLCommand = new SqlCommand("sp_Dm_Loailopnho_GetEntityByID", oSQLConnection); 
						oSQLCommand.CommandType = CommandType.StoredProcedure;
						
						oSQLCommand.Parameters.Add("@loailopnhoid", SqlDbType.NVarChar).Value = strIDEntity;
						
						oSQLConnection.Open();
						// SingleRow tells the provider that only the first row is wanted, and only
						// that row is mapped.
						using (IDataReader reader = oSQLCommand.ExecuteReader(CommandBehavior.SingleRow))
						{
							if (reader.Read())					
								objDm_Loailopnho = GetOnlyOneEntityFromReader(reader);					
						}
					}
					return objDm_Loailopnho;
				}
				catch (SqlException exSQL)
				{
					throw new Exception(exSQL.Message, exSQL.InnerException);
				}
		}
		/// <summary>
		/// Returns the number of rows whose LoaiLopNhoID equals strID, e.g. one existing row gives
		/// 1 and a missing id gives 0. Callers can treat any non-zero result as "already exists".
		/// </summary>
		public int CheckIDExitsInDB(string  strID)
		{
				try
				{
					using (SqlConnection oSQLConnection = new SqlConnection(this.ConnectionString))
					{
						string sql="Select LoaiLopNhoID from Dm_Loailopnho Where (LoaiLopNhoID=@LoaiLopNhoID)";
						SqlCommand oSQLCommand = new SqlCommand(sql, oSQLConnection); 
						oSQLCommand.CommandType = CommandType.Text;
						// A null id is sent as an empty string, so the parameter always carries a
						// value.
						oSQLCommand.Parameters.Add("@LoaiLopNhoID", SqlDbType.VarChar).Value = strID ?? "";
						DataTable dt=new DataTable("LOADDATA");
						SqlDataAdapter da=new SqlDataAdapter();
						da.SelectCommand=oSQLCommand;
						oSQLConnection.Open();
						// The connection is already open, so Fill leaves it open, and the using
						// block closes it afterwards.
						da.Fill(dt);
						if(dt==null || dt.Rows.Count==0) return 0; else return dt.Rows.Count;
					}
				}
				catch (SqlException exSQL)
				{
					throw new Exception(exSQL.Message, exSQL.InnerException);
				}
		}
		/// <summary>
		/// Fills a DataTable named LOADDATA from sp_Dm_Loailopnho_Load. Its columns are whatever
		/// the procedure returns, with no mapping to entities.
		/// </summary>
		public DataTable Load_Items_Into_List(string strFilterExp)
		{
				try
				{
					using (SqlConnection oSQLConnection = new SqlConnection(this.ConnectionString))
					{
						SqlCommand oSQLCommand = new SqlCommand("sp_Dm_Loailopnho_Load", oSQLConnection); 
						oSQLCommand.CommandType = CommandType.StoredProcedure;
						oSQLCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
						DataTable dt=new DataTable("LOADDATA");
						SqlDataAdapter da=new SqlDataAdapter();
						da.SelectCommand=oSQLCommand;
						oSQLConnection.Open();
						da.Fill(dt);
						return dt;
					}
				}
				catch (SqlException exSQL)
				{
					throw new Exception(exSQL.Message, exSQL.InnerException);
				}
		}										
	}
}
