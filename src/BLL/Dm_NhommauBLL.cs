/*
 * Checks and forwards Dm_Nhommau records to Dm_NhommauDAO, contributing only a check that the ID
 * is not blank before saving. A caller calls CheckValidData, may call CheckIDExitsInDB, then
 * writes through Create, Update, Create_Update or one of the two Delete overloads, and reads
 * through SelectAllEntity, SelectOnlyOneEntityByID or Load_Items_Into_List. Every method builds a
 * new Dm_NhommauDAO from the inherited ConnectionString when it runs, so no DAO instance is kept
 * between calls. Failures are caught and thrown again to the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    #region Class Dm_Nhommau
    /// <summary>
    /// Adds no fields to BaseDAO; the inherited ConnectionString is the only state its methods use.
    /// </summary>
    public class Dm_NhommauBLL : BaseDAO
    {
        /// <summary>
        /// Leaves ConnectionString as BaseDAO's default constructor sets it; each data method reads
        /// it only when called.
        /// </summary>
        public Dm_NhommauBLL() 
        {
        }
        /// <summary>
        /// strConnect is stored by BaseDAO and later used to build each DAO.
        /// </summary>
        public Dm_NhommauBLL(string strConnect) : base(strConnect)
        {
        }

        #region  Check valid data before save
        /// <summary>
        /// Fails when Nhommauid is empty after trimming. For example, "  " becomes "", which shows
        /// the dialog and returns false, while " O " passes. The trimmed value is only compared. A
        /// null entity or ID throws at Trim, and the catch passes it on.
        /// </summary>
        public bool CheckValidData(Dm_Nhommau objDm_Nhommau)
        {
            try
            {
                //Check empty for entity ID
                if (objDm_Nhommau.Nhommauid.Trim() == string.Empty)
                {
                    // Unlike the shorter label used for other records, this message names this
                    // record's ID before Messages.Msg_Error_CheckValid; the false return is what
                    // the caller acts on.
                    Messages.ShowDialog("Mã nhóm máu "+Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // This catch-and-throw ends every method in the class, so no exception is logged
                // or swallowed here.
                throw ex;
            }
        }
        #endregion

        #region Check an entity is exited in Database
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_NhommauDAO objDm_NhommauDAO = new Dm_NhommauDAO(ConnectionString);
                // Returns the DAO's integer without change; its meaning is defined by
                // Dm_NhommauDAO.
                return objDm_NhommauDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Create
        /// <summary>
        /// Does not call CheckValidData, so callers needing the blank-ID check must run it first.
        /// </summary>
        public void Create(Dm_Nhommau objDm_Nhommau)
        {
            try
            {
                Dm_NhommauDAO objDm_NhommauDAO = new Dm_NhommauDAO(ConnectionString);
                objDm_NhommauDAO.Create(objDm_Nhommau);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Update
        public void Update(Dm_Nhommau objDm_Nhommau)
        {
            try
            {
                Dm_NhommauDAO objDm_NhommauDAO = new Dm_NhommauDAO(ConnectionString);
                objDm_NhommauDAO.Update(objDm_Nhommau);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Create or update a record
        public void Create_Update(Dm_Nhommau objDm_Nhommau, string IsAddEdit)
        {
            try
            {
                Dm_NhommauDAO objDm_NhommauDAO = new Dm_NhommauDAO(ConnectionString);
                // IsAddEdit reaches the DAO unchanged; its recognised values are set there.
                objDm_NhommauDAO.Create_Update(objDm_Nhommau, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Delete
        public void Delete(Dm_Nhommau objDm_Nhommau)
        {
            try
            {
                Dm_NhommauDAO objDm_NhommauDAO = new Dm_NhommauDAO(ConnectionString);
                objDm_NhommauDAO.Delete(objDm_Nhommau);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by ID string, whereas the overload above hands over the whole entity.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_NhommauDAO objDm_NhommauDAO = new Dm_NhommauDAO(ConnectionString);
                objDm_NhommauDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region SelectAllEntity
        /// <summary>
        /// Get all entity
        /// </summary>
        /// <param name="strFilterExp">Filter expression</param>
        /// <returns>Collection data query</returns>
        public List<Dm_Nhommau> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_NhommauDAO objDm_NhommauDAO = new Dm_NhommauDAO(ConnectionString);
                // The filter expression goes through untouched; its format is whatever the DAO
                // accepts.
                return objDm_NhommauDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SelectOnlyOneEntityByID
        /// <summary>
        /// Get only one entity by ID
        /// </summary>
        /// <param name="strIDEntity">Entity ID</param>
        /// <returns>Entity found</returns>
        public Dm_Nhommau SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_NhommauDAO objDm_NhommauDAO = new Dm_NhommauDAO(ConnectionString);
                // Whether an unmatched ID returns null or throws depends on the DAO.
                return objDm_NhommauDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region GetDataForList
        /// <summary>
        /// Get data into a list
        /// </summary>
        /// <param name="strFilterExp">Filter expression</param>
        /// <returns>Table data</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_NhommauDAO objDm_NhommauDAO = new Dm_NhommauDAO(ConnectionString);
                // Delivers the DAO's rows as a DataTable instead of a typed list.
                return objDm_NhommauDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
    #endregion
}
