using System;
using System.Data;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Business Logic Layer
    /// </summary>
	public class Dm_HanhkiemtieuhocBLL : BaseDAO
	{
		#region Contructors

		/// <summary>
		/// Uses the connection settings chosen by the BaseDAO parameterless constructor.
		/// </summary>
		public Dm_HanhkiemtieuhocBLL()
		{
		}
		/// <summary>
		/// Every DAO built by this instance uses this connection string through ConnectionString.
		/// </summary>
		public Dm_HanhkiemtieuhocBLL(string strConnect) : base(strConnect)
		{
		}

		#endregion Contructors

		#region CheckValidData
		/// <param name="objDm_Hanhkiemtieuhoc">The Entity contains properties to be checked to make sure those properties are suitable to input or update into database</param>
		public bool CheckValidData(Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc)
		{
			try
			{
                // Trim means a code of only spaces counts as empty. A null code is not caught here
                // and throws NullReferenceException, which reaches the caller.
                if (objDm_Hanhkiemtieuhoc.Hanhkiemtieuhocid.Trim() == "")
				{
					// The dialog is shown before returning false, so callers should not show a
					// second message for the same failure.
					Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
					return false;
				}

				// Only the code is checked. Other fields go to the database unchecked.
				return true;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion CheckValidData
		#region CheckIDExitsInDB
		/// <summary>
		/// CheckIDExitsInDB
		/// </summary>
		/// <param name="strID">The Entity Identity to look up in database</param>
        public int CheckIDExitsInDB(string strID)
        {
			try
			{
                // A new DAO is built on every call, so no DAO state carries over between calls.
                DAL.Dm_HanhkiemtieuhocDAO objIDAL = new DAL.Dm_HanhkiemtieuhocDAO(ConnectionString);
                // The int from the DAO is passed through unchanged. Its meaning is set by the DAO.
                return objIDAL.CheckIDExitsInDB(strID);
			}
			catch( Exception ex)
			{
				throw ex;
			}
        }
		#endregion CheckIDExitsInDB
		#region Create
		/// <summary>
		/// Create
		/// </summary>
		/// <param name="objDm_Hanhkiemtieuhoc">The Entity will be inputed into database</param>
		public void Create(Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc)
		{
			try
			{
                DAL.Dm_HanhkiemtieuhocDAO objIDAL = new DAL.Dm_HanhkiemtieuhocDAO(ConnectionString);
                objIDAL.Create(objDm_Hanhkiemtieuhoc);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion Create
		#region Update
		/// <summary>
		/// Update
		/// </summary>
		/// <param name="objDm_Hanhkiemtieuhoc">The Entity will be Updated into database</param>
		public void Update(Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc)
		{
			try
			{
                DAL.Dm_HanhkiemtieuhocDAO objIDAL = new DAL.Dm_HanhkiemtieuhocDAO(ConnectionString);
                objIDAL.Update(objDm_Hanhkiemtieuhoc);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion Update
		#region Create_Update
		/// <summary>
		/// Create_Update
		/// </summary>
		public void Create_Update(Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc, string IsAddEdit)
		{
			// IsAddEdit is passed through untouched. The DAO decides from it whether to insert or
			// update.
			try
			{
                DAL.Dm_HanhkiemtieuhocDAO objIDAL = new DAL.Dm_HanhkiemtieuhocDAO(ConnectionString);
                objIDAL.Create_Update(objDm_Hanhkiemtieuhoc, IsAddEdit);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion Create_Update
		#region Delete
		/// <summary>
		/// Delete
		/// </summary>
		/// <param name="objDm_Hanhkiemtieuhoc">The Entity will be deleted from database</param>
		public void Delete(Entity.Dm_Hanhkiemtieuhoc objDm_Hanhkiemtieuhoc)
		{
			try
			{
                DAL.Dm_HanhkiemtieuhocDAO objIDAL = new DAL.Dm_HanhkiemtieuhocDAO(ConnectionString);
                objIDAL.Delete(objDm_Hanhkiemtieuhoc);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Delete
		/// </summary>
		/// <param name="strIDEntity">The Entity Identity in database</param>
		public void Delete(string strIDEntity)
		{
			// This overload deletes by code alone, without loading the entity first.
			try
			{
                DAL.Dm_HanhkiemtieuhocDAO objIDAL = new DAL.Dm_HanhkiemtieuhocDAO(ConnectionString);
                objIDAL.Delete(strIDEntity);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion Delete
		#region SelectAllEntity
		/// <summary>
		/// SelectAllEntity
		/// </summary>
		/// <param name="strFilterExp">The SQL where clause</param>
		/// <returns>List of Entity</returns>
		public List<Entity.Dm_Hanhkiemtieuhoc> SelectAllEntity(string strFilterExp)
		{
			// strFilterExp is passed to the DAO as written, so callers must supply a valid where
			// clause.
			try
			{
                DAL.Dm_HanhkiemtieuhocDAO objIDAL = new DAL.Dm_HanhkiemtieuhocDAO(ConnectionString);
                return objIDAL.SelectAllEntity(strFilterExp);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion SelectAllEntity
		#region SelectOnlyOneEntityByID
		/// <summary>
		/// SelectOnlyOneEntityByID
		/// </summary>
		/// <param name="strIDEntity">Identity of Entity</param>
		/// <returns>An Entity</returns>
        public Entity.Dm_Hanhkiemtieuhoc SelectOnlyOneEntityByID(string strIDEntity)
		{
			try
			{
                DAL.Dm_HanhkiemtieuhocDAO objIDAL = new DAL.Dm_HanhkiemtieuhocDAO(ConnectionString);
                return objIDAL.SelectOnlyOneEntityByID(strIDEntity);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		#endregion SelectOnlyOneEntityByID
        #region Load_Items_Into_List
        /// <summary>
        /// Load_Items_Into_List
        /// </summary>
        /// <param name="strFilterExp">The SQL where clause</param>
        /// <returns>Table of items</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            // This returns a DataTable rather than entities, for binding to list controls. The
            // filter passes through unchanged.
            try
            {
                DAL.Dm_HanhkiemtieuhocDAO objIDAL = new DAL.Dm_HanhkiemtieuhocDAO(ConnectionString);
                return objIDAL.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Load_Items_Into_List
    }
}
