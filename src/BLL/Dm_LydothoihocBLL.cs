/*
 * Checks and forwards maintenance calls for Dm_Lydothoihoc records. CheckValidData checks the
 * entity's id and reports a problem through a dialog. Every other method creates a
 * Dm_LydothoihocDAO with the inherited ConnectionString and delegates the work to it, so nothing
 * persists between calls except that string. Callers that want validation must call CheckValidData
 * before saving, because the save methods do not call it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common;
using GalnoTix.DAL;
using GalnoTix.Entity;

namespace GalnoTix.BLL
{
    /// <summary>
    /// BaseDAO is the base class only because it supplies ConnectionString; no database work
    /// happens directly in this class.
    /// </summary>
    public class Dm_LydothoihocBLL : BaseDAO
    {
        public Dm_LydothoihocBLL() { }
        /// <summary>
        /// Each DAO instance below is built with the connection string stored by this constructor.
        /// </summary>
        public Dm_LydothoihocBLL(string strConnect) : base(strConnect){ }

        public bool CheckValidData(Dm_Lydothoihoc objDm_Lydothoihoc)
        {
            try
            {
                // Trimming first means an id made only of spaces fails just like an empty one. The
                // dialog is shown before false is returned. A null id throws in Trim, and the
                // catch rethrows it.
                if (objDm_Lydothoihoc.Lydothoihocid.Trim() == "")
                {
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;

            }
            catch (Exception ex) { throw ex; }
        }
        //Kiểm tra làm tra có tồn tại
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                // Each call creates its own DAO; the count comes back exactly as the DAO reports
                // it.
                Dm_LydothoihocDAO objDAO = new Dm_LydothoihocDAO(ConnectionString);
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex) { throw ex; }
        }

        public void Create(Dm_Lydothoihoc objDm_Lydothoihoc)
        {
            try
            {
                Dm_LydothoihocDAO objDAO = new Dm_LydothoihocDAO(ConnectionString);
                // No validation runs here. Call CheckValidData first if the entity may have an
                // empty id.
                objDAO.Create(objDm_Lydothoihoc);
            }
            catch (Exception ex) { throw ex; }
        }        

        public void Update(Dm_Lydothoihoc objDm_Lydothoihoc)
        {
            try
            {
                Dm_LydothoihocDAO objDAO = new Dm_LydothoihocDAO(ConnectionString);
                objDAO.Update(objDm_Lydothoihoc);
            }
            catch (Exception ex) { throw ex; }
        }

        public void Create_Update(Dm_Lydothoihoc objDm_Lydothoihoc, string IsAddEdit)
        {
            try
            {
                Dm_LydothoihocDAO objDAO = new Dm_LydothoihocDAO(ConnectionString);
                // IsAddEdit reaches the DAO untouched; how each flag value is treated is decided
                // there.
                objDAO.Create_Update(objDm_Lydothoihoc,IsAddEdit);
            }
            catch (Exception ex) { throw ex; }
        }

        public void Delete(Dm_Lydothoihoc objDm_Lydothoihoc)
        {
            try
            {
                Dm_LydothoihocDAO objDAO = new Dm_LydothoihocDAO(ConnectionString);
                objDAO.Delete(objDm_Lydothoihoc);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Id-only overload for callers that have the key but no loaded entity.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_LydothoihocDAO objDAO = new Dm_LydothoihocDAO(ConnectionString);
                objDAO.Delete(strIDEntity);
            }
            catch (Exception ex) { throw ex; }
        }
        public List<Dm_Lydothoihoc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_LydothoihocDAO objDAO = new Dm_LydothoihocDAO(ConnectionString);
                // The filter expression is passed down unchanged, so its meaning is set entirely
                // by the DAO.
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex) { throw ex; }
        }
        public Dm_Lydothoihoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_LydothoihocDAO objDAO = new Dm_LydothoihocDAO(ConnectionString);
                return objDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the DAO's DataTable without converting its rows into entities.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_LydothoihocDAO objDAO = new Dm_LydothoihocDAO(ConnectionString);
                return objDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
