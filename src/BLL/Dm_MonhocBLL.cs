/*
 * Passes each request for Dm_Monhoc rows straight to a new Dm_MonhocDAO and returns its result or
 * lets its exception through. The one check of its own is CheckValidData. It reports a blank
 * Monhocid or Tenmonhoc through Common.Messages.ShowDialog, with a prefix joined to the shared
 * Msg_Error_CheckValid text. Callers must run that check before Create, Update or Create_Update,
 * since the write methods do not call it. The only shared state is the ConnectionString inherited
 * from BaseDAO, which every DAO here is built from.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;
namespace GalnoTix.BLL
{
    // DAO: data access object
    // BLL: Business Logic Layer
    public class Dm_MonhocBLL : BaseDAO
    {
        #region -Khởi tạo-	
        /// <summary>
        /// Leaves ConnectionString to whatever BaseDAO's parameterless constructor sets up.
        /// </summary>
        public Dm_MonhocBLL()
            : base()
        {
        }
        /// <summary>
        /// strConnect goes unchanged to BaseDAO; nothing here stores it separately.
        /// </summary>
        public Dm_MonhocBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion

        #region -Các hàm kiểm tra thông tin hợp lệ -		
        /// <summary>
        /// Checks the ID, then the name, and stops at the first blank one. Example: Monhocid "MH1"
        /// and Tenmonhoc "   " passes the first check, then shows "Tên " joined to
        /// Msg_Error_CheckValid and returns false.
        /// </summary>
        public bool CheckValidData(Dm_Monhoc objDm_Monhoc)
        {
            try
            {
                // Whitespace-only values trim to empty and fail; a null Monhocid throws from Trim
                // and is rethrown by the catch, so no dialog is shown.
                if (objDm_Monhoc.Monhocid.Trim() == "")
                {
                    // The message is built by plain concatenation, so editing Msg_Error_CheckValid
                    // changes this text and every other message that reuses it.
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                if (objDm_Monhoc.Tenmonhoc.Trim() == "")
                {
                    Common.Messages.ShowDialog("Tên " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception E)
            {
                throw E;
            }
        }
        #endregion

        #region -Các hàm kiểm tra tồn tại của dòng dữ liệu trong CSDL-
        /// <summary>
        /// Returns the DAO's int as is; this method does not interpret it or touch strID.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_MonhocDAO objDm_MonhocDB = new Dm_MonhocDAO(ConnectionString);
                return objDm_MonhocDB.CheckIDExitsInDB(strID);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm thêm/sửa/xoá/... thông tin dòng dữ liệu trong CSDL-
        /// <summary>
        /// Does not validate; a blank Monhocid reaches the DAO unless the caller ran CheckValidData
        /// first.
        /// </summary>
        public void Create(Dm_Monhoc objDm_Monhoc)
        {
            // Building the DAO outside the try lets a constructor failure leave the method
            // directly rather than through the catch; the caller gets an exception either way.
            Dm_MonhocDAO objDm_MonhocDB = new Dm_MonhocDAO(ConnectionString);
            try
            {
                objDm_MonhocDB.Create(objDm_Monhoc);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void Update(Dm_Monhoc objDm_Monhoc)
        {
            Dm_MonhocDAO objDm_MonhocDB = new Dm_MonhocDAO(ConnectionString);
            try
            {
                objDm_MonhocDB.Update(objDm_Monhoc);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// IsAddEdit is forwarded without being read, so its accepted values depend on the DAO.
        /// </summary>
        public void Create_Update(Dm_Monhoc objDm_Monhoc, string IsAddEdit)
        {
            Dm_MonhocDAO objDm_MonhocDB = new Dm_MonhocDAO(ConnectionString);
            try
            {
                objDm_MonhocDB.Create_Update(objDm_Monhoc, IsAddEdit);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Deletes by the whole entity; the next overload deletes by ID string alone.
        /// </summary>
        public void Delete(Dm_Monhoc objDm_Monhoc)
        {
            Dm_MonhocDAO objDm_MonhocDB = new Dm_MonhocDAO(ConnectionString);
            try
            {
                objDm_MonhocDB.Delete(objDm_Monhoc);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void Delete(string strIDEntity)
        {
            Dm_MonhocDAO objDm_MonhocDB = new Dm_MonhocDAO(ConnectionString);
            try
            {
                objDm_MonhocDB.Delete(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm get thông tin / Load dữ liệu trong CSDL-		
        /// <summary>
        /// strFilterExp is forwarded unchanged, with no default for empty or null.
        /// </summary>
        public List<Dm_Monhoc> SelectAllEntity(string strFilterExp)
        {
            Dm_MonhocDAO objDm_MonhocDB = new Dm_MonhocDAO(ConnectionString);
            try
            {
                return objDm_MonhocDB.SelectAllEntity(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns the DAO's result even when no row matches; no null handling is added here.
        /// </summary>
        public Dm_Monhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_MonhocDAO objDm_MonhocDB = new Dm_MonhocDAO(ConnectionString);
            try
            {
                return objDm_MonhocDB.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns the rows as a DataTable from the DAO instead of Dm_Monhoc objects.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            Dm_MonhocDAO objDm_MonhocDB = new Dm_MonhocDAO(ConnectionString);
            try
            {
                return objDm_MonhocDB.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion
    }
}
