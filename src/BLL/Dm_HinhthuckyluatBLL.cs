/*
 * Business-layer front for Dm_Hinhthuckyluat records. Each data method builds a new
 * Dm_HinhthuckyluatDAO from the ConnectionString this object inherits from Common.BaseDAO, then
 * passes its arguments and result through unchanged. Apart from that connection string, no state
 * is kept between calls, so the constructor chosen decides which database every later call
 * reaches. CheckValidData is the only method with logic of its own: it checks the record's key and
 * tells the user about a blank one before returning false. Exceptions raised below are caught and
 * rethrown from this layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalnoTix.Entity;
using GalnoTix.DAL;
using Common;

namespace GalnoTix.BLL
{
    public class Dm_HinhthuckyluatBLL : Common.BaseDAO
    {
        public Dm_HinhthuckyluatBLL()
        {

        }

        /// <summary>
        /// Hands strConnect to the base class, so every DAO this object creates afterwards connects
        /// with it.
        /// </summary>
        public Dm_HinhthuckyluatBLL(string strConnect)
            : base(strConnect)
        {

        }

        /// <summary>
        /// Returns true when the record may be saved. When the key is blank, it shows a dialog and
        /// returns false. A null Hinhthuckyluatid makes Trim throw, and the catch rethrows that
        /// exception, so callers must pass a record whose key is set.
        /// </summary>
        public bool CheckValidData(Dm_Hinhthuckyluat objDm_Hinhthuckyluat)
        {

            try
            {
                // Whitespace counts as blank: "   " trims to "" and fails, while " 5 " trims to
                // "5" and passes.
                if (objDm_Hinhthuckyluat.Hinhthuckyluatid.Trim() == "")
                {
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
        /// Passes on the DAO's count of rows holding this key, so 0 means the key is free.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_HinhthuckyluatDAO objDm_HinhthuckyluatDAO = new Dm_HinhthuckyluatDAO(ConnectionString);
                return objDm_HinhthuckyluatDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public void Create(Dm_Hinhthuckyluat objDm_Hinhthuckyluat)
        {
            try
            {
                Dm_HinhthuckyluatDAO objDm_HinhthuckyluatDAO = new Dm_HinhthuckyluatDAO(ConnectionString);
                objDm_HinhthuckyluatDAO.Create(objDm_Hinhthuckyluat);

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        public void Update(Dm_Hinhthuckyluat objDm_Hinhthuckyluat)
        {
            try
            {
                Dm_HinhthuckyluatDAO objDm_HinhthuckyluatDAO = new Dm_HinhthuckyluatDAO(ConnectionString);
                objDm_HinhthuckyluatDAO.Update(objDm_Hinhthuckyluat);

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// IsAddEdit is forwarded untouched, so its accepted values are whatever the DAO and its
        /// stored procedure expect.
        /// </summary>
        public void Create_Update(Dm_Hinhthuckyluat objDm_Hinhthuckyluat, string IsAddEdit)
        {
            try
            {
                Dm_HinhthuckyluatDAO objDm_HinhthuckyluatDAO = new Dm_HinhthuckyluatDAO(ConnectionString);
                objDm_HinhthuckyluatDAO.Create_Update(objDm_Hinhthuckyluat, IsAddEdit);

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        public void Delete(Dm_Hinhthuckyluat objDm_Hinhthuckyluat)
        {
            try
            {
                Dm_HinhthuckyluatDAO objDm_HinhthuckyluatDAO = new Dm_HinhthuckyluatDAO(ConnectionString);
                objDm_HinhthuckyluatDAO.Delete(objDm_Hinhthuckyluat);

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Deletes by key alone, for callers that do not hold a loaded entity.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_HinhthuckyluatDAO objDm_HinhthuckyluatDAO = new Dm_HinhthuckyluatDAO(ConnectionString);
                objDm_HinhthuckyluatDAO.Delete(strIDEntity);

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        public List<Dm_Hinhthuckyluat> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_HinhthuckyluatDAO objDm_HinhthuckyluatDAO = new Dm_HinhthuckyluatDAO(ConnectionString);
                return objDm_HinhthuckyluatDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Returns exactly what the DAO yields for this key, with no checking of its own.
        /// </summary>
        public Dm_Hinhthuckyluat SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_HinhthuckyluatDAO objDm_HinhthuckyluatDAO = new Dm_HinhthuckyluatDAO(ConnectionString);
                return objDm_HinhthuckyluatDAO.SelectOnlyOneEntityByID(strIDEntity);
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
                Dm_HinhthuckyluatDAO objDm_HinhthuckyluatDAO = new Dm_HinhthuckyluatDAO(ConnectionString);
                return objDm_HinhthuckyluatDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }



    }
}
