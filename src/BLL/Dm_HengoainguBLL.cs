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
	/// Business layer for foreign-language programmes; every call opens a fresh DAO using this
	/// instance's ConnectionString.
	/// </summary>
	public class Dm_HengoainguBLL:BaseDAO
	{
		public  Dm_HengoainguBLL()
		{

		}
		public  Dm_HengoainguBLL(string strConnect):base(strConnect)
		{

		}
		/// <summary>
		/// Kiểm tra hợp lệ đối tượng.
		/// </summary>
		/// <param name="objDm_Hengoaingu">Đối tượng cần kiểm tra.</param>
		/// <returns>True nếu hợp lệ.</returns>
		public bool CheckValidData(Dm_Hengoaingu objDm_Hengoaingu)
		{
			try
			{
				// Only the ID is required here, and the name may be blank; a null ID throws
				// instead of returning false.
				if (objDm_Hengoaingu.Hengoainguid.Trim()=="")
				{
                    // Validation shows a modal dialog itself, so calling this from non-UI code
                    // will block on user input.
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
				Dm_HengoainguDAO objDAO = new Dm_HengoainguDAO(this.ConnectionString);
				// Returns 1 if the ID exists and 0 if it does not; call it before Create so
				// duplicates are not inserted.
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
		/// <param name="objDm_Hengoaingu">Giá trị đối tượng.</param>   
		public void Create(Dm_Hengoaingu objDm_Hengoaingu)
		{
			try
			{
				Dm_HengoainguDAO objDAO = new Dm_HengoainguDAO(this.ConnectionString);
				objDAO.Create(objDm_Hengoaingu);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Hengoaingu">Giá trị đối tượng.</param>
		public void Update(Dm_Hengoaingu objDm_Hengoaingu)
		{
			try
			{
				Dm_HengoainguDAO objDAO = new Dm_HengoainguDAO(this.ConnectionString);
				objDAO.Update(objDm_Hengoaingu);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Thêm mới hoặc cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Hengoaingu">Giá trị đối tượng.</param>
		/// <param name="IsAddEdit">True: Thêm mới, False: Cập nhật</param>
		public void Create_Update(Dm_Hengoaingu objDm_Hengoaingu, string IsAddEdit)
		{
			try
			{
				Dm_HengoainguDAO objDAO = new Dm_HengoainguDAO(this.ConnectionString);
				// The string IsAddEdit flag is handed to the DAO unchanged, and the DAO chooses
				// insert or update from it.
				objDAO.Create_Update(objDm_Hengoaingu,IsAddEdit);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

	

		/// <summary>
		/// Xóa một đối tượng.
		/// </summary>
		/// <param name="objDm_Hengoaingu">Đối tượng cần xóa.</param>
		public void Delete(Dm_Hengoaingu objDm_Hengoaingu)
		{
			try
			{
				Dm_HengoainguDAO objDAO = new Dm_HengoainguDAO(this.ConnectionString);
				objDAO.Delete(objDm_Hengoaingu);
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
				Dm_HengoainguDAO objDAO = new Dm_HengoainguDAO(this.ConnectionString);
				// Deletes every ID in the list string in one DAO call; the list format is set by
				// the DAO.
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
		public List<Dm_Hengoaingu> SelectAllEntity(string strFilterExp)
		{
			try
			{
				Dm_HengoainguDAO objDAO = new Dm_HengoainguDAO(this.ConnectionString);
				// The filter text is passed through without checks.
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
		public Dm_Hengoaingu SelectOnlyOneEntityByID(string strIDEntity)
		{
			try
			{
				Dm_HengoainguDAO objDAO = new Dm_HengoainguDAO(this.ConnectionString);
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
				Dm_HengoainguDAO objDAO = new Dm_HengoainguDAO(this.ConnectionString);
				// Returns the same filtered rows as a DataTable, for list binding.
				return objDAO.Load_Items_Into_List(strFilterExp);
			}
			catch (Exception ex)
			{

				throw ex;
			}
		}
	}
}
