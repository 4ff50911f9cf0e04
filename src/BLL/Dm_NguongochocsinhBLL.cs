using System;
using System.Collections.Generic;
using System.Data;
using GalnoTix.Entity;
using GalnoTix.DAL;
using Common;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Business layer for student origins. It derives from BaseDAO only to hold a connection
    /// string, which it passes to a new DAO on every call.
    /// </summary>
    public class Dm_NguongochocsinhBLL: BaseDAO
    {
        public Dm_NguongochocsinhBLL()
            : base()
        {

        }
        /// <summary>
        /// This connection string is passed to every Dm_NguongochocsinhDAO this object creates.
        /// </summary>
        public Dm_NguongochocsinhBLL(string strConnect)
            : base(strConnect)
        {

        }
        /// <summary>
        /// Checking Data Valid
        /// </summary>
        /// <param name="objDm_Nguongochocsinh">Entity Class</param>
        /// <returns>True if all id valid</returns>
        public bool CheckValidData(Dm_Nguongochocsinh objDm_Nguongochocsinh)
        {
            // Shows a dialog and returns false when the code is empty or only whitespace. This
            // means the method has a user-interface side effect and should only be called where a
            // dialog can be shown.
            try
            {
                // A null Nguongochocsinhid throws NullReferenceException at Trim. The catch below
                // rethrows it.
                if (objDm_Nguongochocsinh.Nguongochocsinhid.Trim() == "")
                {
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception Exception)
            {
                // Rethrowing with throw Exception restarts the stack trace at this method. This
                // same pattern repeats in every method below.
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
            // Delegates to the DAO count. A result above 0 means the code already exists.
            try
            {
                Dm_NguongochocsinhDAO objDm_NguongochocsinhDAO = new Dm_NguongochocsinhDAO(this.ConnectionString);
                return objDm_NguongochocsinhDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }
        /// <summary>
        /// Hàm thêm mới một thể hiện vào CSDL
        /// </summary>
        /// <param name="objDm_Nguongochocsinh">Entity</param>
        /// <returns>Không có giá trị trả về</returns>
        public void Create(Dm_Nguongochocsinh objDm_Nguongochocsinh)
        {
            // No validation happens here. Callers must run CheckValidData and CheckIDExitsInDB
            // first if they want those checks.
            try
            {
                Dm_NguongochocsinhDAO objDm_NguongochocsinhDAO = new Dm_NguongochocsinhDAO(this.ConnectionString);
                objDm_NguongochocsinhDAO.Create(objDm_Nguongochocsinh);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }
        /// <summary>
        /// Hàm sửa dữ liệu của một thể hiện trong CSDL
        /// </summary>
        /// <param name="objDm_Nguongochocsinh">Entity</param>
        /// <returns>Không có giá trị trả về</returns>
        public void Update(Dm_Nguongochocsinh objDm_Nguongochocsinh)
        {
            try
            {
                Dm_NguongochocsinhDAO objDm_NguongochocsinhDAO = new Dm_NguongochocsinhDAO(this.ConnectionString);
                objDm_NguongochocsinhDAO.Update(objDm_Nguongochocsinh);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

        /// <summary>
        /// Hàm thêm mới hoặc sửa dữ liệu của một thể hiện trong CSDL
        /// </summary>
        /// <param name="objDm_Nguongochocsinh">Entity</param>
        /// <returns>Không có giá trị trả về</returns>
        public void Create_Update(Dm_Nguongochocsinh objDm_Nguongochocsinh, string IsAddEdit)
        {
            // IsAddEdit is passed through unchanged. Only its first character reaches the
            // procedure.
            try
            {
                    Dm_NguongochocsinhDAO objDm_NguongochocsinhDAO = new Dm_NguongochocsinhDAO(this.ConnectionString);
                    objDm_NguongochocsinhDAO.Create_Update(objDm_Nguongochocsinh, IsAddEdit);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

        /// <summary>
        /// Hàm xóa một thể hiện vào CSDL
        /// </summary>
        /// <param name="objDm_Nguongochocsinh">Entity</param>
        /// <returns>Không có giá trị trả về</returns>
        public void Delete(Dm_Nguongochocsinh objDm_Nguongochocsinh)
        {
            // Deletes by the entity's key.
            try
            {
                Dm_NguongochocsinhDAO objDm_NguongochocsinhDAO = new Dm_NguongochocsinhDAO(this.ConnectionString);
                objDm_NguongochocsinhDAO.Delete(objDm_Nguongochocsinh);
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
            // Deletes by key string. A key that matches nothing is not reported as an error.
            try
            {
                Dm_NguongochocsinhDAO objDm_NguongochocsinhDAO = new Dm_NguongochocsinhDAO(this.ConnectionString);
                objDm_NguongochocsinhDAO.Delete(strIDEntity);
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
        public List<Dm_Nguongochocsinh> SelectAllEntity(string strFilterExp)
        {
            // An empty list, not null, means no row matched.
            try
            {
                Dm_NguongochocsinhDAO objDm_NguongochocsinhDAO = new Dm_NguongochocsinhDAO(this.ConnectionString);
                return objDm_NguongochocsinhDAO.SelectAllEntity(strFilterExp);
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
        public Dm_Nguongochocsinh SelectOnlyOneEntityByID(string strIDEntity)
        {
            // Never returns null. An unknown key gives an entity with default fields.
            try
            {
                Dm_NguongochocsinhDAO objDm_NguongochocsinhDAO = new Dm_NguongochocsinhDAO(this.ConnectionString);
                return objDm_NguongochocsinhDAO.SelectOnlyOneEntityByID(strIDEntity);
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
            // Returns the raw DataTable for list binding.
            try
            {
                Dm_NguongochocsinhDAO objDm_NguongochocsinhDAO = new Dm_NguongochocsinhDAO(this.ConnectionString);
                return objDm_NguongochocsinhDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception Exception)
            {
                throw Exception;
            }
        }

    }
}
