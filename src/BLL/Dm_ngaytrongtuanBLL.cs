using System;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;
namespace GalnoTix.BLL
{
	/// <summary>
	/// Thin business layer over Dm_NgaytrongtuanDAO; each call builds a new DAO on this instance's
	/// ConnectionString, so the connection must be set before any method is used.
	/// </summary>
	public class Dm_NgaytrongtuanBLL:BaseDAO
	{
		public  Dm_NgaytrongtuanBLL()
		{

		}
		public  Dm_NgaytrongtuanBLL(string strConnect):base(strConnect)
		{

		}
		/// <summary>
		/// Kiểm tra hợp lệ đối tượng.
		/// </summary>
		/// <param name="objDm_Ngaytrongtuan">Đối tượng cần kiểm tra.</param>
		/// <returns>True nếu hợp lệ.</returns>
		public bool CheckValidData(Dm_Ngaytrongtuan objDm_Ngaytrongtuan)
		{
			// "throw ex" resets the stack trace to this method, so traces point here rather than
			// into the DAO.
			try
			{
				// Both the ID and the name must be non-blank after trimming; a null property
				// throws NullReferenceException, which is rethrown rather than reported as
				// invalid.
				if (objDm_Ngaytrongtuan.Ngaytrongtuanid.Trim()=="")
				{
					// Unlike the other reference lists, this class shows no message on failure, so
					// the caller must tell the user why the entry was rejected.
					return false;
				}
				if (objDm_Ngaytrongtuan.Tenngaytrongtuan.Trim()=="")
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Kiểm tra khóa chính đã tồn tại trong CSDL chưa.
		/// </summary>
		/// <param name="strID">ID cần kiểm tra.</param>
		/// <returns>1: Exits  0: True</returns>
		public int CheckIDExitsInDB(string strID)
		{
			try
			{
				Dm_NgaytrongtuanDAO objDAO = new Dm_NgaytrongtuanDAO(this.ConnectionString);
				// Per the summary, 1 means the ID already exists and 0 means it is free; check
				// this before Create to avoid a duplicate key.
				return objDAO.CheckIDExitsInDB(strID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Thêm mới một đối tượng.
		/// </summary>
		/// <param name="objDm_Ngaytrongtuan">Giá trị đối tượng.</param>   
		public void Create(Dm_Ngaytrongtuan objDm_Ngaytrongtuan)
		{
			try
			{
				Dm_NgaytrongtuanDAO objDAO = new Dm_NgaytrongtuanDAO(this.ConnectionString);
				objDAO.Create(objDm_Ngaytrongtuan);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Ngaytrongtuan">Giá trị đối tượng.</param>
		public void Update(Dm_Ngaytrongtuan objDm_Ngaytrongtuan)
		{
			try
			{
				Dm_NgaytrongtuanDAO objDAO = new Dm_NgaytrongtuanDAO(this.ConnectionString);
				objDAO.Update(objDm_Ngaytrongtuan);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Thêm mới hoặc cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Ngaytrongtuan">Giá trị đối tượng.</param>
		/// <param name="IsAddEdit">True: Thêm mới, False: Cập nhật</param>
		public void Create_Update(Dm_Ngaytrongtuan objDm_Ngaytrongtuan, string IsAddEdit)
		{
			try
			{
				Dm_NgaytrongtuanDAO objDAO = new Dm_NgaytrongtuanDAO(this.ConnectionString);
				// IsAddEdit is a string passed straight to the DAO, which decides how it selects
				// between insert and update.
				objDAO.Create_Update(objDm_Ngaytrongtuan,IsAddEdit);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

	

		/// <summary>
		/// Xóa một đối tượng.
		/// </summary>
		/// <param name="objDm_Ngaytrongtuan">Đối tượng cần xóa.</param>
		public void Delete(Dm_Ngaytrongtuan objDm_Ngaytrongtuan)
		{
			try
			{
				Dm_NgaytrongtuanDAO objDAO = new Dm_NgaytrongtuanDAO(this.ConnectionString);
				objDAO.Delete(objDm_Ngaytrongtuan);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Xóa các đối tượng theo chuỗi liệt kê.
		/// </summary>
		/// <param name="strIDEntity">Chuổi liệt kê đối tượng cần xóa.</param>
		public void Delete(String strIDEntity)
		{
			try
			{
				Dm_NgaytrongtuanDAO objDAO = new Dm_NgaytrongtuanDAO(this.ConnectionString);
				// strIDEntity is a list of several IDs in the format the DAO expects; this method
				// does not parse or check it.
				objDAO.Delete(strIDEntity);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Lấy danh sách tất cả các đối tượng theo điều kiện lọc.
		/// </summary>
		/// <param name="strFilterExp">Điều kiện lọc.</param>
		/// <returns>Danh sách các đối tượng.</returns>
		public List<Dm_Ngaytrongtuan> SelectAllEntity(string strFilterExp)
		{
			try
			{
				Dm_NgaytrongtuanDAO objDAO = new Dm_NgaytrongtuanDAO(this.ConnectionString);
				// strFilterExp reaches the DAO unchanged, so the caller is responsible for the
				// form of the filter text.
				return objDAO.SelectAllEntity(strFilterExp);
			}
			catch (Exception ex)
			{

				throw ex;
			}
		}
		/// <summary>
		/// Trả về một đối tượng theo ID.
		/// </summary>
		/// <param name="strIDEntity">ID của đối tượng</param>
		/// <returns>Trả về một đối tượng.</returns>
		public Dm_Ngaytrongtuan SelectOnlyOneEntityByID(string strIDEntity)
		{
			try
			{
				Dm_NgaytrongtuanDAO objDAO = new Dm_NgaytrongtuanDAO(this.ConnectionString);
				// What comes back when no row matches depends on the DAO.
				return objDAO.SelectOnlyOneEntityByID(strIDEntity);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}		
		/// <summary>
		/// Lấy danh sách tất cả các đối tượng theo điều kiện lọc.
		/// </summary>
		/// <param name="strFilterExp">Điều kiện lọc.</param>
		/// <returns>Danh sách các đối tượng.</returns>
		public DataTable Load_Items_Into_List(string strFilterExp)
		{
			try
			{
				Dm_NgaytrongtuanDAO objDAO = new Dm_NgaytrongtuanDAO(this.ConnectionString);
				// Same filter as SelectAllEntity, but it returns a DataTable for binding to list
				// controls.
				return objDAO.Load_Items_Into_List(strFilterExp);
			}
			catch (Exception ex)
			{

				throw ex;
			}
		}
	}
}
