using System;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;


namespace GalnoTix.BLL
{
    /// <summary>
    /// Business layer for admission types; each method opens its own DAO with this object's
    /// connection string and passes the call through unchanged.
    /// </summary>
    public class Dm_LoaihocsinhnhaptruongBLL : BaseDAO
    {
        #region constructer

        public Dm_LoaihocsinhnhaptruongBLL(){}

        public Dm_LoaihocsinhnhaptruongBLL(string strConnect):base(strConnect){}

        #endregion

        #region metod
        /// <summary>
        /// CheckValidData Dm_Loaihocsinhnhaptruong entity into the database
        /// </summary>
        /// <param name="objDm_Loaihocsinhnhaptruong">An Dm_Loaihocsinhnhaptruong Entity</param>
        /// <returns>bool check</returns>
        public bool CheckValidData(Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong)
        {
            try
            {     
             // Only the ID is checked; a null ID throws here instead of producing the warning.
             if(objDm_Loaihocsinhnhaptruong.Loaihocsinhnhaptruongid.Trim() == "")
                    {
                        // The message has no field name before it, unlike the family relationship
                        // check, so the user sees only a generic "code" prefix.
                        Messages.ShowDialog("Mã "+Messages.Msg_Error_CheckValid);
                        return false;
                    }
             return true;
            }
            catch (Exception exp)
            {
               // Rethrowing with "throw exp" loses the original stack trace; the other catch
               // blocks in this class do the same.
               throw exp;
            }
        }
        /// <summary>
        /// check dong trung khi them moi
        /// </summary>
        /// <param name="strID">An ID​​ value of an Dm_Loaihocsinhnhaptruong entity</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_LoaihocsinhnhaptruongDAO objDAO = new Dm_LoaihocsinhnhaptruongDAO(ConnectionString);
                // A non-zero result means a row with this ID already exists; callers check this
                // before creating a new row.
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Insert an  Dm_Loaihocsinhnhaptruong entity into the database
        /// </summary>
        /// <param name="objDm_Loaihocsinhnhaptruong">An Dm_Loaihocsinhnhaptruong Entity</param>
        /// <returns>void</returns>
        public void Create(Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong)
        {
            try
            {
                Dm_LoaihocsinhnhaptruongDAO objDAO = new Dm_LoaihocsinhnhaptruongDAO(ConnectionString);
                objDAO.Create(objDm_Loaihocsinhnhaptruong);
            }
            catch (Exception exp)
            {
               throw exp;
            }
        }
        /// <summary>
        /// Update  a Dm_Loaihocsinhnhaptruong entity into the database
        /// </summary>
        /// <param name="objDm_Loaihocsinhnhaptruong">A Dm_Loaihocsinhnhaptruong Entity</param>
        /// <returns>void</returns>
        public void Update(Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong)
        {
            try
            {
                Dm_LoaihocsinhnhaptruongDAO objDAO = new Dm_LoaihocsinhnhaptruongDAO(ConnectionString);
                objDAO.Update(objDm_Loaihocsinhnhaptruong);
            }
            catch (Exception exp)
            {
             throw exp;
            }
        }
        
        /// <summary>
        /// Create or Update  a Dm_Loaihocsinhnhaptruong entity 
        /// </summary>
        /// <param name="objDm_Loaihocsinhnhaptruong">A Dm_Loaihocsinhnhaptruong Entity</param>
        /// <param name="IsAddEdit">a flag value</param>
        /// <returns>void</returns>
        public void Create_Update(Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong,string IsAddEdit)
        {
            try
            {
                Dm_LoaihocsinhnhaptruongDAO objDAO = new Dm_LoaihocsinhnhaptruongDAO(ConnectionString);
                // IsAddEdit goes to the DAO as it is, so it must hold a value the combined
                // insert/update procedure accepts.
                objDAO.Create_Update(objDm_Loaihocsinhnhaptruong, IsAddEdit);
            }
            catch (Exception exp)
            {
             throw exp;
            }
        }
        /// <summary>
        /// Delete an Dm_Loaihocsinhnhaptruong entity from the database
        /// </summary>
        /// <param name="objDm_Loaihocsinhnhaptruong"> An Dm_Loaihocsinhnhaptruong Entity</param>
        /// <returns>void</returns>
        public void Delete(Dm_Loaihocsinhnhaptruong objDm_Loaihocsinhnhaptruong)
        {
            try
            {
                Dm_LoaihocsinhnhaptruongDAO objDAO = new Dm_LoaihocsinhnhaptruongDAO(ConnectionString);
                objDAO.Delete(objDm_Loaihocsinhnhaptruong);
            }
            catch (Exception exp)
            {
               throw exp;
            }
        }

        /// <summary>
        /// Delete  an Dm_Loaihocsinhnhaptruong entity from the database
        /// </summary>
        /// <param name="strIDEntity"> An ID of an entity</param>
        /// <returns>void</returns>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_LoaihocsinhnhaptruongDAO objDAO = new Dm_LoaihocsinhnhaptruongDAO(ConnectionString);
                // Deletes by ID alone; the caller is expected to have confirmed the delete with
                // the user before this call.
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
        /// <returns>List<Dm_Loaihocsinhnhaptruong></returns>
        public List<Dm_Loaihocsinhnhaptruong> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_LoaihocsinhnhaptruongDAO objDAO = new Dm_LoaihocsinhnhaptruongDAO(ConnectionString);
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// select an Dm_Loaihocsinhnhaptruong entity from  the database
        /// </summary>
        /// <param name="strIDEntity"> An ID  Dm_Loaihocsinhnhaptruong Entity</param>
        /// <returns>Dm_Loaihocsinhnhaptruong</returns>
        public Dm_Loaihocsinhnhaptruong SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_LoaihocsinhnhaptruongDAO objDAO = new Dm_LoaihocsinhnhaptruongDAO(ConnectionString);
                // The wrapper adds no not-found handling; the result is whatever the DAO returns
                // for an unknown ID.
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
                Dm_LoaihocsinhnhaptruongDAO objDAO = new Dm_LoaihocsinhnhaptruongDAO(ConnectionString);
                // Returns the raw table from the DAO for binding to grids and lists.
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
