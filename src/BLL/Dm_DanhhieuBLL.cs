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
	/// Business layer for honours; it forwards to a fresh Dm_DanhhieuDAO built on this instance's
	/// ConnectionString.
	/// </summary>
	public class Dm_DanhhieuBLL:BaseDAO
	{
		public  Dm_DanhhieuBLL()
		{

		}
		public  Dm_DanhhieuBLL(string strConnect):base(strConnect)
		{

		}
		/// <summary>
		/// Kiểm tra hợp lệ đối tượng.
		/// </summary>
		/// <param name="objDm_Danhhieu">Đối tượng cần kiểm tra.</param>
		/// <returns>True nếu hợp lệ.</returns>
		public bool CheckValidData(Dm_Danhhieu objDm_Danhhieu)
		{
			try
			{
				// Only the ID has to be non-blank; a null ID throws and is rethrown.
				if (objDm_Danhhieu.Danhhieuid.Trim()=="")
				{
                    // The validation message appears as a modal dialog from this layer.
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
				Dm_DanhhieuDAO objDAO = new Dm_DanhhieuDAO(this.ConnectionString);
				// 1 means the ID already exists, and 0 means it can be inserted.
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
		/// <param name="objDm_Danhhieu">Giá trị đối tượng.</param>   
		public void Create(Dm_Danhhieu objDm_Danhhieu)
		{
			try
			{
				Dm_DanhhieuDAO objDAO = new Dm_DanhhieuDAO(this.ConnectionString);
				objDAO.Create(objDm_Danhhieu);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Danhhieu">Giá trị đối tượng.</param>
		public void Update(Dm_Danhhieu objDm_Danhhieu)
		{
			try
			{
				Dm_DanhhieuDAO objDAO = new Dm_DanhhieuDAO(this.ConnectionString);
				objDAO.Update(objDm_Danhhieu);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Thêm mới hoặc cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Danhhieu">Giá trị đối tượng.</param>
		/// <param name="IsAddEdit">True: Thêm mới, False: Cập nhật</param>
		public void Create_Update(Dm_Danhhieu objDm_Danhhieu, string IsAddEdit)
		{
			try
			{
				Dm_DanhhieuDAO objDAO = new Dm_DanhhieuDAO(this.ConnectionString);
				// IsAddEdit is passed through as a string, and the DAO maps it to insert or
				// update.
				objDAO.Create_Update(objDm_Danhhieu,IsAddEdit);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

	

		/// <summary>
		/// Xóa một đối tượng.
		/// </summary>
		/// <param name="objDm_Danhhieu">Đối tượng cần xóa.</param>
		public void Delete(Dm_Danhhieu objDm_Danhhieu)
		{
			try
			{
				Dm_DanhhieuDAO objDAO = new Dm_DanhhieuDAO(this.ConnectionString);
				objDAO.Delete(objDm_Danhhieu);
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
				Dm_DanhhieuDAO objDAO = new Dm_DanhhieuDAO(this.ConnectionString);
				// One call removes every ID in the list string, using the format the DAO expects.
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
		public List<Dm_Danhhieu> SelectAllEntity(string strFilterExp)
		{
			try
			{
				Dm_DanhhieuDAO objDAO = new Dm_DanhhieuDAO(this.ConnectionString);
				// The caller forms the filter, and it is passed on unchanged.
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
		public Dm_Danhhieu SelectOnlyOneEntityByID(string strIDEntity)
		{
			try
			{
				Dm_DanhhieuDAO objDAO = new Dm_DanhhieuDAO(this.ConnectionString);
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
				Dm_DanhhieuDAO objDAO = new Dm_DanhhieuDAO(this.ConnectionString);
				// Same filter as SelectAllEntity, returned as a DataTable.
				return objDAO.Load_Items_Into_List(strFilterExp);
			}
			catch (Exception ex)
			{

				throw ex;
			}
		}
	}
}
