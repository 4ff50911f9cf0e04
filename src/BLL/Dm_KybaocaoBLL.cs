/*
 * Business-layer front for Dm_Kybaocao records, with the same shape as the other catalogue
 * classes. CheckValidData is a purely in-memory check that requires only a non-blank Kybaocaoid
 * and reports failure through a dialog. Every other method creates a new Dm_KybaocaoDAO from the
 * inherited ConnectionString, calls the matching DAO method and returns its result unchanged.
 * Exceptions from the DAO or the checks are caught and rethrown to the caller. Creating, updating
 * and deleting never run the validation themselves.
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
    public class Dm_KybaocaoBLL : BaseDAO
    {
        #region Constructor
        /// <summary>
        /// Relies on BaseDAO's parameterless constructor to supply the connection string used by
        /// every DAO below.
        /// </summary>
        public Dm_KybaocaoBLL() : base() { }
        /// <summary>
        /// Stores the caller's connection string in BaseDAO, where ConnectionString reads it for
        /// each DAO.
        /// </summary>
        public Dm_KybaocaoBLL(string strConnect) : base(strConnect) { }
        #endregion

        #region Delare function
        //Check Condition for valid data
        public bool CheckValidData(Dm_Kybaocao objDm_Kybaocao)
        {
            // A null Kybaocaoid makes Trim() throw, and the exception is rethrown to the caller
            // rather than turned into false.
            try 
            {
                //Check empty data
                if (objDm_Kybaocao.Kybaocaoid.Trim() == "")
                {
                    // Because of Trim(), an id of "   " fails just like "". The id is the only
                    // required field here, with no name check.
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
                    return false;
                }
                // Only the id's presence is confirmed; whether it already exists is checked
                // separately by CheckIDExitsInDB.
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
                // Each call opens its own DAO, so nothing is cached between checks and writes.
                Dm_KybaocaoDAO objDAO = new Dm_KybaocaoDAO(ConnectionString);
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        
        //Add new an object
        public void Create(Dm_Kybaocao objDm_Kybaocao)
        {
            try
            {
                Dm_KybaocaoDAO objDAO = new Dm_KybaocaoDAO(ConnectionString);
                objDAO.Create(objDm_Kybaocao);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Update an instance of Dm_Kybaocao
        public void Update(Dm_Kybaocao objDm_Kybaocao)
        {
            try
            {
                Dm_KybaocaoDAO objDAO = new Dm_KybaocaoDAO(ConnectionString);
                objDAO.Update(objDm_Kybaocao);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Create or update an instance of Dm_Kybaocao
        public void Create_Update(Dm_Kybaocao objDm_Kybaocao, string IsAddEdit)
        {
            try
            {
                Dm_KybaocaoDAO objDAO = new Dm_KybaocaoDAO(ConnectionString);
                // IsAddEdit is not inspected here; the DAO alone decides what it means.
                objDAO.Create_Update(objDm_Kybaocao, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Delete a instance of Dm_KybaocaoInfo
        public void Delete(Dm_Kybaocao objDm_Kybaocao)
        {
            try
            {
                Dm_KybaocaoDAO objDAO = new Dm_KybaocaoDAO(ConnectionString);
                objDAO.Delete(objDm_Kybaocao);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Delete a instance of Dm_KybaocaoInfo
        public void Delete(string strIDEntity)
        {
            try
            {
                // Overload for deleting by key when no Dm_Kybaocao instance is at hand.
                Dm_KybaocaoDAO objDAO = new Dm_KybaocaoDAO(ConnectionString);
                objDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Select List Of Instance of Dm_KybaocaoInfo
        public List<Dm_Kybaocao> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_KybaocaoDAO objDAO = new Dm_KybaocaoDAO(ConnectionString);
                // The filter string is passed through unvalidated.
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Select a instance of Dm_KybaocaoInfo
        public Dm_Kybaocao SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_KybaocaoDAO objDAO = new Dm_KybaocaoDAO(ConnectionString);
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
                Dm_KybaocaoDAO objDAO = new Dm_KybaocaoDAO(ConnectionString);
                // Returns the DAO's DataTable rather than typed Dm_Kybaocao objects.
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
