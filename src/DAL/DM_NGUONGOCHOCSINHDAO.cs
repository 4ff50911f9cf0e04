/*
 * Reads and writes Dm_Nguongochocsinh records through ADO.NET. The write, delete, select and load
 * methods call stored procedures named sp_Dm_Nguongochocsinh_ followed by a suffix, while
 * CheckIDExitsInDB runs a parameterized SELECT as plain text. Each method opens its own
 * SqlConnection from the inherited ConnectionString inside a using block, so no connection
 * outlives a call. Both SelectAllEntity and SelectOnlyOneEntityByID map rows through
 * GetOnlyOneEntityFromReader. A SqlException is replaced by a plain Exception that carries its
 * message and inner exception. Other exception types pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using GalnoTix.Entity;

namespace GalnoTix.DAL
{
    public class Dm_NguongochocsinhDAO : Common.BaseDAO
    {
        public Dm_NguongochocsinhDAO()
		{}

		/// <summary>
		/// Passes the connection string to Common.BaseDAO, and every method reads it back through
		/// base.ConnectionString.
		/// </summary>
		public Dm_NguongochocsinhDAO(string strConnect) : base(strConnect)
    	{}
        
        public void Create(Dm_Nguongochocsinh objDm_Nguongochocsinh)
		{			
			try
			{
				using (SqlConnection objConnection = new SqlConnection(base.ConnectionString ))
				{
					// Create, Update and Create_Update each send the same four entity fields. A
					// field added to the entity must be added to all three.
					SqlCommand sqlCommand = new SqlCommand("sp_Dm_Nguongochocsinh_Ins", objConnection);
					sqlCommand.CommandType = CommandType.StoredProcedure;
                    
					
					sqlCommand.Parameters.Add("@Nguongochocsinhid", SqlDbType.VarChar).Value = objDm_Nguongochocsinh.Nguongochocsinhid;
					sqlCommand.Parameters.Add("@Tennguongochocsinh", SqlDbType.NVarChar).Value = objDm_Nguongochocsinh.Tennguongochocsinh;
					sqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nguongochocsinh.Ghichu;
					// Ischangeable is sent as Bit, and GetOnlyOneEntityFromReader reads it back
					// with Convert.ToBoolean.
					sqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nguongochocsinh.Ischangeable;
					
					// The connection opens only after the parameters are set. The using block
					// disposes it even if ExecuteNonQuery throws.
					objConnection.Open();
					sqlCommand.ExecuteNonQuery();
				}
			}
			catch(SqlException ex)
			{
				// The new Exception keeps ex.Message and ex.InnerException but not the
				// SqlException itself. Callers catching it therefore see a plain Exception rather
				// than a SqlException.
				throw new Exception(ex.Message, ex.InnerException);				
			}
		}

		//Cap nhat
		public void Update(Dm_Nguongochocsinh objDm_Nguongochocsinh)
		{
			try
			{
				using (SqlConnection objConnection = new SqlConnection(base.ConnectionString ))
				{
					SqlCommand sqlCommand = new SqlCommand("sp_Dm_Nguongochocsinh_Upd", objConnection);
					sqlCommand.CommandType = CommandType.StoredProcedure;
                    
					// These are the same four parameters with the same types as in Create. Only
					// the procedure name differs.
					sqlCommand.Parameters.Add("@Nguongochocsinhid", SqlDbType.VarChar).Value = objDm_Nguongochocsinh.Nguongochocsinhid;
					sqlCommand.Parameters.Add("@Tennguongochocsinh", SqlDbType.NVarChar).Value = objDm_Nguongochocsinh.Tennguongochocsinh;
					sqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nguongochocsinh.Ghichu;
					sqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nguongochocsinh.Ischangeable;
					
					objConnection.Open();
					sqlCommand.ExecuteNonQuery();
				}
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);				
			}
		}

		//Cap nhat trùng
		public void Create_Update(Dm_Nguongochocsinh objDm_Nguongochocsinh,string IsAddEdit)
		{
			try
			{
				using (SqlConnection objConnection = new SqlConnection(base.ConnectionString ))
				{
					SqlCommand sqlCommand = new SqlCommand("sp_Dm_Nguongochocsinh_InsUpd", objConnection);
					sqlCommand.CommandType = CommandType.StoredProcedure;
                    
					// @flag is declared as a one-character Char and carries IsAddEdit as given.
					// This method does not check the value, so the procedure alone interprets it.
					sqlCommand.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;	
					sqlCommand.Parameters.Add("@Nguongochocsinhid", SqlDbType.VarChar).Value = objDm_Nguongochocsinh.Nguongochocsinhid;
					sqlCommand.Parameters.Add("@Tennguongochocsinh", SqlDbType.NVarChar).Value = objDm_Nguongochocsinh.Tennguongochocsinh;
					sqlCommand.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Nguongochocsinh.Ghichu;
					sqlCommand.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Nguongochocsinh.Ischangeable;
					
					objConnection.Open();
					sqlCommand.ExecuteNonQuery();
				}
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);				
			}
		}


        /// <summary>
        ///Lay ra 1 bang ghi trong DB
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
		public Dm_Nguongochocsinh GetOnlyOneEntityFromReader(IDataReader reader)
		{
            Dm_Nguongochocsinh objDm_Nguongochocsinh = new Dm_Nguongochocsinh();
			try
			{
                // Columns are read by name, so the result set must contain these four names. A
                // DBNull in a text column becomes an empty string through ToString.
                objDm_Nguongochocsinh.Nguongochocsinhid	= reader["Nguongochocsinhid"].ToString();
				objDm_Nguongochocsinh.Tennguongochocsinh = reader["Tennguongochocsinh"].ToString();
				objDm_Nguongochocsinh.Ghichu = reader["Ghichu"].ToString();
				// Convert.ToBoolean throws InvalidCastException on a DBNull value. That exception
				// is not a SqlException, so it leaves this method without being wrapped.
				objDm_Nguongochocsinh.Ischangeable = Convert.ToBoolean(reader["Ischangeable"]);
				
				return objDm_Nguongochocsinh;
			}
			catch(SqlException ex)
			{
				// Only SqlException is wrapped here. A missing column name makes the reader throw
				// IndexOutOfRangeException, which passes through unchanged.
				throw new Exception(ex.Message, ex.InnerException);				
			}
		}

        /// <summary>
        /// Xoa 1 bang ghi trong DB
        /// </summary>
        /// <param name="objDm_Nguongochocsinh"></param>
		public void Delete(Dm_Nguongochocsinh objDm_Nguongochocsinh)
		{
			try
			{
				using (SqlConnection objConnection = new SqlConnection(base.ConnectionString ))
				{
					SqlCommand sqlCommand = new SqlCommand("sp_Dm_Nguongochocsinh_Del", objConnection);
					sqlCommand.CommandType = CommandType.StoredProcedure;
					// Only the id is sent, and the other fields of the passed entity are ignored.
					// This overload and Delete(string) therefore call the same procedure with the
					// same parameter.
					sqlCommand.Parameters.Add("@Nguongochocsinhid", SqlDbType.VarChar).Value = objDm_Nguongochocsinh.Nguongochocsinhid;

					objConnection.Open();
					sqlCommand.ExecuteNonQuery();
				}
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);				
			}
		}

        /// <summary>
        /// Xoa 1 bang ghi trong DB
        /// </summary>
        /// <param name="strIDEntity"></param>
		public void Delete(string strIDEntity)
		{
			try
			{
				using (SqlConnection objConnection = new SqlConnection(base.ConnectionString ))
				{
					SqlCommand sqlCommand = new SqlCommand("sp_Dm_Nguongochocsinh_Del", objConnection);
					sqlCommand.CommandType = CommandType.StoredProcedure;
					// The raw id string takes the place of the entity's id, with the same VarChar
					// parameter as the overload above.
					sqlCommand.Parameters.Add("@Nguongochocsinhid", SqlDbType.VarChar).Value = strIDEntity;					
					
					objConnection.Open();
					sqlCommand.ExecuteNonQuery();
				}
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);				
			}
		}


        /// <summary>
        /// Lay ra cac ban ghi trong DB Theo dieu kien
        /// </summary>
        /// <param name="strFilterExp"></param>
        /// <returns></returns>
        public List<Dm_Nguongochocsinh> SelectAllEntity(string strFilterExp)
        {
            // The list is created before the query, so when no row matches, the caller gets an
            // empty list rather than null.
            List<Dm_Nguongochocsinh> listEntity = new List<Dm_Nguongochocsinh>();
			try
			{
				using (SqlConnection objConnection = new SqlConnection(base.ConnectionString ))
				{
					SqlCommand sqlCommand = new SqlCommand("sp_Dm_Nguongochocsinh_Select", objConnection);
					sqlCommand.CommandType = CommandType.StoredProcedure;
                    
					// strFilterExp goes to the procedure's @filter parameter as NVarChar text. How
					// the filter is applied is decided inside the procedure.
					sqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
					objConnection.Open();
					// With CloseConnection, disposing the reader also closes the connection. The
					// outer using then disposes a connection that is already closed.
					using (IDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.CloseConnection))
					{     
						while(reader.Read())
						{
							// Each row produces a new entity, so the list keeps the order in which
							// the procedure returns rows.
							listEntity.Add(GetOnlyOneEntityFromReader(reader));
						}	    
					}
				}
                return listEntity;
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);				
			}

        }

        /// <summary>
        ///Lay ra 1 bang ghi trong DB voi ID la tham so
        /// </summary>
        /// <param name="strIDEntity"></param>
        /// <returns></returns>
		public Dm_Nguongochocsinh SelectOnlyOneEntityByID(string strIDEntity)
		{
            // This default instance is returned when no row is found. A missing id therefore
            // yields an entity with unset fields instead of null.
            Dm_Nguongochocsinh objDm_Nguongochocsinh = new Dm_Nguongochocsinh();
			try
			{
				using (SqlConnection objConnection = new SqlConnection(base.ConnectionString ))
				{
					SqlCommand sqlCommand = new SqlCommand("sp_Dm_Nguongochocsinh_GetEntityByID", objConnection);
					sqlCommand.CommandType = CommandType.StoredProcedure;
                    
					// Unlike the other methods, the id is sent as NVarChar under the lowercase
					// name @nguongochocsinhid.
					sqlCommand.Parameters.Add("@nguongochocsinhid", SqlDbType.NVarChar).Value = strIDEntity;
					objConnection.Open();
					using (IDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SingleRow))
					{     
						// Read is called once, so at most the first returned row is mapped even if
						// the procedure yields several.
						if (reader.Read())
						{
							objDm_Nguongochocsinh = GetOnlyOneEntityFromReader(reader);
						}		
					}				
				}
				return objDm_Nguongochocsinh;
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);				
			}

        }

        /// <summary>
        /// Kiem tra Khóa chinh ID dua vao la tham so
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection objConnection = new SqlConnection(base.ConnectionString))
                {
                    SqlCommand sqlCommand = new SqlCommand("Select NguonGocHocSinhID from Dm_Nguongochocsinh Where (NguonGocHocSinhID=@NguonGocHocSinhID)", objConnection);
                    sqlCommand.CommandType = CommandType.Text;
                    // A null strID is sent as an empty string, so the query still runs. It returns
                    // 0 unless some row's id equals the empty string.
                    sqlCommand.Parameters.Add("@NguonGocHocSinhID", SqlDbType.VarChar).Value = strID ?? string.Empty;
                    DataTable dtbLoad = new DataTable("LOADDATA");
                    SqlDataAdapter sqlDAdapter = new SqlDataAdapter();
                    sqlDAdapter.SelectCommand = sqlCommand;
                    objConnection.Open();
                    // Fill loads every row whose id matches, and the result below is simply how
                    // many rows it loaded.
                    sqlDAdapter.Fill(dtbLoad);
                    // The result is the match count itself. For example, one matching row gives 1
                    // and no match gives 0.
                    return dtbLoad != null && dtbLoad.Rows.Count > 0 ? dtbLoad.Rows.Count : 0;
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        /// <summary>
        ///Nhan vao mot chuoi cac ban ghi va dien vao List Box
        /// </summary>
        /// <param name="strFilterExp"></param>
        /// <returns></returns>
		public DataTable Load_Items_Into_List(string strFilterExp )
		{
			try
			{
				using (SqlConnection objConnection = new SqlConnection(base.ConnectionString ))
				{
					// Unlike SelectAllEntity, this calls the _Load procedure and returns its rows
					// as a DataTable named LOADDATA, without mapping them to entities.
					SqlCommand sqlCommand = new SqlCommand("sp_Dm_Nguongochocsinh_Load", objConnection);
					sqlCommand.CommandType = CommandType.StoredProcedure;
                    
					sqlCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
					DataTable dtbLoad = new DataTable("LOADDATA");
					SqlDataAdapter sqlDAdapter =new SqlDataAdapter();
					sqlDAdapter.SelectCommand= sqlCommand;
					objConnection.Open();
					// Fill leaves an already-open connection open. The using block closes it after
					// the table is returned.
					sqlDAdapter.Fill(dtbLoad);
					return dtbLoad;
				}
			}
			catch(SqlException ex)
			{
				throw new Exception(ex.Message, ex.InnerException);				
			}

        }

    }
}
