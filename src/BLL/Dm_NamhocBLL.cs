/*
 * Business-layer front for Dm_Namhoc records. CheckValidData requires only a non-blank Namhocid
 * and shows a dialog when it is missing. All other methods build a new Dm_NamhocDAO from the
 * inherited ConnectionString and forward the call, returning the DAO's result as-is. Nothing but
 * that connection string is shared between calls. Any exception is caught and rethrown to the
 * caller. The write methods do not validate, so callers must call CheckValidData themselves before
 * saving.
 */
using System;
using System.Collections.Generic;
using Common;
using System.Data;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Purpose: This is a business layer
    /// </summary>
    public class Dm_NamhocBLL : BaseDAO
    {
        #region Constructor
        /// <summary>
        /// BaseDAO's parameterless constructor decides the connection string that every DAO created
        /// here will use.
        /// </summary>
        public Dm_NamhocBLL() : base() { }
        /// <summary>
        /// Hands the given connection string to BaseDAO for later reads through ConnectionString.
        /// </summary>
        public Dm_NamhocBLL(string strConnect) : base(strConnect) { }
        #endregion

        #region Delare function
        //Check Condition for valid data
        public bool CheckValidData(Dm_Namhoc objDm_Namhoc)
        {
            // If Namhocid is null, Trim() throws and the exception goes back to the caller instead
            // of producing false.
            try 
            {
                //Check empty data
                if (objDm_Namhoc.Namhocid.Trim() == "")
                {
                    // Whitespace-only ids count as blank because of Trim(). This is the only field
                    // checked, so a record with just an id passes.
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
                    return false;
                }
                // Reaching here says nothing about whether the id already exists; CheckIDExitsInDB
                // checks that separately.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        // Check exist data in database
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                // A fresh DAO per call means no connection or object is reused across methods.
                Dm_NamhocDAO objDAO = new Dm_NamhocDAO(ConnectionString);
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        
        //Add new an object
        public void Create(Dm_Namhoc objDm_Namhoc)
        {
            try
            {
                Dm_NamhocDAO objDAO = new Dm_NamhocDAO(ConnectionString);
                objDAO.Create(objDm_Namhoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Update an instance of Dm_Namhoc
        public void Update(Dm_Namhoc objDm_Namhoc)
        {
            try
            {
                Dm_NamhocDAO objDAO = new Dm_NamhocDAO(ConnectionString);
                objDAO.Update(objDm_Namhoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Create or update an instance of Dm_Namhoc
        public void Create_Update(Dm_Namhoc objDm_Namhoc, string IsAddEdit)
        {
            try
            {
                Dm_NamhocDAO objDAO = new Dm_NamhocDAO(ConnectionString);
                // IsAddEdit is forwarded unchanged, and its interpretation belongs to the DAO.
                objDAO.Create_Update(objDm_Namhoc, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Delete a instance of Dm_NamhocInfo
        public void Delete(Dm_Namhoc objDm_Namhoc)
        {
            try
            {
                Dm_NamhocDAO objDAO = new Dm_NamhocDAO(ConnectionString);
                objDAO.Delete(objDm_Namhoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Delete a instance of Dm_NamhocInfo
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_NamhocDAO objDAO = new Dm_NamhocDAO(ConnectionString);
                // Deletes by key only, for callers without a loaded Dm_Namhoc.
                objDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Select List Of Instance of Dm_NamhocInfo
        public List<Dm_Namhoc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_NamhocDAO objDAO = new Dm_NamhocDAO(ConnectionString);
                // strFilterExp reaches the DAO with no checking here.
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Select a instance of Dm_NamhocInfo
        public Dm_Namhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_NamhocDAO objDAO = new Dm_NamhocDAO(ConnectionString);
                return objDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Load data into list
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_NamhocDAO objDAO = new Dm_NamhocDAO(ConnectionString);
                // Same kind of filter as SelectAllEntity, but the result comes back as a DataTable
                // of rows.
                return objDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
