using System;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;
using System.Windows.Forms;


namespace GalnoTix.BLL
{
    /// <summary>
    /// Business layer for family relationships; each method builds a fresh DAO on this object's
    /// connection string and passes the call through.
    /// </summary>
    public class Dm_QuanhegiadinhBLL : BaseDAO
    {
        #region constructer

        public Dm_QuanhegiadinhBLL(){}

        public Dm_QuanhegiadinhBLL(string strConnect):base(strConnect){}

        #endregion

        #region metod
        /// <summary>
        /// CheckValidData Dm_Quanhegiadinh entity into the database
        /// </summary>
        /// <param name="objDm_Quanhegiadinh">An Dm_Quanhegiadinh Entity</param>
        /// <returns>bool check</returns>
        public bool CheckValidData(Dm_Quanhegiadinh objDm_Quanhegiadinh)
        {
            try
            {     
             // Trim is called on the ID directly, so a null ID throws NullReferenceException here
             // instead of showing the warning.
             if(objDm_Quanhegiadinh.Quanhegiadinhid.Trim() == "")
                    {
                        // The warning is shown from the business layer itself, so this check must
                        // run on the UI thread.
                        Messages.ShowDialog("Mã quan hệ gia đình"+Messages.Msg_Error_CheckValid);
                        return false;
                    }
             return true;
            }
            catch (Exception exp)
            {
               // "throw exp" resets the stack trace to this line; the same applies to every
               // rethrow in this class.
               throw exp;
            }
        }
        
        /// <summary>
        /// check dong trung khi them moi
        /// </summary>
        /// <param name="strID">An ID​​ value of an Dm_Quanhegiadinh entity</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_QuanhegiadinhDAO objDAO = new Dm_QuanhegiadinhDAO(ConnectionString);
                // Only the ID is passed on; the returned count is the number of existing rows with
                // that ID, 0 meaning the ID is free.
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        
        /// <summary>
        /// Insert an  Dm_Quanhegiadinh entity into the database
        /// </summary>
        /// <param name="objDm_Quanhegiadinh">An Dm_Quanhegiadinh Entity</param>
        /// <returns>void</returns>
        public void Create(Dm_Quanhegiadinh objDm_Quanhegiadinh)
        {
            try
            {
                Dm_QuanhegiadinhDAO objDAO = new Dm_QuanhegiadinhDAO(ConnectionString);
                objDAO.Create(objDm_Quanhegiadinh);
            }
            catch (Exception exp)
            {
               throw exp;
            }
        }
        /// <summary>
        /// Update  a Dm_Quanhegiadinh entity into the database
        /// </summary>
        /// <param name="objDm_Quanhegiadinh">A Dm_Quanhegiadinh Entity</param>
        /// <returns>void</returns>
        public void Update(Dm_Quanhegiadinh objDm_Quanhegiadinh)
        {
            try
            {
                Dm_QuanhegiadinhDAO objDAO = new Dm_QuanhegiadinhDAO(ConnectionString);
                objDAO.Update(objDm_Quanhegiadinh);
            }
            catch (Exception exp)
            {
             throw exp;
            }
        }
        /// <summary>
        /// Create or Update  a Dm_Quanhegiadinh entity 
        /// </summary>
        /// <param name="objDm_Quanhegiadinh">A Dm_Quanhegiadinh Entity</param>
        /// <param name="IsAddEdit">a flag value</param>
        /// <returns>void</returns>
        public void Create_Update(Dm_Quanhegiadinh objDm_Quanhegiadinh,string IsAddEdit)
        {
            try
            {
                Dm_QuanhegiadinhDAO objDAO = new Dm_QuanhegiadinhDAO(ConnectionString);
                // IsAddEdit is passed on unchanged; the DAO decides from it whether to insert or
                // to update.
                objDAO.Create_Update(objDm_Quanhegiadinh, IsAddEdit);
            }
            catch (Exception exp)
            {
             throw exp;
            }
        }
        /// <summary>
        /// Delete an Dm_Quanhegiadinh entity from the database
        /// </summary>
        /// <param name="objDm_Quanhegiadinh"> An Dm_Quanhegiadinh Entity</param>
        /// <returns>void</returns>
        public void Delete(Dm_Quanhegiadinh objDm_Quanhegiadinh)
        {
            try
            {
                Dm_QuanhegiadinhDAO objDAO = new Dm_QuanhegiadinhDAO(ConnectionString);
                objDAO.Delete(objDm_Quanhegiadinh);
            }
            catch (Exception exp)
            {
               throw exp;
            }
        }

        /// <summary>
        /// Delete  an Dm_Quanhegiadinh entity from the database
        /// </summary>
        /// <param name="strIDEntity"> An ID of an entity</param>
        /// <returns>void</returns>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_QuanhegiadinhDAO objDAO = new Dm_QuanhegiadinhDAO(ConnectionString);
                // Deletes by ID alone, with no parent key, unlike the two-ID delete of the ethnic
                // subgroup DAO.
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
        /// <returns>List<Dm_Quanhegiadinh></returns>
        public List<Dm_Quanhegiadinh> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_QuanhegiadinhDAO objDAO = new Dm_QuanhegiadinhDAO(ConnectionString);
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// select an Dm_Quanhegiadinh entity from  the database
        /// </summary>
        /// <param name="strIDEntity"> An ID  Dm_Quanhegiadinh Entity</param>
        /// <returns>Dm_Quanhegiadinh</returns>
        public Dm_Quanhegiadinh SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_QuanhegiadinhDAO objDAO = new Dm_QuanhegiadinhDAO(ConnectionString);
                // What is returned when no row matches depends on the DAO, not on this wrapper.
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
                Dm_QuanhegiadinhDAO objDAO = new Dm_QuanhegiadinhDAO(ConnectionString);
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
