/*
 * Business-layer front for one record type. Every data method builds a fresh Dm_CaptruongDAO from
 * the connection string held by BaseDAO, then passes its argument and the DAO's result through
 * unchanged, so this class keeps no state beyond that string. CheckValidData is the only method
 * with logic of its own: it tests the id and tells the user about a failure by dialog. Any
 * exception from the DAO or the check is caught and thrown again, so callers receive the same
 * exception object.
 */
using System;
using System.Collections.Generic;

using GalnoTix.DAL;
using GalnoTix.Entity;
using Common;
using System.Data;
namespace GalnoTix.BLL
{
    /// <summary>
    /// Describe all method, field, property of Dm_Captruong
    /// </summary>
    public class Dm_CaptruongBLL : BaseDAO
    {
        /// <summary>
        /// Leaves the connection string to whatever BaseDAO's parameterless constructor sets.
        /// </summary>
        public Dm_CaptruongBLL() { }

        /// <summary>
        /// BaseDAO stores the given connection string, and each method below reads it back as
        /// base.ConnectionString.
        /// </summary>
        public Dm_CaptruongBLL(string strConnect)
            : base(strConnect)
        {

        }
        /// <summary>Check valid data
        /// </summary>
        /// <returns> 
        /// true: if is valid
        /// fasle: if is invalid
        /// </returns>
        public bool CheckValidData(Dm_Captruong objDm_Captruong)
        {
            try
            {
                // Trim makes an id of only spaces count as empty, e.g. "  " becomes "" and fails.
                // A null id throws NullReferenceException here, which the catch passes on instead
                // of returning false.
                if (objDm_Captruong.Captruongid.Trim() == "") // kiem tra nhung fields esmpty
                {
                    // The dialog text is a fixed prefix joined to the shared
                    // Messages.Msg_Error_CheckValid text. The user is told here, so a caller only
                    // has to act on the false result.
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
        /// <summary>Check exits ID in Database
        /// </summary>
        /// <param name="strID">ID need check to Database</param>
        /// <returns>number of rows with this ID in Database, 0 if none</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                // A new DAO per call means nothing is cached between calls. The DAO's count is
                // returned as is, so 0 means the id is not yet used.
                Dm_CaptruongDAO objDm_CaptruongDAO = new Dm_CaptruongDAO(base.ConnectionString);
                return objDm_CaptruongDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>Create </summary>
        public void Create(Dm_Captruong objDm_Captruong)
        {
            try
            {
                Dm_CaptruongDAO objDm_CaptruongDAO = new Dm_CaptruongDAO(base.ConnectionString);
                objDm_CaptruongDAO.Create(objDm_Captruong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary> Update 
        /// </summary>
        public void Update(Dm_Captruong objDm_Captruong)
        {
            try
            {
                Dm_CaptruongDAO objDm_CaptruongDAO = new Dm_CaptruongDAO(base.ConnectionString);
                objDm_CaptruongDAO.Update(objDm_Captruong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>Create_Update </summary>
        public void Create_Update(Dm_Captruong objDm_Captruong, string IsAddEdit)
        {
            try
            {
                Dm_CaptruongDAO objDm_CaptruongDAO = new Dm_CaptruongDAO(base.ConnectionString);
                // IsAddEdit is passed through without any check; its accepted values are decided
                // by the DAO and the database.
                objDm_CaptruongDAO.Create_Update(objDm_Captruong, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <param name="objDm_Captruong">used objDm_Captruong.Captruongid </param>
        public void Delete(Dm_Captruong objDm_Captruong)
        {
            try
            {
                Dm_CaptruongDAO objDm_CaptruongDAO = new Dm_CaptruongDAO(base.ConnectionString);
                objDm_CaptruongDAO.Delete(objDm_Captruong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <param name="strIDEntity">Captruong Id</param>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_CaptruongDAO objDm_CaptruongDAO = new Dm_CaptruongDAO(base.ConnectionString);
                objDm_CaptruongDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Select all
        /// </summary>
        /// <param name="strFilterExp">filer expression</param>
        public List<Dm_Captruong> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_CaptruongDAO objDm_CaptruongDAO = new Dm_CaptruongDAO(base.ConnectionString);
                // The filter string goes to the DAO unchanged; an empty or null filter is dealt
                // with there, not here.
                return objDm_CaptruongDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// select one line
        /// </summary>
        /// <param name="strIDEntity">Captruong Id</param>
        public Dm_Captruong SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_CaptruongDAO objDm_CaptruongDAO = new Dm_CaptruongDAO(base.ConnectionString);
                return objDm_CaptruongDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Load data into List items control 
        /// </summary>
        /// <param name="strFilterExp">filer expression</param>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_CaptruongDAO objDm_CaptruongDAO = new Dm_CaptruongDAO(base.ConnectionString);
                return objDm_CaptruongDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
