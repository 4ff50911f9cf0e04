using System;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;


namespace GalnoTix.BLL
{
    /// <summary>
    /// Business layer for priority categories; each method uses a fresh DAO on this object's
    /// connection string.
    /// </summary>
    public class Dm_DienuutienBLL : BaseDAO
    {
        #region constructer

        public Dm_DienuutienBLL(){}

        public Dm_DienuutienBLL(string strConnect):base(strConnect){}

        #endregion

        #region metod
        /// <summary>
        /// CheckValidData Dm_Dienuutien entity into the database
        /// </summary>
        /// <param name="objDm_Dienuutien">An Dm_Dienuutien Entity</param>
        /// <returns>bool check</returns>
        public bool CheckValidData(Dm_Dienuutien objDm_Dienuutien)
        {
            try
            {     
             // Only the ID must be non-blank; a null ID throws here instead of warning.
             if(objDm_Dienuutien.Dienuutienid.Trim() == "")
                    {
                        // A warning dialog is shown and false is returned, so the caller must not
                        // save when this returns false.
                        Messages.ShowDialog("Mã "+Messages.Msg_Error_CheckValid);
                        return false;
                    }
                
             return true;
            }
            catch (Exception exp)
            {
               // Rethrowing with "throw exp" drops the original stack trace; the other catch
               // blocks in this class do the same.
               throw exp;
            }
        }
        
        /// <summary>
        /// check dong trung khi them moi
        /// </summary>
        /// <param name="strID">An ID​​ value of an Dm_Dienuutien entity</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_DienuutienDAO objDAO = new Dm_DienuutienDAO(ConnectionString);
                // Returns how many rows already use this ID; 0 means a create will not duplicate
                // it.
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Insert an  Dm_Dienuutien entity into the database
        /// </summary>
        /// <param name="objDm_Dienuutien">An Dm_Dienuutien Entity</param>
        /// <returns>void</returns>
        public void Create(Dm_Dienuutien objDm_Dienuutien)
        {
            try
            {
                Dm_DienuutienDAO objDAO = new Dm_DienuutienDAO(ConnectionString);
                objDAO.Create(objDm_Dienuutien);
            }
            catch (Exception exp)
            {
               throw exp;
            }
        }
        /// <summary>
        /// Update  a Dm_Dienuutien entity into the database
        /// </summary>
        /// <param name="objDm_Dienuutien">A Dm_Dienuutien Entity</param>
        /// <returns>void</returns>
        public void Update(Dm_Dienuutien objDm_Dienuutien)
        {
            try
            {
                Dm_DienuutienDAO objDAO = new Dm_DienuutienDAO(ConnectionString);
                objDAO.Update(objDm_Dienuutien);
            }
            catch (Exception exp)
            {
             throw exp;
            }
        }
        /// <summary>
        /// Create or Update  a Dm_Dienuutien entity 
        /// </summary>
        /// <param name="objDm_Dienuutien">A Dm_Dienuutien Entity</param>
        /// <param name="IsAddEdit">a flag value</param>
        /// <returns>void</returns>
        public void Create_Update(Dm_Dienuutien objDm_Dienuutien,string IsAddEdit)
        {
            try
            {
                Dm_DienuutienDAO objDAO = new Dm_DienuutienDAO(ConnectionString);
                // The flag passes straight through to the combined insert/update in the DAO.
                objDAO.Create_Update(objDm_Dienuutien, IsAddEdit);
            }
            catch (Exception exp)
            {
             throw exp;
            }
        }
        /// <summary>
        /// Delete an Dm_Dienuutien entity from the database
        /// </summary>
        /// <param name="objDm_Dienuutien"> An Dm_Dienuutien Entity</param>
        /// <returns>void</returns>
        public void Delete(Dm_Dienuutien objDm_Dienuutien)
        {
            try
            {
                Dm_DienuutienDAO objDAO = new Dm_DienuutienDAO(ConnectionString);
                objDAO.Delete(objDm_Dienuutien);
            }
            catch (Exception exp)
            {
               throw exp;
            }
        }

        /// <summary>
        /// Delete  an Dm_Dienuutien entity from the database
        /// </summary>
        /// <param name="strIDEntity"> An ID of an entity</param>
        /// <returns>void</returns>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_DienuutienDAO objDAO = new Dm_DienuutienDAO(ConnectionString);
                // Deletes by ID alone; any rows still referring to this category are left to the
                // database to handle.
                objDAO.Delete(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Select list object entity from the database
        /// </summary>
        /// <returns>List<Dm_Dienuutien></returns>
        public List<Dm_Dienuutien> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_DienuutienDAO objDAO = new Dm_DienuutienDAO(ConnectionString);
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// select an Dm_Dienuutien entity from  the database
        /// </summary>
        /// <param name="strIDEntity"> An ID  Dm_Dienuutien Entity</param>
        /// <returns>Dm_Dienuutien</returns>
        public Dm_Dienuutien SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_DienuutienDAO objDAO = new Dm_DienuutienDAO(ConnectionString);
                // No not-found handling is added here; the DAO's result is returned as it is.
                return objDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// dung de load du lieu vao bang DataTable
        /// </summary>
        /// <param name="strFilterExp">A filter expression</param>
        /// <returns>DataTable</returns>
        public System.Data.DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_DienuutienDAO objDAO = new Dm_DienuutienDAO(ConnectionString);
                return objDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion
    }
}
