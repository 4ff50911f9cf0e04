/*
 * Business-layer wrapper for Dm_Nganhhoc records. Each data method builds a fresh Dm_NganhhocDAO
 * on this object's ConnectionString, hands its argument straight through and returns the DAO's
 * result. CheckValidData is the only method with logic of its own, and it runs entirely in memory.
 * The class inherits BaseDAO, so construct it with a connection string before calling any method
 * that reaches the database.
 */
using System;
using System.Data;
using GalnoTix.DAL;
using GalnoTix.Entity;
using Common;

namespace GalnoTix.BLL
{
    public class Dm_NganhhocBLL:BaseDAO
	{
		
		/// <summary>
		/// Leaves ConnectionString to whatever the BaseDAO default constructor sets.
		/// </summary>
		public Dm_NganhhocBLL()
		{
		}

		public Dm_NganhhocBLL(string strConnect):base(strConnect)
		{
		}

		/// <summary>
		/// Returns false after showing a dialog when Nganhhocid is empty or only whitespace, e.g. "
		/// " trims to "". Any other id returns true. Nothing is checked against the database here.
		/// </summary>
		public bool CheckValidData(Dm_Nganhhoc objDm_Nganhhoc)
		{
			try
			{
                if (objDm_Nganhhoc.Nganhhocid.Trim() == "")
                {
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
                    return false;
                }
				return true;
			}
			catch(Exception ex)
			{throw ex;}			
		}

		/// <summary>
		/// Returns the DAO's count of rows matching strID, so 0 means the id is free.
		/// </summary>
		public int CheckIDExitsInDB(string  strID)
		{
			try
			{
				Dm_NganhhocDAO objDm_NganhhocDAO = new Dm_NganhhocDAO(this.ConnectionString);
				return objDm_NganhhocDAO.CheckIDExitsInDB(strID);
			}

			catch(Exception ex)
			{throw ex;}			
		}

		public void Create(Dm_Nganhhoc objDm_Nganhhoc)
		{
			try
			{
				Dm_NganhhocDAO objDm_NganhhocDAO = new Dm_NganhhocDAO(this.ConnectionString);
				objDm_NganhhocDAO.Create(objDm_Nganhhoc);
			}

			catch(Exception ex)
			{throw ex;}
		}

		public void Update(Dm_Nganhhoc objDm_Nganhhoc)
		{
			try
			{
				Dm_NganhhocDAO objDm_NganhhocDAO = new Dm_NganhhocDAO(this.ConnectionString);
				objDm_NganhhocDAO.Update(objDm_Nganhhoc);
			}

			catch(Exception ex)
			{throw ex;}
		}
		/// <summary>
		/// IsAddEdit is passed unchanged to the DAO, which lets the stored procedure pick insert or
		/// update.
		/// </summary>
		public void Create_Update(Dm_Nganhhoc objDm_Nganhhoc,string IsAddEdit)
		{
			try
			{
				Dm_NganhhocDAO objDm_NganhhocDAO = new Dm_NganhhocDAO(this.ConnectionString);
				objDm_NganhhocDAO.Create_Update(objDm_Nganhhoc,IsAddEdit);
			}

			catch(Exception ex)
			{throw ex;}
		}
		public void Delete(Dm_Nganhhoc objDm_Nganhhoc)
		{
			try
			{
				Dm_NganhhocDAO objDm_NganhhocDAO = new Dm_NganhhocDAO(this.ConnectionString);
				objDm_NganhhocDAO.Delete(objDm_Nganhhoc);
			}

			catch(Exception ex)
			{throw ex;}
		}

		/// <summary>
		/// Deletes by key alone, for callers that do not hold a loaded entity.
		/// </summary>
		public void Delete(string strIDEntity)
		{
			try
			{
				Dm_NganhhocDAO objDm_NganhhocDAO = new Dm_NganhhocDAO(this.ConnectionString);
				objDm_NganhhocDAO.Delete(strIDEntity);
			}

			catch(Exception ex)
			{throw ex;}
		}

		/// <summary>
		/// strFilterExp is passed uninterpreted to the DAO.
		/// </summary>
		public System.Collections.Generic.List<Dm_Nganhhoc> SelectAllEntity(string strFilterExp)
		{
			try
			{
				Dm_NganhhocDAO objDm_NganhhocDAO = new Dm_NganhhocDAO(this.ConnectionString);
				return objDm_NganhhocDAO.SelectAllEntity(strFilterExp);
			}

			catch(Exception ex)
			{throw ex;}
		}

		public Dm_Nganhhoc SelectOnlyOneEntityByID(string strIDEntity)
		{
			try
			{
				Dm_NganhhocDAO objDm_NganhhocDAO = new Dm_NganhhocDAO(this.ConnectionString);				
				return objDm_NganhhocDAO.SelectOnlyOneEntityByID(strIDEntity);
			}

			catch(Exception ex)
			{throw ex;}
		}

		/// <summary>
		/// Returns a DataTable instead of entities.
		/// </summary>
		public DataTable Load_Items_Into_List(string strFilterExp)
		{
			try
			{
				Dm_NganhhocDAO objDm_NganhhocDAO = new Dm_NganhhocDAO(this.ConnectionString);
				return objDm_NganhhocDAO.Load_Items_Into_List(strFilterExp);
			}
			catch(Exception ex)
			{throw ex;}
		}
	}
}
