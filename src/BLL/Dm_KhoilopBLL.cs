/*
 * Checks and forwards Dm_Khoilop records. Each data method builds a new Dm_KhoilopDAO from the
 * ConnectionString inherited from BaseDAO, passes its arguments through and returns the DAO's
 * result. No state is kept beyond that string. CheckValidData is the one method with logic of its
 * own. Create, Update and Create_Update do not call it, so a caller that wants the check must run
 * it first.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    public class Dm_KhoilopBLL : BaseDAO
    {
        #region Main BLL

        public Dm_KhoilopBLL()
        {
			
		}

        /// <summary>
        /// The string goes to BaseDAO, and every method below hands this.ConnectionString to the
        /// DAO it creates. With the parameterless constructor, the string is whatever BaseDAO
        /// leaves by default.
        /// </summary>
        public Dm_KhoilopBLL(String strConnect)
            : base(strConnect)
        {

        }

        #endregion 

        public bool CheckValidData(Dm_Khoilop objDm_Khoilop)
        {
            try
            {
                // Trim makes a whitespace-only id fail as well: "  " trims to "", so the dialog is
                // shown and false is returned. A null id throws NullReferenceException here, and
                // the catch below rethrows it.
                if (objDm_Khoilop.Khoilopid.Trim() == "")
                {
                    // The user is told here through the dialog, so callers receive only the false
                    // result.
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // throw ex keeps the exception's type and message, but its stack trace restarts at
                // this line. Every method in this class ends with the same pattern.
                throw ex;
            }
        }

		/// <summary>
		/// Returns whatever count Dm_KhoilopDAO.CheckIDExitsInDB gives for strID, with no check or
		/// change here.
		/// </summary>
		public int CheckIDExitsInDB(string strID)
		{
			try
			{
				Dm_KhoilopDAO ObjDM_KhoilopDAO = new Dm_KhoilopDAO(this.ConnectionString);
				return ObjDM_KhoilopDAO.CheckIDExitsInDB(strID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}


        public void Create(Dm_Khoilop objDm_Khoilop)
		{
			try
			{
				Dm_KhoilopDAO ObjDM_KhoilopDAO = new Dm_KhoilopDAO(this.ConnectionString);
                ObjDM_KhoilopDAO.Create(objDm_Khoilop);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        public void Update(Dm_Khoilop objDm_Khoilop)
		{
			try
			{
                Dm_KhoilopDAO ObjDM_KhoilopDAO = new Dm_KhoilopDAO(this.ConnectionString);
                ObjDM_KhoilopDAO.Update(objDm_Khoilop);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// IsAddEdit is passed through unchanged, and the DAO decides what each value means.
        /// </summary>
        public void Create_Update(Dm_Khoilop objDm_Khoilop, string IsAddEdit)
        {
            try
            {
                Dm_KhoilopDAO ObjDM_KhoilopDAO = new Dm_KhoilopDAO(this.ConnectionString);
                ObjDM_KhoilopDAO.Create_Update(objDm_Khoilop, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Delete(Dm_Khoilop objDm_Khoilop)
		{
			try
			{
                Dm_KhoilopDAO ObjDM_KhoilopDAO = new Dm_KhoilopDAO(this.ConnectionString);
                ObjDM_KhoilopDAO.Delete(objDm_Khoilop);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Deletes by the id string alone, for a caller that holds no loaded Dm_Khoilop; the
		/// overload above takes the whole record instead.
		/// </summary>
		public void Delete(string strIDEntity)
		{
			try
			{
				Dm_KhoilopDAO ObjDM_KhoilopDAO = new Dm_KhoilopDAO(this.ConnectionString);
				ObjDM_KhoilopDAO.Delete(strIDEntity);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// strFilterExp is forwarded as given, with no trimming or null check here.
        /// </summary>
        public List<Dm_Khoilop> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_KhoilopDAO ObjDM_KhoilopDAO = new Dm_KhoilopDAO(this.ConnectionString);
                return ObjDM_KhoilopDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Dm_Khoilop SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_KhoilopDAO ObjDM_KhoilopDAO = new Dm_KhoilopDAO(this.ConnectionString);
                return ObjDM_KhoilopDAO.SelectOnlyOneEntityByID(strIDEntity);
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
                Dm_KhoilopDAO ObjDM_KhoilopDAO = new Dm_KhoilopDAO(this.ConnectionString);
                return ObjDM_KhoilopDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
