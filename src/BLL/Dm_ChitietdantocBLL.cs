/*
 * Wraps Dm_ChitietdantocDAO in a business-layer class. CheckValidData checks an entity in memory
 * and reports the first blank field in a dialog. Every other method builds a new DAO from the
 * inherited ConnectionString and passes its arguments and result through unchanged. No DAO
 * instance is kept between calls, so the only shared state is whatever the Common.BaseDAO base
 * holds. Create, Update and Create_Update do no checking of their own, so validation happens only
 * if a caller runs CheckValidData first.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GalnoTix.BLL
{
    public class Dm_ChitietdantocBLL : Common.BaseDAO
    {

        #region Constructor
        /// <summary>
        /// Relies on whatever the parameterless BaseDAO constructor sets up; each method below
        /// reads base.ConnectionString when it runs.
        /// </summary>
        public Dm_ChitietdantocBLL()
            : base()
        {
        }

        /// <summary>
        /// Passes strConnect to the base constructor; the DAOs are later built from
        /// base.ConnectionString, not from this argument directly.
        /// </summary>
        public Dm_ChitietdantocBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion
        #region Function
        #region Method for Table Dm_Chitietdantoc
        /// <summary>
        /// Returns true only when both the ID and the name are non-blank after trimming. The ID is
        /// checked first, so if both are blank only the ID message appears.
        /// </summary>
        public bool CheckValidData(GalnoTix.Entity.Dm_Chitietdantoc objDm_Chitietdantoc)
        {
            try
            {
                // Trim makes whitespace-only input count as empty: "   " becomes "" and fails. A
                // null property makes Trim throw a NullReferenceException, which the catch passes
                // on.
                if (objDm_Chitietdantoc.Chitietdantocid.Trim() == "")
                {
                    // The prefix is joined to the shared Msg_Error_CheckValid text, so the rest of
                    // the wording comes from Common.Messages.
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                if (objDm_Chitietdantoc.Tenchitietdantoc.Trim() == "")
                {
                    Common.Messages.ShowDialog("Tên " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // throw ex keeps the exception type for the caller, but the stack trace now starts
                // here. Every method in this class uses the same catch.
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
                // A new DAO is made on every call, so methods share no connection object here. The
                // int is returned as the DAO gives it, and its meaning is set there.
                DAL.Dm_ChitietdantocDAO dal = new DAL.Dm_ChitietdantocDAO(base.ConnectionString);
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
        public void Create(GalnoTix.Entity.Dm_Chitietdantoc objDm_Chitietdantoc)
        {
            try
            {
                DAL.Dm_ChitietdantocDAO dal = new DAL.Dm_ChitietdantocDAO(base.ConnectionString);
                dal.Create(objDm_Chitietdantoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Cap nhat
        /// </summary>
        public void Update(GalnoTix.Entity.Dm_Chitietdantoc objDm_Chitietdantoc)
        {
            try
            {
                DAL.Dm_ChitietdantocDAO dal = new DAL.Dm_ChitietdantocDAO(base.ConnectionString);
                dal.Update(objDm_Chitietdantoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Tao moi hoac cap nhat
        /// </summary>
        public void Create_Update(GalnoTix.Entity.Dm_Chitietdantoc objDm_Chitietdantoc, string IsAddEdit)
        {
            try
            {
                DAL.Dm_ChitietdantocDAO dal = new DAL.Dm_ChitietdantocDAO(base.ConnectionString);
                // IsAddEdit is not read at this layer; only the DAO interprets it.
                dal.Create_Update(objDm_Chitietdantoc, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Xoa mot ban ghi
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Chitietdantoc objDm_Chitietdantoc)
        {
            try
            {
                DAL.Dm_ChitietdantocDAO dal = new DAL.Dm_ChitietdantocDAO(base.ConnectionString);
                dal.Delete(objDm_Chitietdantoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Xoa mot ban ghi
        /// </summary>
        public void Delete(string strID1, string strID2)
        {
            try
            {
                // Both ID strings go to the DAO in the order given, so swapping strID1 and strID2
                // changes what the DAO receives.
                DAL.Dm_ChitietdantocDAO dal = new DAL.Dm_ChitietdantocDAO(base.ConnectionString);
                dal.Delete(strID1, strID2);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lay tat ca cac ban ghi theo dieu kien loc
        /// </summary>
        public List<GalnoTix.Entity.Dm_Chitietdantoc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                DAL.Dm_ChitietdantocDAO dal = new DAL.Dm_ChitietdantocDAO(base.ConnectionString);
                // strFilterExp is forwarded as is, with no checking or escaping at this layer.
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
        public GalnoTix.Entity.Dm_Chitietdantoc SelectOnlyOneEntityByID(string strID1,string strID2)
        {
            try
            {
                DAL.Dm_ChitietdantocDAO dal = new DAL.Dm_ChitietdantocDAO(base.ConnectionString);
                // Takes the same pair of IDs as the two-string Delete, in the same order.
                return dal.SelectOnlyOneEntityByID(strID1,strID2);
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
                DAL.Dm_ChitietdantocDAO dal = new DAL.Dm_ChitietdantocDAO(base.ConnectionString);
                // Returns the DAO's DataTable directly; what comes back for no matches is up to
                // the DAO.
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
