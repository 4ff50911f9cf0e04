/*
 * Exposes Dm_DotuoihocsinhDAO through a business-layer class. Data methods each build a new DAO
 * from base.ConnectionString and forward their arguments and results. CheckValidData checks only
 * the ID field, so an entity passes once that field is non-blank. The base class holds the only
 * state that persists between calls. The write methods do not call CheckValidData themselves, so a
 * caller wanting the check must run it first.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GalnoTix.BLL
{
    public class Dm_DotuoihocsinhBLL : Common.BaseDAO
    {

        #region Constructor
        /// <summary>
        /// Connection setup comes from the BaseDAO parameterless constructor.
        /// </summary>
        public Dm_DotuoihocsinhBLL()
            : base()
        {
        }

        /// <summary>
        /// strConnect goes to BaseDAO, and the DAOs below are built from base.ConnectionString.
        /// </summary>
        public Dm_DotuoihocsinhBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion
        #region Function
        #region Method for Table Dm_Dotuoihocsinh
        /// <summary>
        /// Returns false only when the trimmed ID is empty; no other property is inspected, so
        /// every other field is accepted as is.
        /// </summary>
        public bool CheckValidData(GalnoTix.Entity.Dm_Dotuoihocsinh objDm_Dotuoihocsinh)
        {
            try
            {
                // A value such as "  " trims to "" and fails. A null ID makes Trim throw, and the
                // catch hands that exception on.
                if (objDm_Dotuoihocsinh.Dotuoihocsinhid.Trim() == "")
                {
                    // Builds the message from a fixed prefix plus the shared Msg_Error_CheckValid
                    // text and shows it through Common.Messages.ShowDialog.
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // throw ex sends the same exception object on, with its stack trace restarted
                // here; every method repeats this catch.
                throw ex;
            }
        }
        /// <summary>
        /// Kiem tra ID da co trong db chua
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                // The DAO is created on each call and then dropped, so no DAO state carries
                // between methods. The int result comes unchanged from the DAO.
                DAL.Dm_DotuoihocsinhDAO dal = new DAL.Dm_DotuoihocsinhDAO(base.ConnectionString);
                return dal.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Tao moi
        /// </summary>
        public void Create(GalnoTix.Entity.Dm_Dotuoihocsinh objDm_Dotuoihocsinh)
        {
            try
            {
                DAL.Dm_DotuoihocsinhDAO dal = new DAL.Dm_DotuoihocsinhDAO(base.ConnectionString);
                dal.Create(objDm_Dotuoihocsinh);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Cap nhat
        /// </summary>
        public void Update(GalnoTix.Entity.Dm_Dotuoihocsinh objDm_Dotuoihocsinh)
        {
            try
            {
                DAL.Dm_DotuoihocsinhDAO dal = new DAL.Dm_DotuoihocsinhDAO(base.ConnectionString);
                dal.Update(objDm_Dotuoihocsinh);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Tao moi hoac cap nhat
        /// </summary>
        public void Create_Update(GalnoTix.Entity.Dm_Dotuoihocsinh objDm_Dotuoihocsinh, string IsAddEdit)
        {
            try
            {
                DAL.Dm_DotuoihocsinhDAO dal = new DAL.Dm_DotuoihocsinhDAO(base.ConnectionString);
                // IsAddEdit is forwarded without being read; this layer does not choose between
                // create and update.
                dal.Create_Update(objDm_Dotuoihocsinh, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Xoa mot ban ghi
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Dotuoihocsinh objDm_Dotuoihocsinh)
        {
            try
            {
                DAL.Dm_DotuoihocsinhDAO dal = new DAL.Dm_DotuoihocsinhDAO(base.ConnectionString);
                dal.Delete(objDm_Dotuoihocsinh);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Xoa mot ban ghi
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                DAL.Dm_DotuoihocsinhDAO dal = new DAL.Dm_DotuoihocsinhDAO(base.ConnectionString);
                // Deletes by a single ID string instead of by the entity object.
                dal.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lay tat ca cac ban ghi theo dieu kien loc
        /// </summary>
        public List<GalnoTix.Entity.Dm_Dotuoihocsinh> SelectAllEntity(string strFilterExp)
        {
            try
            {
                DAL.Dm_DotuoihocsinhDAO dal = new DAL.Dm_DotuoihocsinhDAO(base.ConnectionString);
                // strFilterExp is not checked here before the DAO receives it.
                return dal.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Chon mot doi tuong theo ID
        /// </summary>
        public GalnoTix.Entity.Dm_Dotuoihocsinh SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                DAL.Dm_DotuoihocsinhDAO dal = new DAL.Dm_DotuoihocsinhDAO(base.ConnectionString);
                // Looks up by the same single ID used in Delete(string).
                return dal.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Load Items into DataTable
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                DAL.Dm_DotuoihocsinhDAO dal = new DAL.Dm_DotuoihocsinhDAO(base.ConnectionString);
                // Returns the DataTable that the DAO builds, unchanged.
                return dal.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion
    }
}
