/*
 * Reads and writes Dm_Truong rows in SQL Server, mostly through stored procedures named
 * sp_Dm_Truong_* plus one inline query. Each public method opens its own SqlConnection from the
 * inherited ConnectionString, runs one command and lets the using block close it, so calls share
 * no state beyond that string and need no set order. The three write methods send the same 26
 * entity fields as parameters. The two entity-returning reads pass each row to
 * GetOnlyOneEntityFromReader, which maps column names back to properties. Every method catches
 * only SqlException and rethrows it as a plain Exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GalnoTix.Entity;
using Common;

namespace GalnoTix.DAL
{
    /// <summary>
    /// Every method reads ConnectionString from BaseDAO when it runs, so the string that is current
    /// at call time decides which database is used.
    /// </summary>
    public class Dm_TruongDAO : BaseDAO
    {

        public Dm_TruongDAO()
        { }

        /// <summary>
        /// Hands strConnect to the BaseDAO constructor; this class keeps no connection string of
        /// its own.
        /// </summary>
        public Dm_TruongDAO(string strConnect)
            : base(strConnect)
        { }

       #region "------------Function: Store Procedure"

		#region "------------Store Procedure: Create"
		/// <summary>
		/// Inserts one school row from the entity's 26 fields. Nothing is returned, so any key or
		/// default the procedure generates is not copied back into objDm_Truong.
		/// </summary>
		public void Create(Dm_Truong objDm_Truong)
		{		
		   try
		   {
				using (SqlConnection objConnection = new SqlConnection(this.ConnectionString))
				{
                       SqlCommand objCommand = new SqlCommand("sp_Dm_Truong_Ins", objConnection);
                       objCommand.CommandType = CommandType.StoredProcedure;
                       // Parameters are declared without a Size, so ADO.NET infers the length from
                       // each value. A C# null Value is not sent as SQL NULL: the procedure then
                       // uses its own default or fails for lack of the argument. DBNull.Value is
                       // what sends NULL.
                       objCommand.Parameters.Add("@Truongid", SqlDbType.NVarChar).Value = objDm_Truong.Truongid;
                       // VarChar parameters travel as non-Unicode text, so characters outside the
                       // server code page may not survive. Only the NVarChar fields, such as
                       // Truongid, Tentruong, Diachi, Hieutruong and Fk_Donviid, keep full
                       // Unicode.
                       objCommand.Parameters.Add("@Fk_Nhomcaphocid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Nhomcaphocid;
                       objCommand.Parameters.Add("@Fk_Hethonggiaoducid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Hethonggiaoducid;
                       objCommand.Parameters.Add("@Truongchuyenbietid", SqlDbType.VarChar).Value = objDm_Truong.Truongchuyenbietid;
                       objCommand.Parameters.Add("@Fk_Loaihinhtruongid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Loaihinhtruongid;
                       objCommand.Parameters.Add("@Fk_Donviid", SqlDbType.NVarChar).Value = objDm_Truong.Fk_Donviid;
                       objCommand.Parameters.Add("@Tentruong", SqlDbType.NVarChar).Value = objDm_Truong.Tentruong;
                       objCommand.Parameters.Add("@Diachi", SqlDbType.NVarChar).Value = objDm_Truong.Diachi;
                       objCommand.Parameters.Add("@Dienthoai", SqlDbType.VarChar).Value = objDm_Truong.Dienthoai;
                       objCommand.Parameters.Add("@Fax", SqlDbType.VarChar).Value = objDm_Truong.Fax;
                       objCommand.Parameters.Add("@Email", SqlDbType.VarChar).Value = objDm_Truong.Email;
                       objCommand.Parameters.Add("@Fk_Loailopnhoid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Loailopnhoid;
                       objCommand.Parameters.Add("@Fk_Hangtruongid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Hangtruongid;
                       // Bit takes the entity's boolean; the same mapping is used for Thanhthi,
                       // Clcao, Dbkk and Biengioi below.
                       objCommand.Parameters.Add("@Trangthai", SqlDbType.Bit).Value = objDm_Truong.Trangthai;
                       objCommand.Parameters.Add("@Website", SqlDbType.VarChar).Value = objDm_Truong.Website;
                       objCommand.Parameters.Add("@Hieutruong", SqlDbType.NVarChar).Value = objDm_Truong.Hieutruong;
                       objCommand.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Tinhid;
                       objCommand.Parameters.Add("@Fk_Quanhuyenid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Quanhuyenid;
                       objCommand.Parameters.Add("@Fk_Phuongxaid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Phuongxaid;
                       // SqlDbType.Float is SQL float, an 8-byte double. The reader narrows these
                       // values back to a 4-byte float, so precision stored by other writers is
                       // lost on a round trip through this class.
                       objCommand.Parameters.Add("@Toadox", SqlDbType.Float).Value = objDm_Truong.Toadox;
                       objCommand.Parameters.Add("@Toadoy", SqlDbType.Float).Value = objDm_Truong.Toadoy;
                       objCommand.Parameters.Add("@Namthanhlap", SqlDbType.Float).Value = objDm_Truong.Namthanhlap;
                       objCommand.Parameters.Add("@Thanhthi", SqlDbType.Bit).Value = objDm_Truong.Thanhthi;
                       objCommand.Parameters.Add("@Clcao", SqlDbType.Bit).Value = objDm_Truong.Clcao;
                       objCommand.Parameters.Add("@Dbkk", SqlDbType.Bit).Value = objDm_Truong.Dbkk;
                       objCommand.Parameters.Add("@Biengioi", SqlDbType.Bit).Value = objDm_Truong.Biengioi;

                       // The connection opens only after every parameter is built. If the
                       // procedure fails, the using block still closes the connection.
                       objConnection.Open();
					   objCommand.ExecuteNonQuery();	
				 }
		    }
            catch (SqlException ex)
            {
                // Only the message and the SqlException's own InnerException survive. Callers get
                // System.Exception and cannot catch SqlException or read its error Number;
                // exceptions of other types are not caught and pass through unchanged.
                throw new Exception(ex.Message, ex.InnerException);
            }
   
		}
		#endregion

		#region "------------Store Procedure: Update"
        /// <summary>
        /// Sends the same 26 parameters in the same order as Create. A field added to Dm_Truong has
        /// to be added to Create, Update, Create_Update and GetOnlyOneEntityFromReader together, or
        /// one path silently drops it.
        /// </summary>
        public void Update(Dm_Truong objDm_Truong)
        {
            try
            {
                using (SqlConnection objConnection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand objCommand = new SqlCommand("sp_Dm_Truong_Upd", objConnection);
                    objCommand.CommandType = CommandType.StoredProcedure;
                    objCommand.Parameters.Add("@Truongid", SqlDbType.NVarChar).Value = objDm_Truong.Truongid;
                    objCommand.Parameters.Add("@Fk_Nhomcaphocid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Nhomcaphocid;
                    objCommand.Parameters.Add("@Fk_Hethonggiaoducid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Hethonggiaoducid;
                    objCommand.Parameters.Add("@Truongchuyenbietid", SqlDbType.VarChar).Value = objDm_Truong.Truongchuyenbietid;
                    objCommand.Parameters.Add("@Fk_Loaihinhtruongid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Loaihinhtruongid;
                    objCommand.Parameters.Add("@Fk_Donviid", SqlDbType.NVarChar).Value = objDm_Truong.Fk_Donviid;
                    objCommand.Parameters.Add("@Tentruong", SqlDbType.NVarChar).Value = objDm_Truong.Tentruong;
                    objCommand.Parameters.Add("@Diachi", SqlDbType.NVarChar).Value = objDm_Truong.Diachi;
                    objCommand.Parameters.Add("@Dienthoai", SqlDbType.VarChar).Value = objDm_Truong.Dienthoai;
                    objCommand.Parameters.Add("@Fax", SqlDbType.VarChar).Value = objDm_Truong.Fax;
                    objCommand.Parameters.Add("@Email", SqlDbType.VarChar).Value = objDm_Truong.Email;
                    objCommand.Parameters.Add("@Fk_Loailopnhoid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Loailopnhoid;
                    objCommand.Parameters.Add("@Fk_Hangtruongid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Hangtruongid;
                    objCommand.Parameters.Add("@Trangthai", SqlDbType.Bit).Value = objDm_Truong.Trangthai;
                    objCommand.Parameters.Add("@Website", SqlDbType.VarChar).Value = objDm_Truong.Website;
                    objCommand.Parameters.Add("@Hieutruong", SqlDbType.NVarChar).Value = objDm_Truong.Hieutruong;
                    objCommand.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Tinhid;
                    objCommand.Parameters.Add("@Fk_Quanhuyenid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Quanhuyenid;
                    objCommand.Parameters.Add("@Fk_Phuongxaid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Phuongxaid;
                    objCommand.Parameters.Add("@Toadox", SqlDbType.Float).Value = objDm_Truong.Toadox;
                    objCommand.Parameters.Add("@Toadoy", SqlDbType.Float).Value = objDm_Truong.Toadoy;
                    objCommand.Parameters.Add("@Namthanhlap", SqlDbType.Float).Value = objDm_Truong.Namthanhlap;
                    objCommand.Parameters.Add("@Thanhthi", SqlDbType.Bit).Value = objDm_Truong.Thanhthi;
                    objCommand.Parameters.Add("@Clcao", SqlDbType.Bit).Value = objDm_Truong.Clcao;
                    objCommand.Parameters.Add("@Dbkk", SqlDbType.Bit).Value = objDm_Truong.Dbkk;
                    objCommand.Parameters.Add("@Biengioi", SqlDbType.Bit).Value = objDm_Truong.Biengioi;

                    objConnection.Open();
                    objCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
		#endregion

		#region "------------Store Procedure: InsertOrUpdate"
		/// <summary>
		/// Lets sp_Dm_Truong_InsUpd choose between insert and update from IsAddEdit; which flag
		/// values mean what is decided inside the procedure.
		/// </summary>
		public void Create_Update(Dm_Truong objDm_Truong,string IsAddEdit)
		{		
		   try
		   {
				using (SqlConnection objConnection = new SqlConnection(this.ConnectionString))
				{
                    SqlCommand objCommand = new SqlCommand("sp_Dm_Truong_InsUpd", objConnection);
                    objCommand.CommandType = CommandType.StoredProcedure;
                    // @flag is declared as Char with size 1, unlike the other parameters, which
                    // have no size. It comes before the entity fields.
                    objCommand.Parameters.Add("@flag", SqlDbType.Char,1).Value = IsAddEdit;
                    objCommand.Parameters.Add("@Truongid", SqlDbType.NVarChar).Value = objDm_Truong.Truongid;
                    objCommand.Parameters.Add("@Fk_Nhomcaphocid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Nhomcaphocid;
                    objCommand.Parameters.Add("@Fk_Hethonggiaoducid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Hethonggiaoducid;
                    objCommand.Parameters.Add("@Truongchuyenbietid", SqlDbType.VarChar).Value = objDm_Truong.Truongchuyenbietid;
                    objCommand.Parameters.Add("@Fk_Loaihinhtruongid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Loaihinhtruongid;
                    objCommand.Parameters.Add("@Fk_Donviid", SqlDbType.NVarChar).Value = objDm_Truong.Fk_Donviid;
                    objCommand.Parameters.Add("@Tentruong", SqlDbType.NVarChar).Value = objDm_Truong.Tentruong;
                    objCommand.Parameters.Add("@Diachi", SqlDbType.NVarChar).Value = objDm_Truong.Diachi;
                    objCommand.Parameters.Add("@Dienthoai", SqlDbType.VarChar).Value = objDm_Truong.Dienthoai;
                    objCommand.Parameters.Add("@Fax", SqlDbType.VarChar).Value = objDm_Truong.Fax;
                    objCommand.Parameters.Add("@Email", SqlDbType.VarChar).Value = objDm_Truong.Email;
                    objCommand.Parameters.Add("@Fk_Loailopnhoid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Loailopnhoid;
                    objCommand.Parameters.Add("@Fk_Hangtruongid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Hangtruongid;
                    objCommand.Parameters.Add("@Trangthai", SqlDbType.Bit).Value = objDm_Truong.Trangthai;
                    objCommand.Parameters.Add("@Website", SqlDbType.VarChar).Value = objDm_Truong.Website;
                    objCommand.Parameters.Add("@Hieutruong", SqlDbType.NVarChar).Value = objDm_Truong.Hieutruong;
                    objCommand.Parameters.Add("@Fk_Tinhid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Tinhid;
                    objCommand.Parameters.Add("@Fk_Quanhuyenid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Quanhuyenid;
                    objCommand.Parameters.Add("@Fk_Phuongxaid", SqlDbType.VarChar).Value = objDm_Truong.Fk_Phuongxaid;
                    objCommand.Parameters.Add("@Toadox", SqlDbType.Float).Value = objDm_Truong.Toadox;
                    objCommand.Parameters.Add("@Toadoy", SqlDbType.Float).Value = objDm_Truong.Toadoy;
                    objCommand.Parameters.Add("@Namthanhlap", SqlDbType.Float).Value = objDm_Truong.Namthanhlap;
                    objCommand.Parameters.Add("@Thanhthi", SqlDbType.Bit).Value = objDm_Truong.Thanhthi;
                    objCommand.Parameters.Add("@Clcao", SqlDbType.Bit).Value = objDm_Truong.Clcao;
                    objCommand.Parameters.Add("@Dbkk", SqlDbType.Bit).Value = objDm_Truong.Dbkk;
                    objCommand.Parameters.Add("@Biengioi", SqlDbType.Bit).Value = objDm_Truong.Biengioi;

                    objConnection.Open();
					objCommand.ExecuteNonQuery();	
				
				}
			}
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
			
		}
		#endregion

		#region "------------Store Procedure: Fill Resultset"
        /// <summary>
        /// Maps the reader's current row into a new Dm_Truong. The caller must already have called
        /// Read() and got true; the reader is neither advanced nor closed here.
        /// </summary>
        public Dm_Truong GetOnlyOneEntityFromReader(IDataReader reader)
		{
            Dm_Truong objDm_Truong = new Dm_Truong();
			try
			{			
				   // ToString() on a DBNull column yields an empty string, so NULL text columns
				   // come back as "" rather than null.
				   objDm_Truong.Truongid= reader["Truongid"].ToString();
                   objDm_Truong.Fk_Nhomcaphocid = reader["Fk_Nhomcaphocid"].ToString();
                   objDm_Truong.Fk_Hethonggiaoducid = reader["Fk_Hethonggiaoducid"].ToString();
                   objDm_Truong.Truongchuyenbietid = reader["Truongchuyenbietid"].ToString();
                   objDm_Truong.Fk_Loaihinhtruongid = reader["Fk_Loaihinhtruongid"].ToString();
                   objDm_Truong.Fk_Donviid = reader["Fk_Donviid"].ToString();
                   objDm_Truong.Tentruong = reader["Tentruong"].ToString();
                   objDm_Truong.Diachi = reader["Diachi"].ToString();
                   objDm_Truong.Dienthoai = reader["Dienthoai"].ToString();
                   objDm_Truong.Fax = reader["Fax"].ToString();
                   objDm_Truong.Email = reader["Email"].ToString();
                   objDm_Truong.Fk_Loailopnhoid = reader["Fk_Loailopnhoid"].ToString();
                   objDm_Truong.Fk_Hangtruongid = reader["Fk_Hangtruongid"].ToString();
                   objDm_Truong.Trangthai = Convert.ToBoolean(reader["Trangthai"]);
                   objDm_Truong.Website = reader["Website"].ToString();
                   objDm_Truong.Hieutruong = reader["Hieutruong"].ToString();
                   objDm_Truong.Fk_Tinhid = reader["Fk_Tinhid"].ToString();
                   objDm_Truong.Fk_Quanhuyenid = reader["Fk_Quanhuyenid"].ToString();
                   objDm_Truong.Fk_Phuongxaid = reader["Fk_Phuongxaid"].ToString();
                   // Converts through double and then narrows to float, which keeps about seven
                   // significant digits. For example, a stored 105.123456789 comes back as roughly
                   // 105.12346.
                   objDm_Truong.Toadox = (float)Convert.ToDouble(reader["Toadox"]);
                   objDm_Truong.Toadoy = (float)Convert.ToDouble(reader["Toadoy"]);
                   objDm_Truong.Namthanhlap = (float)Convert.ToDouble(reader["Namthanhlap"]);
                   objDm_Truong.Thanhthi = Convert.ToBoolean(reader["Thanhthi"]);
                   objDm_Truong.Clcao = Convert.ToBoolean(reader["Clcao"]);
                   objDm_Truong.Dbkk = Convert.ToBoolean(reader["Dbkk"]);
                   objDm_Truong.Biengioi = Convert.ToBoolean(reader["Biengioi"]);
					
				   return objDm_Truong;				
			 }
             catch (SqlException ex)
             {
                 // Mapping failures here are InvalidCastException, or IndexOutOfRangeException for
                 // a missing column name, not SqlException. They escape this catch unwrapped.
                 throw new Exception(ex.Message, ex.InnerException);
             }
		}
		#endregion		

		#region "------------Store Procedure: Delete"
        /// <summary>
        /// Only Truongid is read from the entity; every other field is ignored. A null argument
        /// throws NullReferenceException before any connection opens.
        /// </summary>
        public void Delete(Dm_Truong objDm_Truong)
        {
            try
            {
                using (SqlConnection objConnection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand objCommand = new SqlCommand("sp_Dm_Truong_Del", objConnection);
                    objCommand.CommandType = CommandType.StoredProcedure;
                    objCommand.Parameters.Add("@Truongid", SqlDbType.NVarChar).Value = objDm_Truong.Truongid;

                    objConnection.Open();
                    objCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
		
		#endregion

		#region "------------Store Procedure: Delete"
		/// <summary>
		/// Runs the same sp_Dm_Truong_Del call as the entity overload, but takes the key string
		/// directly.
		/// </summary>
		public void Delete(string strIDEntity)
		{		
		   try
		   {
				using (SqlConnection objConnection = new SqlConnection(this.ConnectionString))
				{
                       SqlCommand objCommand = new SqlCommand("sp_Dm_Truong_Del", objConnection);
                       objCommand.CommandType = CommandType.StoredProcedure;
                       objCommand.Parameters.Add("@Truongid", SqlDbType.NVarChar).Value = strIDEntity;

                       objConnection.Open();
					   objCommand.ExecuteNonQuery();	
				}
			}
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
			
		}
		
		#endregion

		#region "------------Store Procedure: SelectAllEntity"
        /// <summary>
        /// Returns one entity per row of sp_Dm_Truong_Select. The list is empty, not null, when no
        /// row matches.
        /// </summary>
        public List<Dm_Truong> SelectAllEntity(string strFilterExp)
        {
            List<Dm_Truong> items = new List<Dm_Truong>();
            try
            {
                using (SqlConnection objConnection = new SqlConnection(this.ConnectionString))
                {
                    SqlCommand objCommand = new SqlCommand("sp_Dm_Truong_Select", objConnection);
                    objCommand.CommandType = CommandType.StoredProcedure;
                    // The filter text is passed through to the procedure, which alone decides how
                    // it is applied. A null filter leaves the parameter unsent, in the same way as
                    // the null values in Create.
                    objCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

                    objConnection.Open();
                    // CloseConnection closes the connection as soon as the reader is disposed. The
                    // outer using then disposes an already closed connection, which does no harm.
                    using (IDataReader reader = objCommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                            items.Add(this.GetOnlyOneEntityFromReader(reader));
                    }
                }
                // The list is returned only after the reader and connection are disposed, so every
                // row is fully read by this point.
                return items;
            }
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
		

		#endregion

		#region "------------Store Procedure: SelectOnlyOneEntityByID"

        /// <summary>
        /// Looks up one school by key. When no row matches, the result is a freshly constructed
        /// Dm_Truong rather than null, so callers must tell "not found" apart by the entity's
        /// contents.
        /// </summary>
        public Dm_Truong SelectOnlyOneEntityByID(string strIDEntity)
		{
			// This default is what gets returned if reader.Read() finds no row.
			Dm_Truong item = new Dm_Truong();
			try
			{
				using (SqlConnection objConnection = new SqlConnection(this.ConnectionString))
				{
					SqlCommand objCommand = new SqlCommand("sp_Dm_Truong_GetEntityByID", objConnection);
					objCommand.CommandType =CommandType.StoredProcedure;
					// Unlike the other methods, the key goes as VarChar and with a lower-case
					// name. Non-Unicode characters in Truongid may not match here even though
					// Create sends the key as NVarChar.
					objCommand.Parameters.Add("@truongid", SqlDbType.VarChar).Value = strIDEntity;

					objConnection.Open();
					// SingleRow asks the provider for at most one row; any extra rows are not
					// read.
					using (IDataReader reader = objCommand.ExecuteReader(CommandBehavior.SingleRow))
					{
						if (reader.Read()) item = GetOnlyOneEntityFromReader(reader);
					}
				}
				return item;
			}
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
		}
		

		#endregion

		#region "------------Store Procedure: CheckIDExitsInDB"
		/// <summary>
		/// Returns how many Dm_Truong rows carry the given key: 0 when none match. With a unique
		/// key this acts as a yes or no check.
		/// </summary>
		public int CheckIDExitsInDB(string strID)
		{
			int intResult=0;
			// Inline SQL rather than a procedure, but the key is still bound through @TruongID, so
			// its text never becomes part of the statement.
			string strSQL = "Select TruongID from Dm_Truong Where (TruongID=@TruongID)";

			try
			{
				using (SqlConnection objConnection = new SqlConnection(this.ConnectionString))
				{
					//Khoi tao cau lenh
					SqlCommand objCommand = new SqlCommand(strSQL, objConnection);
					objCommand.CommandType =CommandType.Text;
					// A null key is replaced by an empty string, so the query looks for TruongID =
					// '' instead of sending no value.
					objCommand.Parameters.Add("@TruongID", SqlDbType.NVarChar).Value = strID ?? string.Empty;
					
					DataTable objDataTable = new DataTable("LOADDATA");
					SqlDataAdapter objData = new SqlDataAdapter();

                    objData.SelectCommand = objCommand;

					objConnection.Open();
					// Fill leaves the connection open here because it was opened explicitly; the
					// using block closes it.
					objData.Fill(objDataTable);                    
					// Example: if two rows match, Rows.Count is 2 and 2 is returned. If none
					// match, Count is 0, the guard fails and the initial 0 is returned, so the
					// result is the same either way.
					if(objDataTable!=null && objDataTable.Rows.Count>0)
					   intResult=objDataTable.Rows.Count;
					return intResult;
				}
			}
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
		}
		#endregion

		#region "------------Store Procedure:  Load_Items_Into_List"
		/// <summary>
		/// Returns sp_Dm_Truong_Load's result as a raw DataTable whose columns are whatever the
		/// procedure selects. No Dm_Truong mapping happens, so NULLs stay as DBNull.
		/// </summary>
		public DataTable Load_Items_Into_List(string strFilterExp)
		{
			try
			{
				using (SqlConnection objConnection = new SqlConnection(this.ConnectionString))
				{					
					SqlCommand objCommand = new SqlCommand("sp_Dm_Truong_Load", objConnection);
					objCommand.CommandType = CommandType.StoredProcedure;
					objCommand.Parameters.Add("@filter", SqlDbType.NVarChar).Value = strFilterExp;

					// The table is named "LOADDATA", the same name CheckIDExitsInDB uses; the name
					// only labels the DataTable.
					DataTable objDataTable = new DataTable("LOADDATA");
					SqlDataAdapter objData = new SqlDataAdapter();
					objData.SelectCommand = objCommand;
					objConnection.Open();

					// The table is fully filled before the connection closes, so callers can use
					// it without any open connection. An empty result gives a table with columns
					// but no rows.
					objData.Fill(objDataTable);
					return objDataTable;

				}
			}
            catch (SqlException ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
		}
		#endregion

        #endregion
     
    }
}
