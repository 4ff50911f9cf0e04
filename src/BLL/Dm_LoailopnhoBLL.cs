/*
 * Business-layer wrapper for Dm_Loailopnho records. Each call is forwarded to a new
 * DAL.Dm_LoailopnhoDAO built from the inherited ConnectionString, and no state is kept between
 * calls. CheckValidData opens a dialog through Common.Messages when the id is blank, so it needs a
 * context where a UI can appear. Create_Update sends the entity and a mode string to a single DAO
 * method, alongside the separate Create and Update wrappers. Exceptions from the DAO are caught
 * and thrown again to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Entity = GalnoTix.Entity;
using DAL = GalnoTix.DAL;
using Common;
using System.Windows.Forms;

namespace GalnoTix.BLL
{
    public class Dm_LoailopnhoBLL : BaseDAO
    {
        /// <summary>
        /// Leaves the connection string to the BaseDAO parameterless constructor.
        /// </summary>
        public Dm_LoailopnhoBLL(): base()
        {
        }

        /// <summary>
        /// Every DAO this object creates receives the string passed here.
        /// </summary>
        public Dm_LoailopnhoBLL(string strConnect): base(strConnect)
        {
        }
        /// <summary>
        /// Checks only Loailopnhoid. A blank or whitespace id shows "Mã " joined to
        /// Common.Messages.Msg_Error_CheckValid and returns false, and every other id returns true.
        /// Because the dialog is shown here, callers only need the boolean. A null id makes Trim
        /// throw.
        /// </summary>
        public bool CheckValidData(Entity.Dm_Loailopnho objDm_Loailopnho)
        {
            try
            {
                if (objDm_Loailopnho.Loailopnhoid.Trim() == "")
                {
                    Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Passes the DAO's integer result back unchanged.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                DAL.Dm_LoailopnhoDAO objDm_LoailopnhoDAO = new DAL.Dm_LoailopnhoDAO(this.ConnectionString);
                return objDm_LoailopnhoDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        public void Create(Entity.Dm_Loailopnho objDm_Loailopnho)
        {
            try
            {
                DAL.Dm_LoailopnhoDAO objDm_LoailopnhoDAO = new DAL.Dm_LoailopnhoDAO(this.ConnectionString);
                objDm_LoailopnhoDAO.Create(objDm_Loailopnho);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        public void Update(Entity.Dm_Loailopnho objDm_Loailopnho)
        {
            try
            {
                DAL.Dm_LoailopnhoDAO objDm_LoailopnhoDAO = new DAL.Dm_LoailopnhoDAO(this.ConnectionString);
                objDm_LoailopnhoDAO.Update(objDm_Loailopnho);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// IsAddEdit is not read in this layer; only the DAO interprets it, so the values it
        /// accepts are defined there.
        /// </summary>
        public void Create_Update(Entity.Dm_Loailopnho objDm_Loailopnho, string IsAddEdit)
        {
            try
            {
                DAL.Dm_LoailopnhoDAO objDm_LoailopnhoDAO = new DAL.Dm_LoailopnhoDAO(this.ConnectionString);
                objDm_LoailopnhoDAO.Create_Update(objDm_Loailopnho, IsAddEdit);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Hands the whole entity to the DAO, which decides which of its fields identify the row.
        /// </summary>
        public void Delete(Entity.Dm_Loailopnho objDm_Loailopnho)
        {
            try
            {
                DAL.Dm_LoailopnhoDAO objDm_LoailopnhoDAO = new DAL.Dm_LoailopnhoDAO(this.ConnectionString);
                objDm_LoailopnhoDAO.Delete(objDm_Loailopnho);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Deletes by key string alone, for callers holding only the id.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                DAL.Dm_LoailopnhoDAO objDm_LoailopnhoDAO = new DAL.Dm_LoailopnhoDAO(this.ConnectionString);
                objDm_LoailopnhoDAO.Delete(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// The filter text reaches the DAO untouched.
        /// </summary>
        public List<Entity.Dm_Loailopnho> SelectAllEntity(string strFilterExp)
        {
            try
            {
                DAL.Dm_LoailopnhoDAO objDm_LoailopnhoDAO = new DAL.Dm_LoailopnhoDAO(this.ConnectionString);
                return objDm_LoailopnhoDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Returns the DAO's result directly, so a missing id behaves exactly as the DAO makes it.
        /// </summary>
        public Entity.Dm_Loailopnho SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                DAL.Dm_LoailopnhoDAO objDm_LoailopnhoDAO = new DAL.Dm_LoailopnhoDAO(this.ConnectionString);
                return objDm_LoailopnhoDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Same filter pass-through as SelectAllEntity, but the result is a DataTable instead of
        /// entity objects.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                DAL.Dm_LoailopnhoDAO objDm_LoailopnhoDAO = new DAL.Dm_LoailopnhoDAO(this.ConnectionString);
                return objDm_LoailopnhoDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
