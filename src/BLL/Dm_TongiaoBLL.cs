/*
 * Fronts Dm_TongiaoDAO with a business-layer class. CheckValidData checks the ID and then the
 * name, showing a dialog for the first blank one. Every data method builds a new DAO from
 * base.ConnectionString and forwards arguments and results unchanged. Records are keyed by one ID
 * string. Writing and validating are separate calls, so a caller that skips CheckValidData sends
 * the entity to the DAO unchecked.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GalnoTix.BLL
{
    public class Dm_TongiaoBLL : Common.BaseDAO
    {

        #region Constructor
        /// <summary>
        /// Takes its connection settings from the BaseDAO parameterless constructor.
        /// </summary>
        public Dm_TongiaoBLL()
            : base()
        {
        }

        /// <summary>
        /// Passes strConnect to BaseDAO; every DAO in this class reads base.ConnectionString.
        /// </summary>
        public Dm_TongiaoBLL(string strConnect):base(strConnect)
        {
        }
        #endregion
        #region Function
        #region Method for Table Dm_Tongiao
        /// <summary>
        /// Succeeds only when both the ID and the name are non-blank after trimming. The ID is
        /// tested first, so a blank ID hides any name problem until the ID is filled in.
        /// </summary>
        public bool CheckValidData(GalnoTix.Entity.Dm_Tongiao objDm_Tongiao)
        {
            try
            {
                // A value of spaces only trims to "" and is rejected. A null value throws in Trim,
                // and the catch passes that exception on.
                if (objDm_Tongiao.Tongiaoid.Trim() == "")
                {
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                if (objDm_Tongiao.Tentongiao.Trim() == "")
                {
                    // Uses the name prefix with the same shared Msg_Error_CheckValid text as the
                    // ID check.
                    Common.Messages.ShowDialog("Tên " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // throw ex keeps the type but restarts the stack trace here; every method in this
                // class does the same.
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
                // The DAO is rebuilt on each call, with no instance shared across methods. The
                // returned int comes straight from the DAO.
                DAL.Dm_TongiaoDAO dal = new DAL.Dm_TongiaoDAO(base.ConnectionString);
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
        public void Create(GalnoTix.Entity.Dm_Tongiao objDm_Tongiao)
        {
            try
            {
                DAL.Dm_TongiaoDAO dal = new DAL.Dm_TongiaoDAO(base.ConnectionString);
                dal.Create(objDm_Tongiao);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Cap nhat
        /// </summary>
        public void Update(GalnoTix.Entity.Dm_Tongiao objDm_Tongiao)
        {
            try
            {
                DAL.Dm_TongiaoDAO dal = new DAL.Dm_TongiaoDAO(base.ConnectionString);
                dal.Update(objDm_Tongiao);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Tao moi hoac cap nhat
        /// </summary>
        public void Create_Update(GalnoTix.Entity.Dm_Tongiao objDm_Tongiao, string IsAddEdit)
        {
            try
            {
                DAL.Dm_TongiaoDAO dal = new DAL.Dm_TongiaoDAO(base.ConnectionString);
                // IsAddEdit is not read here; the DAO alone acts on it.
                dal.Create_Update(objDm_Tongiao, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Xoa mot ban ghi
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Tongiao objDm_Tongiao)
        {
            try
            {
                DAL.Dm_TongiaoDAO dal = new DAL.Dm_TongiaoDAO(base.ConnectionString);
                dal.Delete(objDm_Tongiao);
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
                DAL.Dm_TongiaoDAO dal = new DAL.Dm_TongiaoDAO(base.ConnectionString);
                // Deletes by one ID string rather than by an entity.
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
        public List<GalnoTix.Entity.Dm_Tongiao> SelectAllEntity(string strFilterExp)
        {
            try
            {
                DAL.Dm_TongiaoDAO dal = new DAL.Dm_TongiaoDAO(base.ConnectionString);
                // The filter string reaches the DAO untouched, with no checking at this layer.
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
        public GalnoTix.Entity.Dm_Tongiao SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                DAL.Dm_TongiaoDAO dal = new DAL.Dm_TongiaoDAO(base.ConnectionString);
                // Looks up by the same single ID used for Delete(string).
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
                DAL.Dm_TongiaoDAO dal = new DAL.Dm_TongiaoDAO(base.ConnectionString);
                // Returns the DAO's DataTable as is.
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
