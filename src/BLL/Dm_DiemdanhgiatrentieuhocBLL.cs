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
	/// Business layer for grading scores; every method creates its own DAO on this instance's
	/// ConnectionString, so no DAO state is shared between calls.
	/// </summary>
	public class Dm_DiemdanhgiatrentieuhocBLL:BaseDAO
	{
		public  Dm_DiemdanhgiatrentieuhocBLL()
		{

		}
		public  Dm_DiemdanhgiatrentieuhocBLL(string strConnect):base(strConnect)
		{

		}
		/// <summary>
		/// Kiểm tra hợp lệ đối tượng.
		/// </summary>
		/// <param name="objDm_Diemdanhgiatrentieuhoc">Đối tượng cần kiểm tra.</param>
		/// <returns>True nếu hợp lệ.</returns>
		public bool CheckValidData(Dm_Diemdanhgiatrentieuhoc objDm_Diemdanhgiatrentieuhoc)
		{
			try
			{
				// An entry is valid once its ID is non-blank after trimming; other fields are not
				// checked here.
				if (objDm_Diemdanhgiatrentieuhoc.Diemdanhgiatrentieuhocid.Trim()=="")
				{
                    // The dialog is shown here, so callers should not show a second message for
                    // the same failure.
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				// Rethrowing with "throw ex" loses the original stack frames from the DAO.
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
				Dm_DiemdanhgiatrentieuhocDAO objDAO = new Dm_DiemdanhgiatrentieuhocDAO(this.ConnectionString);
				// Returns 1 if the ID exists and 0 if it does not; Create relies on the caller
				// doing this check first.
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
		/// <param name="objDm_Diemdanhgiatrentieuhoc">Giá trị đối tượng.</param>   
		public void Create(Dm_Diemdanhgiatrentieuhoc objDm_Diemdanhgiatrentieuhoc)
		{
			try
			{
				Dm_DiemdanhgiatrentieuhocDAO objDAO = new Dm_DiemdanhgiatrentieuhocDAO(this.ConnectionString);
				objDAO.Create(objDm_Diemdanhgiatrentieuhoc);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Diemdanhgiatrentieuhoc">Giá trị đối tượng.</param>
		public void Update(Dm_Diemdanhgiatrentieuhoc objDm_Diemdanhgiatrentieuhoc)
		{
			try
			{
				Dm_DiemdanhgiatrentieuhocDAO objDAO = new Dm_DiemdanhgiatrentieuhocDAO(this.ConnectionString);
				objDAO.Update(objDm_Diemdanhgiatrentieuhoc);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Thêm mới hoặc cập nhật một đối tượng.
		/// </summary>
		/// <param name="objDm_Diemdanhgiatrentieuhoc">Giá trị đối tượng.</param>
		/// <param name="IsAddEdit">True: Thêm mới, False: Cập nhật</param>
		public void Create_Update(Dm_Diemdanhgiatrentieuhoc objDm_Diemdanhgiatrentieuhoc, string IsAddEdit)
		{
			try
			{
				Dm_DiemdanhgiatrentieuhocDAO objDAO = new Dm_DiemdanhgiatrentieuhocDAO(this.ConnectionString);
				// Insert or update is chosen by the DAO from the IsAddEdit string.
				objDAO.Create_Update(objDm_Diemdanhgiatrentieuhoc,IsAddEdit);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

	

		/// <summary>
		/// Xóa một đối tượng.
		/// </summary>
		/// <param name="objDm_Diemdanhgiatrentieuhoc">Đối tượng cần xóa.</param>
		public void Delete(Dm_Diemdanhgiatrentieuhoc objDm_Diemdanhgiatrentieuhoc)
		{
			try
			{
				Dm_DiemdanhgiatrentieuhocDAO objDAO = new Dm_DiemdanhgiatrentieuhocDAO(this.ConnectionString);
				objDAO.Delete(objDm_Diemdanhgiatrentieuhoc);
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
				Dm_DiemdanhgiatrentieuhocDAO objDAO = new Dm_DiemdanhgiatrentieuhocDAO(this.ConnectionString);
				// Deletes all IDs named in the list string; the separator and quoting follow the
				// DAO's rules.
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
		public List<Dm_Diemdanhgiatrentieuhoc> SelectAllEntity(string strFilterExp)
		{
			try
			{
				Dm_DiemdanhgiatrentieuhocDAO objDAO = new Dm_DiemdanhgiatrentieuhocDAO(this.ConnectionString);
				// Filter text goes to the DAO without checks.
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
		public Dm_Diemdanhgiatrentieuhoc SelectOnlyOneEntityByID(string strIDEntity)
		{
			try
			{
				Dm_DiemdanhgiatrentieuhocDAO objDAO = new Dm_DiemdanhgiatrentieuhocDAO(this.ConnectionString);
				// The result when the ID is missing is decided by the DAO.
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
				Dm_DiemdanhgiatrentieuhocDAO objDAO = new Dm_DiemdanhgiatrentieuhocDAO(this.ConnectionString);
				// Same filter, returned as a DataTable.
				return objDAO.Load_Items_Into_List(strFilterExp);
			}
			catch (Exception ex)
			{

				throw ex;
			}
		}
	}
}
