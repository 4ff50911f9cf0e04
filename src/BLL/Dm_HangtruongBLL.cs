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
	public class Dm_HangtruongBLL : BaseDAO
	{
		#region Contructors

		/// <summary>
		/// Uses whatever connection the BaseDAO parameterless constructor sets up.
		/// </summary>
		public Dm_HangtruongBLL()
		{
		}
		/// <summary>
		/// The connection string given here is used for every DAO this instance creates.
		/// </summary>
		public Dm_HangtruongBLL(string strConnect) : base(strConnect)
		{
		}

		#endregion Contructors

		#region CheckValidData
		/// <param name="objDm_Hangtruong">The Entity contains properties to be checked to make sure those properties are suitable to input or update into database</param>
		public bool CheckValidData(Entity.Dm_Hangtruong objDm_Hangtruong)
		{
			try
			{
                // Trim means a code of only spaces is rejected like an empty one. A null code
                // throws here instead of returning false.
                if (objDm_Hangtruong.Hangtruongid.Trim() == "")
				{
					// The user sees the dialog before false is returned. Callers only need to stop
					// the save.
					Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
					return false;
				}

				// Only the code is required. No other field is checked before saving.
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
                // Each call creates its own DAO from ConnectionString, so calls share no DAO
                // state.
                DAL.Dm_HangtruongDAO objIDAL = new DAL.Dm_HangtruongDAO(ConnectionString);
                // The DAO result is returned as is. How to read the int is up to the DAO.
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
		/// <param name="objDm_Hangtruong">The Entity will be inputed into database</param>
		public void Create(Entity.Dm_Hangtruong objDm_Hangtruong)
		{
			try
			{
                DAL.Dm_HangtruongDAO objIDAL = new DAL.Dm_HangtruongDAO(ConnectionString);
                objIDAL.Create(objDm_Hangtruong);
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
		/// <param name="objDm_Hangtruong">The Entity will be Updated into database</param>
		public void Update(Entity.Dm_Hangtruong objDm_Hangtruong)
		{
			try
			{
                DAL.Dm_HangtruongDAO objIDAL = new DAL.Dm_HangtruongDAO(ConnectionString);
                objIDAL.Update(objDm_Hangtruong);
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
		public void Create_Update(Entity.Dm_Hangtruong objDm_Hangtruong, string IsAddEdit)
		{
			// The DAO uses IsAddEdit to choose between add and edit. This layer does not inspect
			// it.
			try
			{
                DAL.Dm_HangtruongDAO objIDAL = new DAL.Dm_HangtruongDAO(ConnectionString);
                objIDAL.Create_Update(objDm_Hangtruong, IsAddEdit);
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
		/// <param name="objDm_Hangtruong">The Entity will be deleted from database</param>
		public void Delete(Entity.Dm_Hangtruong objDm_Hangtruong)
		{
			try
			{
                DAL.Dm_HangtruongDAO objIDAL = new DAL.Dm_HangtruongDAO(ConnectionString);
                objIDAL.Delete(objDm_Hangtruong);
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
			// This deletes by code without fetching the record first.
			try
			{
                DAL.Dm_HangtruongDAO objIDAL = new DAL.Dm_HangtruongDAO(ConnectionString);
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
		public List<Entity.Dm_Hangtruong> SelectAllEntity(string strFilterExp)
		{
			// The where clause text is forwarded unchanged, so its syntax is the caller's
			// responsibility.
			try
			{
                DAL.Dm_HangtruongDAO objIDAL = new DAL.Dm_HangtruongDAO(ConnectionString);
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
        public Entity.Dm_Hangtruong SelectOnlyOneEntityByID(string strIDEntity)
		{
			try
			{
                DAL.Dm_HangtruongDAO objIDAL = new DAL.Dm_HangtruongDAO(ConnectionString);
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
            // This returns a DataTable for list binding instead of entity objects. The filter is
            // forwarded unchanged.
            try
            {
                DAL.Dm_HangtruongDAO objIDAL = new DAL.Dm_HangtruongDAO(ConnectionString);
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
