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
	/// Business layer for gifted-pupil contest levels; each call constructs its own DAO from
	/// ConnectionString, which must already be set.
	/// </summary>
	public class Dm_CapthihocsinhgioiBLL:BaseDAO
	{
		public  Dm_CapthihocsinhgioiBLL()
		{

		}
		public  Dm_CapthihocsinhgioiBLL(string strConnect):base(strConnect)
		{

		}
		/// <summary>
		/// Kiểm tra hợp lệ đối tượng.
		/// </summary>
		/// <param name="objDm_Capthihocsinhgioi">Đối tượng cần kiểm tra.</param>
		/// <returns>True nếu hợp lệ.</returns>
		public bool CheckValidData(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi)
		{
			try
			{
				// The ID must be non-blank after trimming, and no other field is checked; a null
				// ID throws instead of returning false.
				if (objDm_Capthihocsinhgioi.Capthihocsinhgioiid.Trim()=="")
				{
                    // Shows a blocking dialog, so this should only run on the UI thread.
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
				Dm_CapthihocsinhgioiDAO objDAO = new Dm_CapthihocsinhgioiDAO(this.ConnectionString);
				// Returns 1 when the ID is present and 0 when it is free; run this before Create
				// to avoid a duplicate-key failure.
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
		/// <param name="objDm_Capthihocsinhgioi">Giá trị đối tượng.</param>   
		public void Create(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi)
		{
			try
			{
				Dm_CapthihocsinhgioiDAO objDAO = new Dm_CapthihocsinhgioiDAO(this.ConnectionString);
				objDAO.Create(objDm_Capthihocsinhgioi);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Capthihocsinhgioi">Giá trị đối tượng.</param>
		public void Update(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi)
		{
			try
			{
				Dm_CapthihocsinhgioiDAO objDAO = new Dm_CapthihocsinhgioiDAO(this.ConnectionString);
				objDAO.Update(objDm_Capthihocsinhgioi);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Thêm mới hoặc cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Capthihocsinhgioi">Giá trị đối tượng.</param>
		/// <param name="IsAddEdit">True: Thêm mới, False: Cập nhật</param>
		public void Create_Update(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi, string IsAddEdit)
		{
			try
			{
				Dm_CapthihocsinhgioiDAO objDAO = new Dm_CapthihocsinhgioiDAO(this.ConnectionString);
				// The DAO decides insert or update from the IsAddEdit string.
				objDAO.Create_Update(objDm_Capthihocsinhgioi,IsAddEdit);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

	

		/// <summary>
		/// Xóa một đối tượng.
		/// </summary>
		/// <param name="objDm_Capthihocsinhgioi">Đối tượng cần xóa.</param>
		public void Delete(Dm_Capthihocsinhgioi objDm_Capthihocsinhgioi)
		{
			try
			{
				Dm_CapthihocsinhgioiDAO objDAO = new Dm_CapthihocsinhgioiDAO(this.ConnectionString);
				objDAO.Delete(objDm_Capthihocsinhgioi);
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
				Dm_CapthihocsinhgioiDAO objDAO = new Dm_CapthihocsinhgioiDAO(this.ConnectionString);
				// Deletes every ID in the list string in a single DAO call.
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
		public List<Dm_Capthihocsinhgioi> SelectAllEntity(string strFilterExp)
		{
			try
			{
				Dm_CapthihocsinhgioiDAO objDAO = new Dm_CapthihocsinhgioiDAO(this.ConnectionString);
				// The filter is forwarded without checks.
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
		public Dm_Capthihocsinhgioi SelectOnlyOneEntityByID(string strIDEntity)
		{
			try
			{
				Dm_CapthihocsinhgioiDAO objDAO = new Dm_CapthihocsinhgioiDAO(this.ConnectionString);
				// What is returned for an unknown ID depends on the DAO.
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
				Dm_CapthihocsinhgioiDAO objDAO = new Dm_CapthihocsinhgioiDAO(this.ConnectionString);
				// Same filter as SelectAllEntity, returned as a DataTable for list controls.
				return objDAO.Load_Items_Into_List(strFilterExp);
			}
			catch (Exception ex)
			{

				throw ex;
			}
		}
	}
}
