/*
 * Validates and forwards Dm_Monhocnghephothong records to Dm_MonhocnghephothongDAO, so callers
 * never build the data-access object themselves. Each data method creates a new DAO from the
 * ConnectionString inherited from BaseDAO, makes one call and returns the result unchanged. That
 * connection string is the only state the methods share. CheckValidData is the only method with
 * logic of its own, and no write method calls it, so a caller that wants the check must run it
 * before Create, Update or Create_Update. Exceptions raised inside a method are caught and thrown
 * again, so callers get the same exception type that the check or the DAO produced.
 */
using System;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;
using System.Data;

namespace GalnoTix.BLL
{
    public class Dm_MonhocnghephothongBLL : BaseDAO
    {


        public Dm_MonhocnghephothongBLL()
        { }

        /// <summary>
        /// Passes the connection string to BaseDAO, and every DAO built below reads it back through
        /// base.ConnectionString.
        /// </summary>
        public Dm_MonhocnghephothongBLL(string strConnect)
            : base(strConnect)
        { }

        /// <summary>
        /// Kiem tra du lieu
        /// </summary>
        /// <param name="objDm_Monhocnghephothong"></param>
        public bool CheckValidData(Dm_Monhocnghephothong objDm_Monhocnghephothong)
        {
            try
            {
                // Because of Trim, an id made only of spaces counts as empty, so "  " fails like
                // "". A null id makes Trim throw, and that exception is rethrown below instead of
                // showing a dialog.
                if (objDm_Monhocnghephothong.Monhocnghephothongid.Trim() == "")
                {
                    // The user sees this label joined to the shared Messages.Msg_Error_CheckValid
                    // text. The method then returns false so the caller can stop before saving.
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
        /// Kiem tra Khóa chinh ID dua vao la tham so
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_MonhocnghephothongDAO objDAO = new Dm_MonhocnghephothongDAO(base.ConnectionString);
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public void Create(Dm_Monhocnghephothong objDm_Monhocnghephothong)
        {
            try
            {
                Dm_MonhocnghephothongDAO objDAO = new Dm_MonhocnghephothongDAO(base.ConnectionString);
                objDAO.Create(objDm_Monhocnghephothong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Update(Dm_Monhocnghephothong objDm_Monhocnghephothong)
        {
            try
            {
                Dm_MonhocnghephothongDAO objDAO = new Dm_MonhocnghephothongDAO(base.ConnectionString);
                objDAO.Update(objDm_Monhocnghephothong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Luu tru va cap nhat 
        /// </summary>
        /// <param name="objDm_Monhocnghephothong"></param>
        /// <param name="IsAddEdit"></param>
        public void Create_Update(Dm_Monhocnghephothong objDm_Monhocnghephothong, string IsAddEdit)
        {
            try
            {
                Dm_MonhocnghephothongDAO objDAO = new Dm_MonhocnghephothongDAO(base.ConnectionString);
                // IsAddEdit is passed on as given. This layer never reads it, so the DAO alone
                // decides what it means.
                objDAO.Create_Update(objDm_Monhocnghephothong, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Xoa mot ban Data
        /// </summary>
        /// <param name="objDm_Monhocnghephothong"></param>
        public void Delete(Dm_Monhocnghephothong objDm_Monhocnghephothong)
        {
            try
            {
                Dm_MonhocnghephothongDAO objDAO = new Dm_MonhocnghephothongDAO(base.ConnectionString);
                // This Delete overload takes the whole record, and the one below takes only the id
                // string. Both hand their argument straight to the DAO.
                objDAO.Delete(objDm_Monhocnghephothong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Xoa
        /// </summary>
        /// <param name="strIDEntity"></param>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_MonhocnghephothongDAO objDAO = new Dm_MonhocnghephothongDAO(base.ConnectionString);
                objDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lay ra may bang du lieu
        /// </summary>
        /// <param name="strFilterExp"></param>
        /// <returns></returns>
        public List<Dm_Monhocnghephothong> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_MonhocnghephothongDAO objDAO = new Dm_MonhocnghephothongDAO(base.ConnectionString);
                // strFilterExp reaches the DAO unchanged, and no filtering happens in this class.
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public Dm_Monhocnghephothong SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_MonhocnghephothongDAO objDAO = new Dm_MonhocnghephothongDAO(base.ConnectionString);
                // The DAO decides what comes back when no record matches the id. This method adds
                // no null check of its own.
                return objDAO.SelectOnlyOneEntityByID(strIDEntity);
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
                Dm_MonhocnghephothongDAO objDAO = new Dm_MonhocnghephothongDAO(base.ConnectionString);
                // Unlike SelectAllEntity, this returns the rows as a DataTable rather than as
                // entity objects.
                return objDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
