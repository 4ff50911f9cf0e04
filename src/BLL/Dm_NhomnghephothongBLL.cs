/*
 * Checks and forwards Dm_Nhomnghephothong records to Dm_NhomnghephothongDAO, with a blank-ID check
 * as its only logic of its own. The expected sequence is CheckValidData, optionally
 * CheckIDExitsInDB, then a write method. Reads return either typed entities or a DataTable from
 * Load_Items_Into_List. Each method constructs a new DAO from BaseDAO's ConnectionString at the
 * moment it runs, so instances keep no DAO or connection between calls. Every caught exception is
 * thrown again, leaving error handling to the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL {
    #region Class Dm_Nhomnghephothong
    /// <summary>
    /// Has no fields of its own; each method reads only the inherited ConnectionString.
    /// </summary>
    public class Dm_NhomnghephothongBLL : BaseDAO {
        /// <summary>
        /// ConnectionString then comes from BaseDAO's parameterless constructor and must be usable
        /// before any data method runs.
        /// </summary>
        public Dm_NhomnghephothongBLL() { }
        /// <summary>
        /// strConnect goes to BaseDAO and is read by every DAO created below.
        /// </summary>
        public Dm_NhomnghephothongBLL(string strConnect)
            : base(strConnect) {
        }

        #region  Check valid data before save
        /// <summary>
        /// Nhomnghephothongid fails when trimming leaves nothing: "   " gives a dialog and false,
        /// while "G1" or " G1 " returns true. Nothing is written back to the entity. A null entity
        /// or ID throws inside the try and the catch rethrows it.
        /// </summary>
        public bool CheckValidData(Dm_Nhomnghephothong objDm_Nhomnghephothong) {
            try {
                //Check empty for entity ID
                if (objDm_Nhomnghephothong.Nhomnghephothongid.Trim() == string.Empty)
                {
                    // The dialog text is a fixed label concatenated directly with
                    // Messages.Msg_Error_CheckValid; the boolean result, not the dialog, halts the
                    // save.
                    Messages.ShowDialog("Mã nghề phổ thông" + Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex) {
                // Same catch-and-throw as every other method, so the exception always reaches the
                // caller.
                throw ex;
            }
        }
        #endregion

        #region Check an entity is exited in Database
        public int CheckIDExitsInDB(string strID) {
            try {
                Dm_NhomnghephothongDAO objDm_NhomnghephothongDAO = new Dm_NhomnghephothongDAO(ConnectionString);
                // Returns whatever integer the DAO produces; the DAO defines its meaning.
                return objDm_NhomnghephothongDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region Create
        /// <summary>
        /// CheckValidData is not called here, so a blank ID is only refused if the caller validated
        /// first.
        /// </summary>
        public void Create(Dm_Nhomnghephothong objDm_Nhomnghephothong) {
            try {
                Dm_NhomnghephothongDAO objDm_NhomnghephothongDAO = new Dm_NhomnghephothongDAO(ConnectionString);
                objDm_NhomnghephothongDAO.Create(objDm_Nhomnghephothong);
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Forwards without checks; behaviour for a row that does not exist belongs to the DAO.
        /// </summary>
        public void Update(Dm_Nhomnghephothong objDm_Nhomnghephothong) {
            try {
                Dm_NhomnghephothongDAO objDm_NhomnghephothongDAO = new Dm_NhomnghephothongDAO(ConnectionString);
                objDm_NhomnghephothongDAO.Update(objDm_Nhomnghephothong);
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region Create or update a record
        public void Create_Update(Dm_Nhomnghephothong objDm_Nhomnghephothong, string IsAddEdit) {
            try {
                Dm_NhomnghephothongDAO objDm_NhomnghephothongDAO = new Dm_NhomnghephothongDAO(ConnectionString);
                // IsAddEdit is forwarded unchanged, and the DAO alone decides between insert and
                // update.
                objDm_NhomnghephothongDAO.Create_Update(objDm_Nhomnghephothong, IsAddEdit);
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion
        #region Delete
        public void Delete(Dm_Nhomnghephothong objDm_Nhomnghephothong) {
            try {
                Dm_NhomnghephothongDAO objDm_NhomnghephothongDAO = new Dm_NhomnghephothongDAO(ConnectionString);
                objDm_NhomnghephothongDAO.Delete(objDm_Nhomnghephothong);
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by ID string only, unlike the entity-taking overload above.
        /// </summary>
        public void Delete(string strIDEntity) {
            try {
                Dm_NhomnghephothongDAO objDm_NhomnghephothongDAO = new Dm_NhomnghephothongDAO(ConnectionString);
                objDm_NhomnghephothongDAO.Delete(strIDEntity);
            }
            catch (Exception ex) {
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
        public List<Dm_Nhomnghephothong> SelectAllEntity(string strFilterExp) {
            try {
                Dm_NhomnghephothongDAO objDm_NhomnghephothongDAO = new Dm_NhomnghephothongDAO(ConnectionString);
                // strFilterExp is forwarded verbatim with no checks in this layer.
                return objDm_NhomnghephothongDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex) {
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
        public Dm_Nhomnghephothong SelectOnlyOneEntityByID(string strIDEntity) {
            try {
                Dm_NhomnghephothongDAO objDm_NhomnghephothongDAO = new Dm_NhomnghephothongDAO(ConnectionString);
                // The result for a missing ID is whatever the DAO returns or throws.
                return objDm_NhomnghephothongDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex) {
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
        public DataTable Load_Items_Into_List(string strFilterExp) {
            try {
                Dm_NhomnghephothongDAO objDm_NhomnghephothongDAO = new Dm_NhomnghephothongDAO(ConnectionString);
                // Returns a DataTable of rows rather than Dm_Nhomnghephothong objects.
                return objDm_NhomnghephothongDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        #endregion
    }
    #endregion
}
