/*
 * Validates and forwards Dm_Tinhtranghocsinh records to Dm_TinhtranghocsinhDAO, keyed by the
 * single string Tinhtranghocsinhid. Each data method builds its own DAO from the ConnectionString
 * held by BaseDAO, calls one DAO method and returns the result. The connection string is therefore
 * the only state shared across calls. CheckValidData runs only when a caller invokes it, and
 * Create, Update and Create_Update save whatever record they receive. Exceptions from the check or
 * the DAO are caught and rethrown, so the caller receives the same exception type.
 */
using System;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;
using System.Data;

namespace GalnoTix.BLL
{
    public class Dm_TinhtranghocsinhBLL : BaseDAO
    {
        public Dm_TinhtranghocsinhBLL()
        { }

        /// <summary>
        /// Hands the connection string to BaseDAO, and every method below builds its DAO from
        /// base.ConnectionString.
        /// </summary>
        public Dm_TinhtranghocsinhBLL(string strConnect)
            : base(strConnect)
        { }

        /// <summary>
        /// Kiem tra du lieu
        /// </summary>
        /// <param name="objDm_Tinhtranghocsinh"></param>
        /// <returns></returns>
        public bool CheckValidData(Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh)
        {
            try
            {
                // Trim makes an id made only of spaces fail just like an empty one. A null id
                // throws inside Trim and is rethrown below.
                if (objDm_Tinhtranghocsinh.Tinhtranghocsinhid.Trim() == "")
                {
                    // The label is joined to the shared Messages.Msg_Error_CheckValid text. The
                    // false that follows tells the caller not to save.
                    Messages.ShowDialog("Mã tình trạng học sinh" + Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors such as a null id are rethrown here instead of producing a dialog, so the
                // caller gets an exception rather than false.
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
                Dm_TinhtranghocsinhDAO objDAO = new Dm_TinhtranghocsinhDAO(base.ConnectionString);
                // The count comes straight from Dm_TinhtranghocsinhDAO.CheckIDExitsInDB and is not
                // changed here.
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Luu tru va cap nhat 
        /// </summary>
        /// <param name="objDm_Tinhtranghocsinh"></param>
        public void Create(Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh)
        {
            try
            {
                Dm_TinhtranghocsinhDAO objDAO = new Dm_TinhtranghocsinhDAO(base.ConnectionString);
                // Create and Update each call their own DAO method. Create_Update below is the one
                // that takes a mode string.
                objDAO.Create(objDm_Tinhtranghocsinh);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cap nhat
        /// </summary>
        /// <param name="objDm_Tinhtranghocsinh"></param>
        public void Update(Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh)
        {
            try
            {
                Dm_TinhtranghocsinhDAO objDAO = new Dm_TinhtranghocsinhDAO(base.ConnectionString);
                objDAO.Update(objDm_Tinhtranghocsinh);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cap nhat trùng
        /// </summary>
        /// <param name="objDm_Tinhtranghocsinh"></param>
        /// <param name="IsAddEdit"></param>
        public void Create_Update(Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh, string IsAddEdit)
        {
            try
            {
                Dm_TinhtranghocsinhDAO objDAO = new Dm_TinhtranghocsinhDAO(base.ConnectionString);
                // IsAddEdit is not read in this class. Whatever string the caller passes reaches
                // the DAO unchanged.
                objDAO.Create_Update(objDm_Tinhtranghocsinh, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Xoa
        /// </summary>
        /// <param name="objDm_Tinhtranghocsinh"></param>
        public void Delete(Dm_Tinhtranghocsinh objDm_Tinhtranghocsinh)
        {
            try
            {
                Dm_TinhtranghocsinhDAO objDAO = new Dm_TinhtranghocsinhDAO(base.ConnectionString);
                // This overload passes the whole record, and the overload below passes only its
                // id. Both delete through the DAO.
                objDAO.Delete(objDm_Tinhtranghocsinh);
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
                Dm_TinhtranghocsinhDAO objDAO = new Dm_TinhtranghocsinhDAO(base.ConnectionString);
                objDAO.Delete(strIDEntity);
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
        public List<Dm_Tinhtranghocsinh> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_TinhtranghocsinhDAO objDAO = new Dm_TinhtranghocsinhDAO(base.ConnectionString);
                // The filter expression is passed through as is, and this layer neither builds nor
                // checks it.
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
        public Dm_Tinhtranghocsinh SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_TinhtranghocsinhDAO objDAO = new Dm_TinhtranghocsinhDAO(base.ConnectionString);
                // This method does no null check, so what a caller gets for an unknown id depends
                // on the DAO.
                return objDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Load dieu kien
        /// </summary>
        /// <param name="strFilterExp"></param>
        /// <returns></returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_TinhtranghocsinhDAO objDAO = new Dm_TinhtranghocsinhDAO(base.ConnectionString);
                // Unlike SelectAllEntity, the rows come back as a DataTable and not as entity
                // objects.
                return objDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
