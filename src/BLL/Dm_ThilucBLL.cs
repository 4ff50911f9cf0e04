/*
 * Checks and forwards Dm_Thiluc records in the same way. Each method other than CheckValidData
 * creates a fresh Dm_ThilucDAO with the inherited ConnectionString, calls the same-named DAO
 * method and returns its result. CheckValidData only tests that Thilucid is not blank. It is a
 * separate call that the write methods never make themselves, so callers order it before Create,
 * Update or Create_Update.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    public class Dm_ThilucBLL : BaseDAO
    {
        #region Main BLL

        public Dm_ThilucBLL()
        {
			
		}

        /// <summary>
        /// Passes the connection string to BaseDAO. Each DAO built below reads it back through
        /// this.ConnectionString, so all calls on one instance use the same database.
        /// </summary>
        public Dm_ThilucBLL(String strConnect)
            : base(strConnect)
        {

        }

        #endregion 

        public bool CheckValidData(Dm_Thiluc objDm_Thiluc)
        {
            try
            {
                // A blank or all-space Thilucid fails after Trim: for example, "   " becomes ""
                // and the method returns false. A null Thilucid throws instead of returning false.
                if (objDm_Thiluc.Thilucid.Trim() == "")
                {
                    // The field label is prefixed to the shared message, and the dialog is the
                    // only feedback; the caller sees just false.
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Rethrowing with throw ex keeps the exception object, but its stack trace now
                // starts at this method. The same catch closes each method here.
                throw ex;
            }
        }

		public int CheckIDExitsInDB(string strID)
		{
			try
			{
				Dm_ThilucDAO ObjDM_ThilucDAO = new Dm_ThilucDAO(this.ConnectionString);
				// The DAO's count is returned unchanged. Any exception from the DAO or its
				// connection reaches the caller through the catch below.
				return ObjDM_ThilucDAO.CheckIDExitsInDB(strID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}


        public void Create(Dm_Thiluc objDm_Thiluc)
		{
			try
			{
				Dm_ThilucDAO ObjDM_ThilucDAO = new Dm_ThilucDAO(this.ConnectionString);
                ObjDM_ThilucDAO.Create(objDm_Thiluc);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        public void Update(Dm_Thiluc objDm_Thiluc)
		{
			try
			{
                Dm_ThilucDAO ObjDM_ThilucDAO = new Dm_ThilucDAO(this.ConnectionString);
                ObjDM_ThilucDAO.Update(objDm_Thiluc);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// IsAddEdit goes to the DAO untouched, so the allowed values are set by Dm_ThilucDAO.
        /// </summary>
        public void Create_Update(Dm_Thiluc objDm_Thiluc, string IsAddEdit)
        {
            try
            {
                Dm_ThilucDAO ObjDM_ThilucDAO = new Dm_ThilucDAO(this.ConnectionString);
                ObjDM_ThilucDAO.Create_Update(objDm_Thiluc, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Delete(Dm_Thiluc objDm_Thiluc)
		{
			try
			{
                Dm_ThilucDAO ObjDM_ThilucDAO = new Dm_ThilucDAO(this.ConnectionString);
                ObjDM_ThilucDAO.Delete(objDm_Thiluc);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void Delete(string strIDEntity)
		{
			try
			{
				Dm_ThilucDAO ObjDM_ThilucDAO = new Dm_ThilucDAO(this.ConnectionString);
				ObjDM_ThilucDAO.Delete(strIDEntity);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// The list comes straight from the DAO, and strFilterExp is not checked or trimmed here.
        /// </summary>
        public List<Dm_Thiluc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_ThilucDAO ObjDM_ThilucDAO = new Dm_ThilucDAO(this.ConnectionString);
                return ObjDM_ThilucDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Dm_Thiluc SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_ThilucDAO ObjDM_ThilucDAO = new Dm_ThilucDAO(this.ConnectionString);
                return ObjDM_ThilucDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_ThilucDAO ObjDM_ThilucDAO = new Dm_ThilucDAO(this.ConnectionString);
                return ObjDM_ThilucDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
