/*
 * Wraps Dm_ChucvudoantheDAO with the same set of methods and adds one check that talks to the
 * user. CheckValidData works in memory: it shows a modal message box for the first blank required
 * field and returns false. The caller must run it before Create, Update or Create_Update, since
 * nothing here enforces that order. Every data method builds a fresh DAO from the ConnectionString
 * held by the BaseDAO base, makes one call, and returns the DAO's result or lets its exception
 * reach the caller.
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
    public class Dm_ChucvudoantheBLL : BaseDAO
    {
        #region -Khởi tạo-	
        /// <summary>
        /// Leaves ConnectionString to whatever BaseDAO's parameterless constructor sets up.
        /// </summary>
        public Dm_ChucvudoantheBLL()
            : base()
        {
        }
        /// <summary>
        /// Passes strConnect unchanged to BaseDAO; the methods below read ConnectionString from the
        /// base, not strConnect.
        /// </summary>
        public Dm_ChucvudoantheBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion

        #region -Các hàm kiểm tra thông tin hợp lệ -		
        /// <summary>
        /// Returns true only when both the ID and the name are non-blank after trimming, so the
        /// user sees at most one message per call. Example: Chucvudoantheid "  " and
        /// Tenchucvudoanthe "" both trim to empty, but only the ID message appears because the
        /// method returns before the name is checked.
        /// </summary>
        public bool CheckValidData(Dm_Chucvudoanthe objDm_Chucvudoanthe)
        {
            try
            {
                // Trim makes a whitespace-only ID count as empty; a null ID makes Trim throw
                // NullReferenceException, which the catch rethrows instead of showing a message.
                if (objDm_Chucvudoanthe.Chucvudoantheid.Trim() == "")
                {
                    MessageBox.Show("Mã chức vụ chưa nhập!");
                    return false;
                }

                // Reached only once the ID has passed.
                if (objDm_Chucvudoanthe.Tenchucvudoanthe.Trim() == "")
                {
                    MessageBox.Show("Tên chức vụ chưa nhập!");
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
        /// Forwards strID to the DAO and returns its int unchanged; this layer adds no trimming,
        /// null check or meaning to the value.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_ChucvudoantheDAO objDm_ChucvudoantheDB = new Dm_ChucvudoantheDAO(ConnectionString);
                return objDm_ChucvudoantheDB.CheckIDExitsInDB(strID);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm thêm/sửa/xoá/... thông tin dòng dữ liệu trong CSDL-
        /// <summary>
        /// Writes without calling CheckValidData, so blank fields are refused only if the caller
        /// validated first.
        /// </summary>
        public void Create(Dm_Chucvudoanthe objDm_Chucvudoanthe)
        {
            // A new DAO per call means each operation uses the current ConnectionString and shares
            // no DAO state with earlier calls.
            Dm_ChucvudoantheDAO objDm_ChucvudoantheDB = new Dm_ChucvudoantheDAO(ConnectionString);
            try
            {
                objDm_ChucvudoantheDB.Create(objDm_Chucvudoanthe);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void Update(Dm_Chucvudoanthe objDm_Chucvudoanthe)
        {
            Dm_ChucvudoantheDAO objDm_ChucvudoantheDB = new Dm_ChucvudoantheDAO(ConnectionString);
            try
            {
                objDm_ChucvudoantheDB.Update(objDm_Chucvudoanthe);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// IsAddEdit is not read here; which values it accepts is decided by the DAO.
        /// </summary>
        public void Create_Update(Dm_Chucvudoanthe objDm_Chucvudoanthe, string IsAddEdit)
        {
            Dm_ChucvudoantheDAO objDm_ChucvudoantheDB = new Dm_ChucvudoantheDAO(ConnectionString);
            try
            {
                objDm_ChucvudoantheDB.Create_Update(objDm_Chucvudoanthe, IsAddEdit);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// This overload hands the whole entity to the DAO; the next one takes only the ID string.
        /// </summary>
        public void Delete(Dm_Chucvudoanthe objDm_Chucvudoanthe)
        {
            Dm_ChucvudoantheDAO objDm_ChucvudoantheDB = new Dm_ChucvudoantheDAO(ConnectionString);
            try
            {
                objDm_ChucvudoantheDB.Delete(objDm_Chucvudoanthe);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void Delete(string strIDEntity)
        {
            Dm_ChucvudoantheDAO objDm_ChucvudoantheDB = new Dm_ChucvudoantheDAO(ConnectionString);
            try
            {
                objDm_ChucvudoantheDB.Delete(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm get thông tin / Load dữ liệu trong CSDL-		
        /// <summary>
        /// strFilterExp reaches the DAO as given; an empty or null filter is not replaced here.
        /// </summary>
        public List<Dm_Chucvudoanthe> SelectAllEntity(string strFilterExp)
        {
            Dm_ChucvudoantheDAO objDm_ChucvudoantheDB = new Dm_ChucvudoantheDAO(ConnectionString);
            try
            {
                return objDm_ChucvudoantheDB.SelectAllEntity(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Whatever the DAO returns for an unmatched ID comes back as is; no null check or default
        /// is added.
        /// </summary>
        public Dm_Chucvudoanthe SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_ChucvudoantheDAO objDm_ChucvudoantheDB = new Dm_ChucvudoantheDAO(ConnectionString);
            try
            {
                return objDm_ChucvudoantheDB.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns the DataTable built by the DAO rather than a list of entities.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            Dm_ChucvudoantheDAO objDm_ChucvudoantheDB = new Dm_ChucvudoantheDAO(ConnectionString);
            try
            {
                return objDm_ChucvudoantheDB.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion
    }
}
