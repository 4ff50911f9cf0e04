/*
 * Checks and forwards Dm_Tinh records. Each method other than CheckValidData creates a new
 * Dm_TinhDAO from the inherited ConnectionString and passes its arguments and result straight
 * through. CheckValidData requires both Tinhid and Tentinh to be non-blank, and it stops at the
 * first failure so that only one dialog is shown. The write methods do not validate, so the check
 * must be called before them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    public class Dm_TinhBLL : BaseDAO
    {
        #region Main BLL

        public Dm_TinhBLL()
        {
			
		}

        /// <summary>
        /// The connection string is stored by BaseDAO, and every DAO created below is built from
        /// it.
        /// </summary>
        public Dm_TinhBLL(String strConnect)
            : base(strConnect)
        {

        }

        #endregion 

        public bool CheckValidData(Dm_Tinh objDm_Tinh)
        {
            try
            {
                // The id is checked before the name. A record with both fields blank reports only
                // the id and returns false, and Tentinh is never examined.
                if (objDm_Tinh.Tinhid.Trim() == "")
                {
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                // Trim turns an all-space name into "", so a name of "  " fails like an empty one.
                // A null Tentinh throws, and the catch rethrows it.
                if (objDm_Tinh.Tentinh.Trim() == "")
                {
                    // The name label is prefixed to the shared message, and the dialog is all the
                    // user sees; the caller gets false.
                    Common.Messages.ShowDialog("Tên " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // throw ex keeps the exception's type and message but resets the stack trace to
                // this point. Every method below does the same.
                throw ex;
            }
        }

		public int CheckIDExitsInDB(string strID)
		{
			try
			{
				Dm_TinhDAO ObjDM_TinhDAO = new Dm_TinhDAO(this.ConnectionString);
				// The DAO's count is returned as is; no trimming or null handling is applied to
				// strID here.
				return ObjDM_TinhDAO.CheckIDExitsInDB(strID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}


        public void Create(Dm_Tinh objDm_Tinh)
		{
			try
			{
				Dm_TinhDAO ObjDM_TinhDAO = new Dm_TinhDAO(this.ConnectionString);
                ObjDM_TinhDAO.Create(objDm_Tinh);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        public void Update(Dm_Tinh objDm_Tinh)
		{
			try
			{
                Dm_TinhDAO ObjDM_TinhDAO = new Dm_TinhDAO(this.ConnectionString);
                ObjDM_TinhDAO.Update(objDm_Tinh);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// IsAddEdit reaches the DAO unchanged, and Dm_TinhDAO decides what it selects.
        /// </summary>
        public void Create_Update(Dm_Tinh objDm_Tinh, string IsAddEdit)
        {
            try
            {
                Dm_TinhDAO ObjDM_TinhDAO = new Dm_TinhDAO(this.ConnectionString);
                ObjDM_TinhDAO.Create_Update(objDm_Tinh, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Delete(Dm_Tinh objDm_Tinh)
		{
			try
			{
                Dm_TinhDAO ObjDM_TinhDAO = new Dm_TinhDAO(this.ConnectionString);
                ObjDM_TinhDAO.Delete(objDm_Tinh);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Deletes by the id string alone; the overload above takes a loaded Dm_Tinh record
		/// instead.
		/// </summary>
		public void Delete(string strIDEntity)
		{
			try
			{
				Dm_TinhDAO ObjDM_TinhDAO = new Dm_TinhDAO(this.ConnectionString);
				ObjDM_TinhDAO.Delete(strIDEntity);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        public List<Dm_Tinh> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_TinhDAO ObjDM_TinhDAO = new Dm_TinhDAO(this.ConnectionString);
                return ObjDM_TinhDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Dm_Tinh SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_TinhDAO ObjDM_TinhDAO = new Dm_TinhDAO(this.ConnectionString);
                return ObjDM_TinhDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the DAO's DataTable itself rather than a list of entities, and strFilterExp is
        /// forwarded as given.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_TinhDAO ObjDM_TinhDAO = new Dm_TinhDAO(this.ConnectionString);
                return ObjDM_TinhDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
