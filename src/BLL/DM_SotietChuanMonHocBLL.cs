/*
 * Validates and forwards Dm_Sotietchuanmonhoc records to Dm_SotietchuanmonhocDAO. Validation
 * requires both Fk_Monhocid and Fk_Khoilopid, and the existence check and the id-based Delete each
 * take two strings. SelectOnlyOneEntityByID and LoadSoTietChuanMonHoc take a single string. Each
 * data method opens a new DAO on the inherited ConnectionString, makes one call and returns the
 * result, so nothing else is kept between calls. No write method calls CheckValidData, so callers
 * must run it themselves before Create, Update or Create_Update.
 */
using System;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;
using System.Data;

namespace GalnoTix.BLL
{
    public class Dm_SotietchuanmonhocBLL : BaseDAO
    {
        public Dm_SotietchuanmonhocBLL()
        { }

        /// <summary>
        /// Stores the connection string in BaseDAO, and every DAO created below is built from it.
        /// </summary>
        public Dm_SotietchuanmonhocBLL(string strConnect)
            : base(strConnect)
        { }

        /// <summary>
        /// Kiem tra du lieu
        /// </summary>
        /// <param name="objDm_Sotietchuanmonhoc"></param>
        /// <returns></returns>
        public bool CheckValidData(Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc)
        {
            try
            {
                // The fields are checked in order and the first empty one ends the check. A record
                // with both fields empty therefore shows only the Fk_Monhocid message.
                if (objDm_Sotietchuanmonhoc.Fk_Monhocid.Trim() == "")
                {
                    Messages.ShowDialog("Mã môn" + Messages.Msg_Error_CheckValid);
                    return false;
                }
                // This check is reached only when Fk_Monhocid is non-blank. A Fk_Khoilopid made
                // only of spaces still fails here because of Trim.
                if (objDm_Sotietchuanmonhoc.Fk_Khoilopid.Trim() == "")
                {
                    Messages.ShowDialog("Mã khối" + Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // A null key field makes Trim throw. That exception is rethrown instead of
                // becoming a dialog, so the caller gets an exception rather than false.
                throw ex;
            }
        }

        /// <summary>
        /// Kiem tra Khóa chinh ID dua vao la tham so
        /// </summary>
        /// <param name="strID1"></param>
        /// <param name="strID2"></param>
        /// <returns></returns>
        public int CheckIDExitsInDB(string strID1, string strID2)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                // The two strings are passed on in the order given, so callers must supply them in
                // the order the DAO expects.
                return objDAO.CheckIDExitsInDB(strID1, strID2);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Takes one id, unlike the two-key methods, and returns the DAO's DataTable unchanged.
        /// </summary>
        public DataTable LoadSoTietChuanMonHoc(string strID)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                return objDAO.LoadSoTietChuanMonHoc(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Luu tru va cap nhat 
        /// </summary>
        /// <param name="objDm_Sotietchuanmonhoc"></param>
        public void Create(Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                // Create and Update each go to their own DAO method. Only Create_Update below
                // carries a mode string.
                objDAO.Create(objDm_Sotietchuanmonhoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cap nhat
        /// </summary>
        /// <param name="objDm_Sotietchuanmonhoc"></param>
        public void Update(Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                objDAO.Update(objDm_Sotietchuanmonhoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cap nhat trùng
        /// </summary>
        /// <param name="objDm_Sotietchuanmonhoc"></param>
        /// <param name="IsAddEdit"></param>
        public void Create_Update(Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc, string IsAddEdit)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                // IsAddEdit is not inspected here. The DAO receives it together with the record.
                objDAO.Create_Update(objDm_Sotietchuanmonhoc, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Xoa
        /// </summary>
        /// <param name="objDm_Sotietchuanmonhoc"></param>
        public void Delete(Dm_Sotietchuanmonhoc objDm_Sotietchuanmonhoc)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                objDAO.Delete(objDm_Sotietchuanmonhoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Xoa
        /// </summary>
        /// <param name="strID1"></param>
        /// <param name="strID2"></param>
        public void Delete(string strID1, string strID2)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                // Deletes by the same pair of strings the existence check takes, rather than by a
                // record object.
                objDAO.Delete(strID1, strID2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lay tat ca ban ghi
        /// </summary>
        /// <param name="strFilterExp"></param>
        /// <returns></returns>
        public List<Dm_Sotietchuanmonhoc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Lay ban ghi dua theo khóa chinh
        /// </summary>
        /// <param name="strIDEntity"></param>
        /// <returns></returns>
        public Dm_Sotietchuanmonhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                // Only one id string is accepted here, although validation and deletion work with
                // two keys. The DAO decides which record comes back for it.
                return objDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This parameterless overload calls the DAO without a filter, unlike the overload below.
        /// </summary>
        public DataTable Load_Items_Into_List()
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                return objDAO.Load_Items_Into_List();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_SotietchuanmonhocDAO objDAO = new Dm_SotietchuanmonhocDAO(base.ConnectionString);
                // The filter text reaches the DAO unchanged, and this class neither builds it nor
                // checks it.
                return objDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
