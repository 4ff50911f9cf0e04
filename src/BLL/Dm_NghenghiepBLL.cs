using System;
using System.Collections.Generic;
using System.Data;
using GalnoTix.Entity;
using GalnoTix.DAL;
using Common;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Business layer for occupations. It derives from BaseDAO only for its connection string and
    /// builds a new DAO on every call.
    /// </summary>
    public class Dm_NghenghiepBLL: BaseDAO
    {
        public Dm_NghenghiepBLL()
            : base()
        {

        }
        /// <summary>
        /// The given connection string is passed to each Dm_NghenghiepDAO created below.
        /// </summary>
        public Dm_NghenghiepBLL(string strConnect)
            : base(strConnect)
        {

        }
        /// <summary>
        /// Checking Data Valid
        /// </summary>
        /// <param name="objDm_Nghenghiep">Entity Class</param>
        /// <returns>True if all id valid</returns>
        public bool CheckValidData(Dm_Nghenghiep objDm_Nghenghiep)
        {
            // An empty or whitespace code shows a dialog and returns false, so this method touches
            // the user interface.
            try
            {
                // If Nghenghiepid is null, Trim throws NullReferenceException, and the catch
                // rethrows it.
                if (objDm_Nghenghiep.Nghenghiepid.Trim() == "")
                {
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception Exception)
            {
                // throw Exception resets the stack trace to this method. Every method in this
                // class rethrows the same way.
                throw Exception;
            }
        }

         /// <summary>
        /// Hàm kiểm tra khóa ngoại trong db
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
		public int CheckIDExitsInDB(string strID)
        {
            // Returns the DAO row count. Any positive value means the code is already stored.
            try
            {
                Dm_NghenghiepDAO objDm_NghenghiepDAO = new Dm_NghenghiepDAO(this.ConnectionString);
                return objDm_NghenghiepDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }
        /// <summary>
        /// Hàm thêm mới một thể hiện vào CSDL
        /// </summary>
        /// <param name="objDm_Nghenghiep">Entity</param>
        /// <returns>Không có giá trị trả về</returns>
        public void Create(Dm_Nghenghiep objDm_Nghenghiep)
        {
            // Writes without validation. CheckValidData and CheckIDExitsInDB are separate calls
            // left to the caller.
            try
            {
                Dm_NghenghiepDAO objDm_NghenghiepDAO = new Dm_NghenghiepDAO(this.ConnectionString);
                objDm_NghenghiepDAO.Create(objDm_Nghenghiep);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }
        /// <summary>
        /// Hàm sửa dữ liệu của một thể hiện trong CSDL
        /// </summary>
        /// <param name="objDm_Nghenghiep">Entity</param>
        /// <returns>Không có giá trị trả về</returns>
        public void Update(Dm_Nghenghiep objDm_Nghenghiep)
        {
            try
            {
                Dm_NghenghiepDAO objDm_NghenghiepDAO = new Dm_NghenghiepDAO(this.ConnectionString);
                objDm_NghenghiepDAO.Update(objDm_Nghenghiep);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

        /// <summary>
        /// Hàm thêm mới hoặc sửa dữ liệu của một thể hiện trong CSDL
        /// </summary>
        /// <param name="objDm_Nghenghiep">Entity</param>
        /// <returns>Không có giá trị trả về</returns>
        public void Create_Update(Dm_Nghenghiep objDm_Nghenghiep, string IsAddEdit)
        {
            // Only the first character of IsAddEdit reaches the procedure's flag.
            try
            {
                    Dm_NghenghiepDAO objDm_NghenghiepDAO = new Dm_NghenghiepDAO(this.ConnectionString);
                    objDm_NghenghiepDAO.Create_Update(objDm_Nghenghiep, IsAddEdit);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

        /// <summary>
        /// Hàm xóa một thể hiện vào CSDL
        /// </summary>
        /// <param name="objDm_Nghenghiep">Entity</param>
        /// <returns>Không có giá trị trả về</returns>
        public void Delete(Dm_Nghenghiep objDm_Nghenghiep)
        {
            // Only the entity's key is used for the delete.
            try
            {
                Dm_NghenghiepDAO objDm_NghenghiepDAO = new Dm_NghenghiepDAO(this.ConnectionString);
                objDm_NghenghiepDAO.Delete(objDm_Nghenghiep);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

        /// <summary>
        /// Hàm xóa một thể hiện vào CSDL theo ID của thể hiện
        /// </summary>
        /// <param name="strIDEntity">Giá trị khóa</param>
        /// <returns></returns>
        public void Delete(string strIDEntity)
        {
            // Deletes by key string. An unmatched key raises no error here.
            try
            {
                Dm_NghenghiepDAO objDm_NghenghiepDAO = new Dm_NghenghiepDAO(this.ConnectionString);
                objDm_NghenghiepDAO.Delete(strIDEntity);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

        /// <summary>
        /// Hàm lấy toàn bộ dữ liệu từ CSDL theo điều kiện tìm kiếm
        /// </summary>
        /// <param name="strFilterExp">Tham số tìm kiếm</param>
        /// <returns>Danh sách các thể hiện</returns>
        public List<Dm_Nghenghiep> SelectAllEntity(string strFilterExp)
        {
            // Returns an empty list when nothing matches.
            try
            {
                Dm_NghenghiepDAO objDm_NghenghiepDAO = new Dm_NghenghiepDAO(this.ConnectionString);
                return objDm_NghenghiepDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

        /// <summary>
        /// Hàm tìm một thể hiện trong CSDL theo khóa chính
        /// </summary>
        /// <param name="strIDEntity">Giá trị khóa</param>
        /// <returns>Thể hiện</returns>
        public Dm_Nghenghiep SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Returns an entity with default fields, never null, when the key is unknown.
            try
            {
                Dm_NghenghiepDAO objDm_NghenghiepDAO = new Dm_NghenghiepDAO(this.ConnectionString);
                return objDm_NghenghiepDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

      
		/// <summary>
        /// Hàm lấy dữ liệu từ StoreProcedure
        /// </summary>
        /// <param name="strFilterExp">Tham số tìm kiếm</param>
        /// <returns>DataTable</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            // Passes the procedure's DataTable straight through for list binding.
            try
            {
                Dm_NghenghiepDAO objDm_NghenghiepDAO = new Dm_NghenghiepDAO(this.ConnectionString);
                return objDm_NghenghiepDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

    }
}
