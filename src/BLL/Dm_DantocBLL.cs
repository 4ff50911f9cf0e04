/*
 * Business-layer front for Dm_Dantoc records. CheckValidData checks the required fields in memory
 * and reports the first blank one through a dialog. Every other method builds a fresh Dm_DantocDAO
 * from the inherited ConnectionString and passes its arguments and result through unchanged. No
 * DAO is kept between calls, so the connection string chosen at construction is the only state the
 * methods share. The write methods never call CheckValidData, so validation happens only when a
 * caller runs it first.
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
    public class Dm_DantocBLL : BaseDAO
    {
        #region Constructor
        /// <summary>
        /// Leaves the connection string to BaseDAO's parameterless constructor, and every DAO built
        /// later uses whatever that sets.
        /// </summary>
        public Dm_DantocBLL() : base() { }
        /// <summary>
        /// The given string goes to BaseDAO and is read back through ConnectionString each time a
        /// DAO is created.
        /// </summary>
        public Dm_DantocBLL(string strConnect) : base(strConnect) { }
        #endregion

        #region Delare function
        //Check Condition for valid data
        public bool CheckValidData(Dm_Dantoc objDm_Dantoc)
        {
            // A null Dantocid or Tendantoc makes Trim() throw, and that exception reaches the
            // caller instead of becoming a false result.
            try 
            {
                //Check empty data
                if (objDm_Dantoc.Dantocid.Trim() == "")
                {
                    // Trim() makes whitespace-only values count as empty. The id is checked before
                    // the name, so if both are blank (for example "  " and "") only the id message
                    // is shown.
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
                    return false;
                }
                if (objDm_Dantoc.Tendantoc.Trim() == "")
                {
                    Messages.ShowDialog("Tên " + Messages.Msg_Error_CheckValid);
                    return false;
                }                
                
                // True means both fields hold non-whitespace text. Whether the id already exists
                // is not checked here; that is CheckIDExitsInDB's job.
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
                Dm_DantocDAO objDAO = new Dm_DantocDAO(ConnectionString);
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        
        //Add new an object
        public void Create(Dm_Dantoc objDm_Dantoc)
        {
            try
            {
                Dm_DantocDAO objDAO = new Dm_DantocDAO(ConnectionString);
                objDAO.Create(objDm_Dantoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Update an instance of Dm_Dantoc
        public void Update(Dm_Dantoc objDm_Dantoc)
        {
            try
            {
                Dm_DantocDAO objDAO = new Dm_DantocDAO(ConnectionString);
                objDAO.Update(objDm_Dantoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Create or update an instance of Dm_Dantoc
        public void Create_Update(Dm_Dantoc objDm_Dantoc, string IsAddEdit)
        {
            try
            {
                Dm_DantocDAO objDAO = new Dm_DantocDAO(ConnectionString);
                // IsAddEdit is passed through untouched, so how it is interpreted is left entirely
                // to the DAO.
                objDAO.Create_Update(objDm_Dantoc, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Delete a instance of Dm_DantocInfo
        public void Delete(Dm_Dantoc objDm_Dantoc)
        {
            try
            {
                Dm_DantocDAO objDAO = new Dm_DantocDAO(ConnectionString);
                objDAO.Delete(objDm_Dantoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Delete a instance of Dm_DantocInfo
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_DantocDAO objDAO = new Dm_DantocDAO(ConnectionString);
                // Deletes by key alone, for callers that hold only the id rather than a loaded
                // Dm_Dantoc.
                objDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Select List Of Instance of Dm_DantocInfo
        public List<Dm_Dantoc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_DantocDAO objDAO = new Dm_DantocDAO(ConnectionString);
                // strFilterExp is forwarded as-is, so its accepted syntax is whatever the DAO
                // allows.
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Select a instance of Dm_DantocInfo
        public Dm_Dantoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_DantocDAO objDAO = new Dm_DantocDAO(ConnectionString);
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
                Dm_DantocDAO objDAO = new Dm_DantocDAO(ConnectionString);
                // Takes the same kind of filter as SelectAllEntity but returns the DAO's
                // DataTable, for callers that want rows instead of Dm_Dantoc objects.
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
