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
    public class Dm_CaphocBLL : BaseDAO
	{
        #region " constructors "

        public Dm_CaphocBLL() : base() {}
        public Dm_CaphocBLL(string strConnect) : base(strConnect) { }

        #endregion

		#region "Check valid fields of data"
		/// <summary>
		/// Check valid fields of data
		/// </summary>
		/// <param name="objDm_Caphoc">Dm_Caphoc Entity object</param>
		/// <returns>True/False when check valid</returns>
        public bool CheckValidData(GalnoTix.Entity.Dm_Caphoc objDm_Caphoc)
		{
			try
			{
				// Throws NullReferenceException when Caphocid is null; a value of only spaces is
				// rejected like an empty one.
				if (objDm_Caphoc.Caphocid.Trim() == "")
				{
                    // Shows a message box as a side effect before returning false, so callers
                    // should not show a second error of their own.
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
					return false;
				}
                return true;
			}
			catch (Exception ex)
			{
				// Rethrowing with "throw ex" discards the original stack trace.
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
                Dm_CaphocDAO objDm_CaphocDAO = new Dm_CaphocDAO(ConnectionString);
                // The DAO count is returned as is; treat any value above zero as "already exists".
                return objDm_CaphocDAO.CheckIDExitsInDB(strID);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion 

		#region "Insert data form Dm_CaphocDAO"
		/// <summary>
		/// Insert data 
		/// </summary>
		/// <param name="objDm_Caphoc">Dm_Caphoc Entity object</param>
		public void Create(GalnoTix.Entity.Dm_Caphoc objDm_Caphoc)
        {
            try
            {
                // Each call builds its own DAO and connection, so nothing is kept open between
                // calls.
                Dm_CaphocDAO objDm_CaphocDAO = new Dm_CaphocDAO(ConnectionString);
                objDm_CaphocDAO.Create(objDm_Caphoc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
		} 
		#endregion

		#region "Update data form Dm_CaphocDAO"
		/// <summary>
		/// Update data 
		/// </summary>
		/// <param name="objDm_Caphoc">Dm_Caphoc Entity object</param>
		public void Update(GalnoTix.Entity.Dm_Caphoc objDm_Caphoc)
		{
            try
            {
                Dm_CaphocDAO objDm_CaphocDAO = new Dm_CaphocDAO(ConnectionString);
                objDm_CaphocDAO.Update(objDm_Caphoc);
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
        /// <param name="objDm_Caphoc">Dm_Caphoc Entity object</param>
        /// <param name="IsAddEdit">equal "A":Insert,"E":Update</param>
        public void Create_Update(GalnoTix.Entity.Dm_Caphoc objDm_Caphoc, string IsAddEdit)
        {
            try
            {
                Dm_CaphocDAO objDm_CaphocDAO = new Dm_CaphocDAO(ConnectionString);
                // IsAddEdit is not checked here; a value other than "A" or "E" goes straight to
                // the DAO.
                objDm_CaphocDAO.Create_Update(objDm_Caphoc, IsAddEdit);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

		#region "Delete data form Dm_CaphocDAO"
		/// <summary>
		/// Delete data 
		/// </summary>
		/// <param name="objDm_Caphoc">Dm_Caphoc Entity object</param>
		public void Delete(GalnoTix.Entity.Dm_Caphoc objDm_Caphoc)
		{
            try
            {
                Dm_CaphocDAO objDm_CaphocDAO = new Dm_CaphocDAO(ConnectionString);
                objDm_CaphocDAO.Delete(objDm_Caphoc);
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
                Dm_CaphocDAO objDm_CaphocDAO = new Dm_CaphocDAO(ConnectionString);
                objDm_CaphocDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		#endregion

		#region "Select data form Dm_CaphocDAO"
		/// <summary>
		/// Select all data 
		/// </summary>
		/// <returns>List of Dm_Caphoc objects</returns>
        public List<GalnoTix.Entity.Dm_Caphoc> SelectAllEntity(string strFilterExp)
		{
            try
            {
                Dm_CaphocDAO objDm_CaphocDAO = new Dm_CaphocDAO(ConnectionString);
                return objDm_CaphocDAO.SelectAllEntity(strFilterExp);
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
		/// <returns>Dm_Caphoc Entity object</returns>
        public GalnoTix.Entity.Dm_Caphoc SelectOnlyOneEntityByID(string strIDEntity)
		{
            try
            {
                Dm_CaphocDAO objDm_CaphocDAO = new Dm_CaphocDAO(ConnectionString);
                // A missing id follows the DAO's rule for an absent row rather than being turned
                // into null here.
                return objDm_CaphocDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
		}
		#endregion

        #region "Select data form Dm_CaphocDAO into a list"
        /// <summary>
        /// Select all data into list type with DataTable
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_CaphocDAO objDm_CaphocDAO = new Dm_CaphocDAO(ConnectionString);
                // The filter is passed through untouched; its meaning is fixed by the DAO and its
                // procedure.
                return objDm_CaphocDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
}
}
