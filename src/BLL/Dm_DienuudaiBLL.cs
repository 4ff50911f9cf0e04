using System;
using System.Collections.Generic;
using GalnoTix.DAL;
using System.Data;
using Common;
namespace GalnoTix.BLL
{
	/// <summary>
	/// Surrounded with a class check the validation of data
	/// </summary>
    public class Dm_DienuudaiBLL : BaseDAO
	{
        #region " constructors "

        public Dm_DienuudaiBLL() : base() {}
        public Dm_DienuudaiBLL(string strConnect) : base(strConnect) { }

        #endregion

		#region "Check valid fields of data"
		/// <summary>
		/// Check valid fields of data
		/// </summary>
		/// <param name="objDm_Dienuudai">Dm_Dienuudai Entity object</param>
		/// <returns>True/False when check valid</returns>
        public bool CheckValidData(GalnoTix.Entity.Dm_Dienuudai objDm_Dienuudai)
		{
			try
			{
				// A null Dienuudaiid throws NullReferenceException here instead of returning
				// false; whitespace-only ids count as empty.
				if (objDm_Dienuudai.Dienuudaiid.Trim() == "")
				{
                    // The dialog is shown from the validation call itself, so this method needs a
                    // UI thread and is not fit for silent checks.
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
					return false;
				}
                return true;
			}
			catch (Exception ex)
			{
				// "throw ex" resets the stack trace to this line, hiding where inside the call the
				// failure began.
				throw ex;
			}
		}

		/// <summary>
		/// Check an ID entity if not exited or duplicate return id
		/// </summary>
		/// <param name="strID">Primary key</param>
		/// <returns>Error code.</returns>
		public int CheckIDExitsInDB(string strID)
		{
			try
			{
                // A new DAO per call, each opening its own connection, so no state is shared
                // between calls.
                Dm_DienuudaiDAO objDm_DienuudaiDAO = new Dm_DienuudaiDAO(ConnectionString);
                // Passes the row count through unchanged, so any value above zero means the id
                // already exists.
                return objDm_DienuudaiDAO.CheckIDExitsInDB(strID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion 

		#region "Insert data form Dm_DienuudaiDAO"
		/// <summary>
		/// Insert data 
		/// </summary>
		/// <param name="objDm_Dienuudai">Dm_Dienuudai Entity object</param>
		public void Create(GalnoTix.Entity.Dm_Dienuudai objDm_Dienuudai)
        {
            try
            {
                // Create gives no duplicate check of its own; call CheckValidData and
                // CheckIDExitsInDB first if a clean message is wanted.
                Dm_DienuudaiDAO objDm_DienuudaiDAO = new Dm_DienuudaiDAO(ConnectionString);
                objDm_DienuudaiDAO.Create(objDm_Dienuudai);
            }
            catch (Exception ex)
            {
                throw ex;
            }
		} 
		#endregion

		#region "Update data form Dm_DienuudaiDAO"
		/// <summary>
		/// Update data 
		/// </summary>
		/// <param name="objDm_Dienuudai">Dm_Dienuudai Entity object</param>
		public void Update(GalnoTix.Entity.Dm_Dienuudai objDm_Dienuudai)
		{
            try
            {
                Dm_DienuudaiDAO objDm_DienuudaiDAO = new Dm_DienuudaiDAO(ConnectionString);
                objDm_DienuudaiDAO.Update(objDm_Dienuudai);
            }
            catch (Exception ex)
            {
                throw ex;
            }
		} 
		#endregion

        #region "Insert and Update records"
        /// <summary>
        /// insert a only entity or multi entity
        /// </summary>
        /// <param name="objDm_Dienuudai">Dm_Dienuudai Entity object</param>
        /// <param name="IsAddEdit">equal "A":Insert,"E":Update</param>
        public void Create_Update(GalnoTix.Entity.Dm_Dienuudai objDm_Dienuudai, string IsAddEdit)
        {
            try
            {
                Dm_DienuudaiDAO objDm_DienuudaiDAO = new Dm_DienuudaiDAO(ConnectionString);
                // IsAddEdit is forwarded as is; "A" inserts and "E" updates per the DAO
                // documentation.
                objDm_DienuudaiDAO.Create_Update(objDm_Dienuudai, IsAddEdit);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

		#region "Delete data form Dm_DienuudaiDAO"
		/// <summary>
		/// Delete data 
		/// </summary>
		/// <param name="objDm_Dienuudai">Dm_Dienuudai Entity object</param>
		public void Delete(GalnoTix.Entity.Dm_Dienuudai objDm_Dienuudai)
		{
            try
            {
                Dm_DienuudaiDAO objDm_DienuudaiDAO = new Dm_DienuudaiDAO(ConnectionString);
                objDm_DienuudaiDAO.Delete(objDm_Dienuudai);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete data 
        /// </summary>
        /// <param name="strIDEntity">Primary key</param>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_DienuudaiDAO objDm_DienuudaiDAO = new Dm_DienuudaiDAO(ConnectionString);
                objDm_DienuudaiDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		#endregion

		#region "Select data form Dm_DienuudaiDAO"
		/// <summary>
		/// Select all data 
		/// </summary>
		/// <returns>List of Dm_Dienuudai objects</returns>
        public List<GalnoTix.Entity.Dm_Dienuudai> SelectAllEntity(string strFilterExp)
		{
            try
            {
                Dm_DienuudaiDAO objDm_DienuudaiDAO = new Dm_DienuudaiDAO(ConnectionString);
                return objDm_DienuudaiDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
		}

		/// <summary>
		/// Select only one entity by Primary key
		/// </summary>
		/// <param name="strIDEntity">Primary key</param>
		/// <returns>Dm_Dienuudai Entity object</returns>
        public GalnoTix.Entity.Dm_Dienuudai SelectOnlyOneEntityByID(string strIDEntity)
		{
            try
            {
                Dm_DienuudaiDAO objDm_DienuudaiDAO = new Dm_DienuudaiDAO(ConnectionString);
                // Returns whatever the DAO gives, so a missing id follows the DAO's rule for an
                // absent row.
                return objDm_DienuudaiDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
		}
		#endregion

        #region "Select data form Dm_DienuudaiDAO into a list"
        /// <summary>
        /// Select all data into list type with DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_DienuudaiDAO objDm_DienuudaiDAO = new Dm_DienuudaiDAO(ConnectionString);
                return objDm_DienuudaiDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
}
}
