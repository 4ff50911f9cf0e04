/*
 * Checks and forwards maintenance calls for Dm_Kythi records. Every method except CheckValidData
 * builds a new Dm_KythiDAO from the inherited ConnectionString, then passes its arguments down and
 * the DAO's result back up unchanged. No state is kept between calls apart from that connection
 * string, so the methods can be called in any order. Create, Update and Create_Update do not call
 * CheckValidData themselves, so a caller that wants the id checked must call it first.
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
    /// Inherits from BaseDAO only to use its ConnectionString; this class opens no connection
    /// itself.
    /// </summary>
    public class Dm_KythiBLL : BaseDAO
    {
        public Dm_KythiBLL() { }
        /// <summary>
        /// Every DAO created in the methods below is built with the string passed in here.
        /// </summary>
        public Dm_KythiBLL(string strConnect) : base(strConnect){ }

        public bool CheckValidData(Dm_Kythi objDm_Kythi)
        {
            try
            {
                // Only the id is checked. It is trimmed first, so "  " fails the same way as "",
                // and the user sees a dialog before false is returned. A null id makes Trim throw,
                // and the catch rethrows that exception.
                if (objDm_Kythi.Kythiid.Trim() == "")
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
                // A new DAO is built on each call, so no DAO object is shared between calls or
                // reused.
                Dm_KythiDAO objDAO = new Dm_KythiDAO(ConnectionString);
                return objDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex) { throw ex; }
        }

        public void Create(Dm_Kythi objDm_Kythi)
        {
            try
            {
                Dm_KythiDAO objDAO = new Dm_KythiDAO(ConnectionString);
                objDAO.Create(objDm_Kythi);
            }
            catch (Exception ex) { throw ex; }
        }        

        public void Update(Dm_Kythi objDm_Kythi)
        {
            try
            {
                Dm_KythiDAO objDAO = new Dm_KythiDAO(ConnectionString);
                objDAO.Update(objDm_Kythi);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// IsAddEdit is passed down without any check here; the DAO and its procedure decide what
        /// each value means.
        /// </summary>
        public void Create_Update(Dm_Kythi objDm_Kythi, string IsAddEdit)
        {
            try
            {
                Dm_KythiDAO objDAO = new Dm_KythiDAO(ConnectionString);
                objDAO.Create_Update(objDm_Kythi,IsAddEdit);
            }
            catch (Exception ex) { throw ex; }
        }

        public void Delete(Dm_Kythi objDm_Kythi)
        {
            try
            {
                Dm_KythiDAO objDAO = new Dm_KythiDAO(ConnectionString);
                objDAO.Delete(objDm_Kythi);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Deletes using only the id, for callers that have no entity object loaded.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_KythiDAO objDAO = new Dm_KythiDAO(ConnectionString);
                objDAO.Delete(strIDEntity);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// strFilterExp passes through unchanged; any filtering happens below this layer.
        /// </summary>
        public List<Dm_Kythi> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_KythiDAO objDAO = new Dm_KythiDAO(ConnectionString);
                return objDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex) { throw ex; }
        }
        public Dm_Kythi SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_KythiDAO objDAO = new Dm_KythiDAO(ConnectionString);
                return objDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the DAO's DataTable as it is, instead of a list of entity objects.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_KythiDAO objDAO = new Dm_KythiDAO(ConnectionString);
                return objDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex) { throw ex; }
        }

    }
}
