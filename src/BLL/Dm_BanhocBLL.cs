/*
 * Business-layer wrapper for Dm_Banhoc records. Each public method builds a fresh DAL.Dm_BanhocDAO
 * from the ConnectionString inherited from BaseDAO and forwards its arguments, so no DAO is kept
 * between calls. The only logic of its own is CheckValidData; Create and Update do not call it, so
 * a caller that wants the check must run it first. Any exception from the DAO is caught and thrown
 * again to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Entity = GalnoTix.Entity;
using DAL = GalnoTix.DAL;
using Common;

namespace GalnoTix.BLL
{
    public class Dm_BanhocBLL : BaseDAO
    {
        /// <summary>
        /// Leaves the connection string to the BaseDAO parameterless constructor.
        /// </summary>
        public Dm_BanhocBLL()
            : base()
        {
        }

        /// <summary>
        /// The string given here becomes the ConnectionString that every DAO created by this object
        /// receives.
        /// </summary>
        public Dm_BanhocBLL(string strConnect)
            : base(strConnect)
        {
        }
        /// <summary>
        /// Returns false only when Banhocid is empty or whitespace, e.g. "  " trims to "". It shows
        /// no message, so the caller must report the failure. A null Banhocid makes Trim throw, and
        /// that exception goes back out through the catch.
        /// </summary>
        public bool CheckValidData(Entity.Dm_Banhoc objDm_Banhoc)
        {
            try
            {
                if (objDm_Banhoc.Banhocid.Trim() == "")
                {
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
        /// Returns whatever integer the DAO gives for this id, unchanged.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                DAL.Dm_BanhocDAO objDm_BanhocDAO = new DAL.Dm_BanhocDAO(this.ConnectionString);
                return objDm_BanhocDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        public void Create(Entity.Dm_Banhoc objDm_Banhoc)
        {
            try
            {
                DAL.Dm_BanhocDAO objDm_BanhocDAO = new DAL.Dm_BanhocDAO(this.ConnectionString);
                objDm_BanhocDAO.Create(objDm_Banhoc);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        public void Update(Entity.Dm_Banhoc objDm_Banhoc)
        {
            try
            {
                DAL.Dm_BanhocDAO objDm_BanhocDAO = new DAL.Dm_BanhocDAO(this.ConnectionString);
                objDm_BanhocDAO.Update(objDm_Banhoc);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        public void Delete(Entity.Dm_Banhoc objDm_Banhoc)
        {
            try
            {
                DAL.Dm_BanhocDAO objDm_BanhocDAO = new DAL.Dm_BanhocDAO(this.ConnectionString);
                objDm_BanhocDAO.Delete(objDm_Banhoc);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Deletes by the key string alone, without an entity object; the other overload hands the
        /// whole entity to the DAO.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                DAL.Dm_BanhocDAO objDm_BanhocDAO = new DAL.Dm_BanhocDAO(this.ConnectionString);
                objDm_BanhocDAO.Delete(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// The filter expression is handed to the DAO as is; this layer neither checks nor builds
        /// it.
        /// </summary>
        public List<Entity.Dm_Banhoc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                DAL.Dm_BanhocDAO objDm_BanhocDAO = new DAL.Dm_BanhocDAO(this.ConnectionString);
                return objDm_BanhocDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Returns the DAO's result directly, so a missing id behaves exactly as the DAO makes it.
        /// </summary>
        public Entity.Dm_Banhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                DAL.Dm_BanhocDAO objDm_BanhocDAO = new DAL.Dm_BanhocDAO(this.ConnectionString);
                return objDm_BanhocDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Takes the same kind of filter as SelectAllEntity but returns the rows as a DataTable
        /// instead of a list of entity objects.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                DAL.Dm_BanhocDAO objDm_BanhocDAO = new DAL.Dm_BanhocDAO(this.ConnectionString);
                return objDm_BanhocDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
