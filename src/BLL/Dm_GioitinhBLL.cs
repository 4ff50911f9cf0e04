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
	/// Business layer for genders; each method builds a new DAO from ConnectionString and rethrows
	/// any error.
	/// </summary>
	public class Dm_GioitinhBLL:BaseDAO
	{
		public  Dm_GioitinhBLL()
		{

		}
		public  Dm_GioitinhBLL(string strConnect):base(strConnect)
		{

		}
		/// <summary>
		/// Kiểm tra hợp lệ đối tượng.
		/// </summary>
		/// <param name="objDm_Gioitinh">Đối tượng cần kiểm tra.</param>
		/// <returns>True nếu hợp lệ.</returns>
		public bool CheckValidData(Dm_Gioitinh objDm_Gioitinh)
		{
			try
			{
				// Only the ID is checked; a null ID raises NullReferenceException, which is
				// rethrown.
				if (objDm_Gioitinh.Gioitinhid.Trim()=="")
				{
                    // Shows a blocking dialog before returning false, so this check needs a UI
                    // thread.
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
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
				Dm_GioitinhDAO objDAO = new Dm_GioitinhDAO(this.ConnectionString);
				// 1 means the ID is taken and 0 means it is free; Create itself does not check
				// this.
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
		/// <param name="objDm_Gioitinh">Giá trị đối tượng.</param>   
		public void Create(Dm_Gioitinh objDm_Gioitinh)
		{
			try
			{
				Dm_GioitinhDAO objDAO = new Dm_GioitinhDAO(this.ConnectionString);
				objDAO.Create(objDm_Gioitinh);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Gioitinh">Giá trị đối tượng.</param>
		public void Update(Dm_Gioitinh objDm_Gioitinh)
		{
			try
			{
				Dm_GioitinhDAO objDAO = new Dm_GioitinhDAO(this.ConnectionString);
				objDAO.Update(objDm_Gioitinh);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Thêm mới hoặc cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Gioitinh">Giá trị đối tượng.</param>
		/// <param name="IsAddEdit">True: Thêm mới, False: Cập nhật</param>
		public void Create_Update(Dm_Gioitinh objDm_Gioitinh, string IsAddEdit)
		{
			try
			{
				Dm_GioitinhDAO objDAO = new Dm_GioitinhDAO(this.ConnectionString);
				// IsAddEdit is a string, not a bool; the DAO reads it to pick insert or update.
				objDAO.Create_Update(objDm_Gioitinh,IsAddEdit);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

	

		/// <summary>
		/// Xóa một đối tượng.
		/// </summary>
		/// <param name="objDm_Gioitinh">Đối tượng cần xóa.</param>
		public void Delete(Dm_Gioitinh objDm_Gioitinh)
		{
			try
			{
				Dm_GioitinhDAO objDAO = new Dm_GioitinhDAO(this.ConnectionString);
				objDAO.Delete(objDm_Gioitinh);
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
				Dm_GioitinhDAO objDAO = new Dm_GioitinhDAO(this.ConnectionString);
				// The list string of IDs is passed to the DAO as is, and all of them are removed
				// in that one call.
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
		public List<Dm_Gioitinh> SelectAllEntity(string strFilterExp)
		{
			try
			{
				Dm_GioitinhDAO objDAO = new Dm_GioitinhDAO(this.ConnectionString);
				// The caller must build a filter the DAO accepts, because it is not checked here.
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
		public Dm_Gioitinh SelectOnlyOneEntityByID(string strIDEntity)
		{
			try
			{
				Dm_GioitinhDAO objDAO = new Dm_GioitinhDAO(this.ConnectionString);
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
				Dm_GioitinhDAO objDAO = new Dm_GioitinhDAO(this.ConnectionString);
				// Same filter, returned as a DataTable for list controls.
				return objDAO.Load_Items_Into_List(strFilterExp);
			}
			catch (Exception ex)
			{

				throw ex;
			}
		}
	}
}
