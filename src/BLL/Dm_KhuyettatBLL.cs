/*
 * Checks and forwards Dm_Khuyettat records between callers and Dm_KhuyettatDAO, adding only a
 * blank-ID check of its own. A caller runs CheckValidData before saving, may ask CheckIDExitsInDB
 * about an existing row, then writes with Create, Update, Create_Update or Delete, and reads with
 * SelectAllEntity, SelectOnlyOneEntityByID or Load_Items_Into_List. Every data method builds a
 * fresh DAO from the inherited ConnectionString, so no DAO state carries over between calls. Each
 * catch block throws the caught exception again, so database failures reach the caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL {
    #region Class Dm_Khuyettat
    /// <summary>
    /// Declares no fields of its own; the only state its methods read is ConnectionString from
    /// BaseDAO.
    /// </summary>
    public class Dm_KhuyettatBLL : BaseDAO {
        /// <summary>
        /// The connection string is then whatever BaseDAO's parameterless constructor leaves, and
        /// each data method reads it only when it runs.
        /// </summary>
        public Dm_KhuyettatBLL() { }
        public Dm_KhuyettatBLL(string strConnect)
            : base(strConnect) {
        }

        #region  Check valid data before save
        /// <summary>
        /// Returns false and shows a dialog when the ID is empty or only spaces. For example, "  "
        /// trims to "" and fails, while " K1 " passes. The trimmed value is only compared and is
        /// never written back. A null entity or null ID throws at Trim, and the catch passes that
        /// on.
        /// </summary>
        public bool CheckValidData(Dm_Khuyettat objDm_Khuyettat) {
            try {
                //Check empty for entity ID
                if (objDm_Khuyettat.Khuyettatid.Trim() == string.Empty)
                {
                    // The dialog text is a fixed label followed by Messages.Msg_Error_CheckValid;
                    // the false return, not the dialog, is what tells the caller to stop.
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex) {
                // The same catch-and-throw closes every method here, so this class logs nothing
                // and swallows no error.
                throw ex;
            }
        }
        #endregion

        #region Check an entity is exited in Database
        public int CheckIDExitsInDB(string strID) {
            try {
                Dm_KhuyettatDAO objDm_KhuyettatDAO = new Dm_KhuyettatDAO(ConnectionString);
                // The integer comes back from the DAO unchanged; what each value means is decided
                // there.
                return objDm_KhuyettatDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region Create
        /// <summary>
        /// Does not call CheckValidData itself, so the blank-ID check only happens if the caller
        /// runs it first.
        /// </summary>
        public void Create(Dm_Khuyettat objDm_Khuyettat) {
            try {
                Dm_KhuyettatDAO objDm_KhuyettatDAO = new Dm_KhuyettatDAO(ConnectionString);
                objDm_KhuyettatDAO.Create(objDm_Khuyettat);
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region Update
        public void Update(Dm_Khuyettat objDm_Khuyettat) {
            try {
                Dm_KhuyettatDAO objDm_KhuyettatDAO = new Dm_KhuyettatDAO(ConnectionString);
                objDm_KhuyettatDAO.Update(objDm_Khuyettat);
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion

        #region Create or update a record
        public void Create_Update(Dm_Khuyettat objDm_Khuyettat, string IsAddEdit) {
            try {
                Dm_KhuyettatDAO objDm_KhuyettatDAO = new Dm_KhuyettatDAO(ConnectionString);
                // IsAddEdit passes through untouched; which values mean insert or update is
                // decided by the DAO.
                objDm_KhuyettatDAO.Create_Update(objDm_Khuyettat, IsAddEdit);
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        #endregion
        #region Delete
        public void Delete(Dm_Khuyettat objDm_Khuyettat) {
            try {
                Dm_KhuyettatDAO objDm_KhuyettatDAO = new Dm_KhuyettatDAO(ConnectionString);
                objDm_KhuyettatDAO.Delete(objDm_Khuyettat);
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// This overload needs only the ID string, while the one above hands the DAO the whole
        /// entity.
        /// </summary>
        public void Delete(string strIDEntity) {
            try {
                Dm_KhuyettatDAO objDm_KhuyettatDAO = new Dm_KhuyettatDAO(ConnectionString);
                objDm_KhuyettatDAO.Delete(strIDEntity);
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
        public List<Dm_Khuyettat> SelectAllEntity(string strFilterExp) {
            try {
                Dm_KhuyettatDAO objDm_KhuyettatDAO = new Dm_KhuyettatDAO(ConnectionString);
                // strFilterExp is forwarded as given; its accepted syntax is whatever the DAO
                // takes.
                return objDm_KhuyettatDAO.SelectAllEntity(strFilterExp);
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
        public Dm_Khuyettat SelectOnlyOneEntityByID(string strIDEntity) {
            try {
                Dm_KhuyettatDAO objDm_KhuyettatDAO = new Dm_KhuyettatDAO(ConnectionString);
                // Whether an unknown ID yields null or an exception is left to the DAO.
                return objDm_KhuyettatDAO.SelectOnlyOneEntityByID(strIDEntity);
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
                Dm_KhuyettatDAO objDm_KhuyettatDAO = new Dm_KhuyettatDAO(ConnectionString);
                // Returns the DAO's rows as a DataTable rather than as typed entities.
                return objDm_KhuyettatDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        #endregion
    }
    #endregion
}
