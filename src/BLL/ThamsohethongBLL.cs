/*
 * Business-layer wrapper for Thamsohethong records. Apart from one validation check, each public
 * method builds a new ThamsohethongDAO from this object's own ConnectionString, passes the call
 * straight to it and returns its result. No state is kept between calls except the inherited
 * connection string, so each call stands alone and calls may come in any order. Exceptions from
 * the data layer are caught and thrown on to the caller with the same type.
 */
using System;
using System.Collections.Generic;
using GalnoTix.DAL;
using Common;
using System.Data;
using System.Windows.Forms;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Derives from BaseDAO only to hold a connection string, which it passes to every
    /// ThamsohethongDAO it creates.
    /// </summary>
    public class ThamsohethongBLL : BaseDAO
    {
        /// <summary>
        /// Leaves the connection string to whatever BaseDAO's parameterless constructor sets.
        /// </summary>
        public ThamsohethongBLL() { }
        public ThamsohethongBLL(string strConnect) : base(strConnect) { }
        #region Validation
        /// <summary>
        /// Returns false after a warning box when Donvisudungid is empty or only whitespace, so "
        /// " trims to "" and fails, while any other text passes. A null Donvisudungid makes Trim
        /// throw, and the catch passes that exception on instead of returning false.
        /// MessageBox.Show is modal, so the call blocks until the user closes the box.
        /// </summary>
        public bool CheckValidData(GalnoTix.Entity.Thamsohethong objThamsohethong)
        {
            try
            {
                if (objThamsohethong.Donvisudungid.Trim() == "")
                {
                    MessageBox.Show("Chọn mã đơn vị sử dụng","Cảnh báo");
                    return false;
                }
                
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //CHECK ID
        public int CheckIDExitsInDB(string strID)
        {

            try
            {
                // A new DAO is made on every call and holds nothing but the connection string, so
                // no DAO instance is shared between calls.
                GalnoTix.DAL.ThamsohethongDAO objLevelDAO = new GalnoTix.DAL.ThamsohethongDAO(base.ConnectionString);
                return objLevelDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //End CHECK ID
        #endregion
        #region Auto

        public void Create(GalnoTix.Entity.Thamsohethong objThamsohethong)
        {
            try
            {
                GalnoTix.DAL.ThamsohethongDAO objLevelDAO = new GalnoTix.DAL.ThamsohethongDAO(base.ConnectionString);
                objLevelDAO.Create(objThamsohethong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public void Update(GalnoTix.Entity.Thamsohethong objThamsohethong)
        {
            try
            {
                GalnoTix.DAL.ThamsohethongDAO objLevelDAO = new GalnoTix.DAL.ThamsohethongDAO(base.ConnectionString);
                objLevelDAO.Update(objThamsohethong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// IsAddEdit goes to the DAO untouched; this layer does not check its value, so what each
        /// value means is left to the DAO.
        /// </summary>
        public void Create_Update(GalnoTix.Entity.Thamsohethong objThamsohethong, string IsAddEdit)
        {
            try
            {
                GalnoTix.DAL.ThamsohethongDAO objLevelDAO = new GalnoTix.DAL.ThamsohethongDAO(base.ConnectionString);
                objLevelDAO.Create_Update(objThamsohethong, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Deletes by passing the whole entity; the overload below takes only the id string.
        /// </summary>
        public void Delete(GalnoTix.Entity.Thamsohethong objThamsohethong)
        {
            try
            {
                GalnoTix.DAL.ThamsohethongDAO objLevelDAO = new GalnoTix.DAL.ThamsohethongDAO(base.ConnectionString);
                objLevelDAO.Delete(objThamsohethong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete one entity
        /// </summary>
        /// <param name="strIDEntity"></param>
        public void Delete(string strIDEntity)
        {
            try
            {
                GalnoTix.DAL.ThamsohethongDAO objLevelDAO = new GalnoTix.DAL.ThamsohethongDAO(base.ConnectionString);
                objLevelDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// strFilterExp is forwarded as given; this layer neither checks nor changes it.
        /// </summary>
        public List<GalnoTix.Entity.Thamsohethong> SelectAllEntity(string strFilterExp)
        {
            try
            {
                GalnoTix.DAL.ThamsohethongDAO objLevelDAO = new GalnoTix.DAL.ThamsohethongDAO(base.ConnectionString);
                return objLevelDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Select one entity
        /// </summary>
        public GalnoTix.Entity.Thamsohethong SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                GalnoTix.DAL.ThamsohethongDAO objLevelDAO = new GalnoTix.DAL.ThamsohethongDAO(base.ConnectionString);
                return objLevelDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Unlike SelectAllEntity, this hands back the DAO's DataTable rather than a typed list.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                GalnoTix.DAL.ThamsohethongDAO objThamsohethongDAO = new GalnoTix.DAL.ThamsohethongDAO(base.ConnectionString);
                return objThamsohethongDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
#endregion
    }
}
