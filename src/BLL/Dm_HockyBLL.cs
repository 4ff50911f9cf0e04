using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Business layer for semesters; besides plain pass-throughs it exposes semester updates and
    /// deletes tied to school years.
    /// </summary>
    public class Dm_HockyBLL : BaseDAO
    {
        #region constructer

        public Dm_HockyBLL(){}

        public Dm_HockyBLL(string strConnect):base(strConnect){}

        #endregion

        #region metod
        /// <summary>
        /// CheckValidData Dm_Hocky entity into the database
        /// </summary>
        /// <param name="objDm_Hocky">An Dm_Hocky Entity</param>
        /// <returns>bool check</returns>
        public bool CheckValidData(Dm_Hocky objDm_Hocky)
        {
            try
            {
                // A null Hockyid throws NullReferenceException at Trim before the warning can be
                // shown.
                if (objDm_Hocky.Hockyid.Trim() == "")
                {
                    // Unlike the other lookup checks, this one calls MessageBox directly with its
                    // own fixed text instead of the shared Messages helper, so changes to Messages
                    // do not reach it.
                    MessageBox.Show("Mã học kỳ chưa có", "Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                
                return true;
            }
            catch (Exception exp)
            {
                // The rethrow resets the stack trace; the same applies throughout this class.
                throw exp;
            }
        }
        /// <summary>
        /// check dong trung khi them moi
        /// </summary>
        /// <param name="strID">An ID​​ value of an Dm_Hocky entity</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Insert an  Dm_Hocky entity into the database
        /// </summary>
        /// <param name="objDm_Hocky">An Dm_Hocky Entity</param>
        /// <returns>void</returns>
        public void Create(Dm_Hocky objDm_Hocky)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                objDAO.Create(objDm_Hocky);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Update  a Dm_Hocky entity into the database
        /// </summary>
        /// <param name="objDm_Hocky">A Dm_Hocky Entity</param>
        /// <returns>void</returns>
        public void Update(Dm_Hocky objDm_Hocky)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                objDAO.Update(objDm_Hocky);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Create or Update  a Dm_Hocky entity 
        /// </summary>
        /// <param name="objDm_Hocky">A Dm_Hocky Entity</param>
        /// <param name="IsAddEdit">a flag value</param>
        /// <returns>void</returns>
        public void Create_Update(Dm_Hocky objDm_Hocky, string IsAddEdit)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                objDAO.Create_Update(objDm_Hocky, IsAddEdit);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// update hoc ky
        /// </summary>
        /// <param name="objDm_Hocky">A Dm_Hocky Entity</param>
        /// <param name="IsAddEdit">a flag value</param>
        /// <returns>void</returns>
        public void UpdateDuLieuHocKy(Dm_Hocky objDm_Hocky, string IsAddEdit)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                // Takes the same flag as Create_Update but calls a separate DAO method, so the two
                // must be kept apart.
                objDAO.UpdateDuLieuHocKy(objDm_Hocky, IsAddEdit);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// hàm update học kỳ căn cứ vào năm học mới đc tạo 
        /// </summary>
        /// <param name="NamHocID">An ID of a school year</param>
        /// <returns>void</returns>
        public void UpDuLieuHocKy_TheoNamHoc(string NamHocID)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                // Rebuilds semester data for the school year with this ID; it is meant to run
                // after that school year has been created.
                objDAO.UpDuLieuHocKy_TheoNamHoc(NamHocID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        
        /// <summary>
        /// Delete an Dm_Hocky entity from the database
        /// </summary>
        /// <param name="objDm_Hocky"> An Dm_Hocky Entity</param>
        /// <returns>void</returns>
        public void Delete(Dm_Hocky objDm_Hocky)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                objDAO.Delete(objDm_Hocky);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Delete  an Dm_Hocky entity from the database
        /// </summary>
        /// <param name="strIDEntity"> An ID of an entity</param>
        /// <returns>void</returns>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                // Deletes by semester ID alone, unlike Delete_DuLieuHK, which needs two keys.
                objDAO.Delete(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Delete  an Dm_Hocky entity from the database
        /// </summary>
        /// <param name="strID1"> An ID of an entity</param>
        /// <param name="strID2"> A second ID of an entity</param>
        /// <returns>void</returns>
        public void Delete_DuLieuHK(string strID1, string strID2)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                // Removes semester data by two keys; both are passed in order to the DAO, so
                // swapping them would target different rows.
                objDAO.Delete_DuLieuHK(strID1, strID2);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Select list object entity from the database
        /// </summary>
        /// <returns>List<Dm_Hocky></returns>
        public List<Dm_Hocky> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// select an Dm_Hocky entity from  the database
        /// </summary>
        /// <param name="strIDEntity"> An ID  Dm_Hocky Entity</param>
        /// <returns>Dm_Hocky</returns>
        public Dm_Hocky SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                // The result when no semester matches is decided by the DAO.
                return objDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// dung de load du lieu vao bang DataTable
        /// </summary>
        /// <param name="strFilterExp">A filter expression</param>
        /// <returns>DataTable</returns>
        public System.Data.DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_HockyDAO objDAO = new Dm_HockyDAO(ConnectionString);
                return objDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion
    }
}
