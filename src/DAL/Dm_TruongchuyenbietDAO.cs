using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
namespace GalnoTix.DAL
{
	/// <summary>
	/// Every method opens its own connection from ConnectionString and disposes it, so calls share
	/// no transaction. SqlException is rethrown as a plain Exception with the SqlException's inner
	/// exception, so callers lose the SQL error number and its original stack.
	/// </summary>
	public class Dm_TruongchuyenbietDAO:BaseDAO
	{
		public Dm_TruongchuyenbietDAO()
               {
               }
		
		/// <summary>
		/// Passes the connection string to BaseDAO, which supplies ConnectionString to every
		/// method.
		/// </summary>
		public Dm_TruongchuyenbietDAO(string strConnect): base(strConnect)
		{
		}
		/// <summary>
		/// hàm thực hiện việc thêm mới một record vào Cơ sở dữ liệu
		/// </summary>
		/// <param name="objDm_Truongchuyenbiet">đối tượng muốn thêm mới</param>
		public void Create(Dm_Truongchuyenbiet objDm_Truongchuyenbiet)
		{
			try
			{
               using (SqlConnection cn = new SqlConnection(ConnectionString))
			   {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Truongchuyenbiet_Ins", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                   
                    // A null id or name is given as a CLR null, not DBNull. SqlClient then leaves
                    // the parameter without a value, and the procedure fails unless it declares a
                    // default.
                    cmd.Parameters.Add("@Truongchuyenbietid", SqlDbType.VarChar).Value= objDm_Truongchuyenbiet.Truongchuyenbietid;
                    cmd.Parameters.Add("@Tentruongchuyenbiet", SqlDbType.NVarChar).Value= objDm_Truongchuyenbiet.Tentruongchuyenbiet;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value= objDm_Truongchuyenbiet.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value= objDm_Truongchuyenbiet.Ischangeable;
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
			}
			catch(SqlException exp)
			{
                // Keeps only the message and the inner exception, so catch blocks upstream must
                // catch Exception, not SqlException.
                throw new Exception(exp.Message, exp.InnerException);	
			}
		}

		/// <summary>
		/// hàm thực hiện việc cập nhật một record vào Cơ sở dữ liệu
		/// </summary>
		/// <param name="objDm_Truongchuyenbiet">đối tượng muốn cập nhật</param>
		public void Update(Dm_Truongchuyenbiet objDm_Truongchuyenbiet)
		{
			try
			{
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    // Sends the same four parameters as Create, in the same order. The procedure
                    // decides which row to change from @Truongchuyenbietid.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Truongchuyenbiet_Upd", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                   
                    cmd.Parameters.Add("@Truongchuyenbietid", SqlDbType.VarChar).Value= objDm_Truongchuyenbiet.Truongchuyenbietid;
                    cmd.Parameters.Add("@Tentruongchuyenbiet", SqlDbType.NVarChar).Value= objDm_Truongchuyenbiet.Tentruongchuyenbiet;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value= objDm_Truongchuyenbiet.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value= objDm_Truongchuyenbiet.Ischangeable;
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
			}
			catch(SqlException exp)
			{
                throw new Exception(exp.Message, exp.InnerException);
			}
		}

        /// <summary>
        /// hàm thực hiện việc thêm mới/hay cập nhật một record vào Cơ sở dữ liệu
        /// </summary>
        /// <param name="objDm_Truongchuyenbiet">đối tượng muốn ghi vào</param>
        /// <param name="IsAddEdit">Chuỗi xác định xem là dùng lệnh INs hay lệnh UPd (0 là Insert và 1 là Update)</param>
        public void Create_Update(Dm_Truongchuyenbiet objDm_Truongchuyenbiet, string IsAddEdit)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Truongchuyenbiet_InsUpd", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Size 1 means only the first character of IsAddEdit is sent. By the parameter
                    // doc, "0" inserts and "1" updates. Other values depend on the procedure.
                    cmd.Parameters.Add("@flag", SqlDbType.Char, 1).Value = IsAddEdit;
                    cmd.Parameters.Add("@Truongchuyenbietid", SqlDbType.VarChar).Value = objDm_Truongchuyenbiet.Truongchuyenbietid;
                    cmd.Parameters.Add("@Tentruongchuyenbiet", SqlDbType.NVarChar).Value = objDm_Truongchuyenbiet.Tentruongchuyenbiet;
                    cmd.Parameters.Add("@Ghichu", SqlDbType.NVarChar).Value = objDm_Truongchuyenbiet.Ghichu;
                    cmd.Parameters.Add("@Ischangeable", SqlDbType.Bit).Value = objDm_Truongchuyenbiet.Ischangeable;
                    
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }

		/// <summary>
		/// hàm thực hiện việc load dữ liệu từ IDataReader vào một entity
		/// </summary>
		/// <param name="reader">đối tượng muốn nạp dữ liệu</param>
		public Dm_Truongchuyenbiet GetOnlyOneEntityFromReader(IDataReader reader)
		{
			Dm_Truongchuyenbiet entityDm_Truongchuyenbiet = new Dm_Truongchuyenbiet();
			try
			{
				// ToString turns a DBNull column into an empty string, so a null name or note
				// comes back as "" and is never null.
				entityDm_Truongchuyenbiet.Truongchuyenbietid=reader["Truongchuyenbietid"].ToString();
				entityDm_Truongchuyenbiet.Tentruongchuyenbiet=reader["Tentruongchuyenbiet"].ToString();
				entityDm_Truongchuyenbiet.Ghichu=reader["Ghichu"].ToString();
				// Convert.ToBoolean throws InvalidCastException on DBNull, and that is not caught
				// here, so a null Ischangeable fails the read.
				entityDm_Truongchuyenbiet.Ischangeable=Convert.ToBoolean(reader["Ischangeable"]);
				return entityDm_Truongchuyenbiet;
			}
			catch(SqlException exp)
			{
				throw new Exception(exp.Message, exp.InnerException);
			}
		}



		/// <summary>
		/// hàm thực hiện việc xóa một record vào Cơ sở dữ liệu
		/// </summary>
		/// <param name="objDm_Truongchuyenbiet">đối tượng muốn xóa</param>
		public void Delete(Dm_Truongchuyenbiet objDm_Truongchuyenbiet)
		{
			try
			{
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Truongchuyenbiet_Del", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Only the id is sent, and the other fields of the object are ignored. This
                    // has the same effect as Delete(string).
                    cmd.Parameters.Add("@Truongchuyenbietid", SqlDbType.VarChar).Value= objDm_Truongchuyenbiet.Truongchuyenbietid;
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
			}
			catch(SqlException exp)
			{
               throw new Exception(exp.Message, exp.InnerException);
			}
		}

		/// <summary>
		// hàm thực hiện việc xóa một record vào Cơ sở dữ liệu
		/// </summary>
		/// <param name="strIDEntity">khóa chính của đối tượng muốn xóa</param>
		public void Delete(string strIDEntity)
		{
			try
			{
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Truongchuyenbiet_Del", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@Truongchuyenbietid", SqlDbType.VarChar).Value= strIDEntity;
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
			}
			catch(SqlException exp)
			{
			    throw new Exception(exp.Message, exp.InnerException);
			}
		}
		/// <summary>
		/// hàm thực hiện việc select nhiều record
		/// </summary>
		/// <param name="strFilterExp">điều kiện lọc dữ liệu muốn lấy</param>
		public List<Dm_Truongchuyenbiet> SelectAllEntity (string strFilterExp)
		{
			List<Dm_Truongchuyenbiet> dsDm_Truongchuyenbiet=new List<Dm_Truongchuyenbiet>();				
			try
			{
				using (SqlConnection cn=new SqlConnection(ConnectionString)) 
				{
                    SqlCommand cmd = new SqlCommand("sp_Dm_Truongchuyenbiet_Select", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The filter is passed as-is, and how an empty string or null is handled
                    // depends on the procedure.
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    cn.Open();
                    // CloseConnection closes the connection when the reader is disposed. The outer
                    // using would close it anyway.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            dsDm_Truongchuyenbiet.Add(GetOnlyOneEntityFromReader(reader));
                    }
				}
				return dsDm_Truongchuyenbiet;
			}
			catch(SqlException exp)
			{
				throw new Exception(exp.Message, exp.InnerException);
			}
		}
		
		/// <summary>
		/// select an object from Data Base by key
		/// </summary>
		/// <param name="strIDEntity">khóa chính của đối tượng muốn lấy</param>
		public Dm_Truongchuyenbiet SelectOnlyOneEntityByID(string strIDEntity)
		{
			// If no row matches, this blank entity with null strings and false is returned instead
			// of null. Callers should check the id, not test for null.
			Dm_Truongchuyenbiet entityDm_Truongchuyenbiet=new Dm_Truongchuyenbiet();				
			try
			{
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("sp_Dm_Truongchuyenbiet_GetEntityByID", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Declared NVarChar here, but VarChar in the other methods, so the same id may
                    // be compared as a Unicode string.
                    cmd.Parameters.Add("@truongchuyenbietid", SqlDbType.NVarChar).Value = strIDEntity;
                    cn.Open();
                    // SingleRow asks for only the first row. Any further matches are ignored.
                    using (IDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (reader.Read())
                            entityDm_Truongchuyenbiet = GetOnlyOneEntityFromReader(reader);
                    }
                    return entityDm_Truongchuyenbiet;
                }
			}
			catch(SqlException exp)
			{
				throw new Exception(exp.Message, exp.InnerException);
			}
		}
        /// <summary>
        /// kiểm tra Khóa Chính có tồn tại trong CSDL hay không?
        /// </summary>
        /// <param name="strID">khóa chính để kiểm tra</param>
        /// <returns>kết quả kiểm tra</returns>
        /// strID trả về số dòng 
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    SqlCommand cmd = new SqlCommand("Select TruongChuyenBietID from Dm_Truongchuyenbiet Where (TruongChuyenBietID=@Truongchuyenbietid)", cn);
                    cmd.CommandType = CommandType.Text;
                    // A null id is sent as "", so the query runs and normally counts 0 instead of
                    // failing.
                    cmd.Parameters.Add("@Truongchuyenbietid", SqlDbType.VarChar).Value = strID ?? "";
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter oSqlDataAdapter = new SqlDataAdapter();
                    oSqlDataAdapter.SelectCommand = cmd;
                    cn.Open();
                    oSqlDataAdapter.Fill(dt);
                    // Returns the number of rows with this id: 0 when none, and possibly more than
                    // 1 if the table allows duplicates. The null test never fires, since dt was
                    // just created.
                    return (dt == null || dt.Rows.Count == 0) ? 0 : dt.Rows.Count;
                }
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }
        /// <summary>
        /// Load Items vào 1 list
        /// </summary>
        /// <param name="strFilterExp">Điều kiện lọc</param>
        public DataTable Load_Items_Into_List(string strFilterExp)        
        {            
            try
            {
                using (SqlConnection cn = new SqlConnection(ConnectionString))
                {
                    // Returns a DataTable named LOADDATA, for binding to controls, instead of a
                    // list of entities. Columns come from the procedure.
                    SqlCommand cmd = new SqlCommand("sp_Dm_Truongchuyenbiet_Load", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;
                    DataTable dt = new DataTable("LOADDATA");
                    SqlDataAdapter oSqlDataAdapter = new SqlDataAdapter();
                    oSqlDataAdapter.SelectCommand = cmd;
                    cn.Open();
                    // Fill opens and closes the connection itself if needed. Here it is already
                    // open and is closed by the using block.
                    oSqlDataAdapter.Fill(dt);
                    return dt;
                }
            }
            catch (SqlException exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
        }	
        
	}
}
