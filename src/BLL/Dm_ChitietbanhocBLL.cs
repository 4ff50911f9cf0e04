/*
 * Validates a record keyed by two ids, Fk_Monhocid and Fk_Banhocid, and passes every create,
 * update, delete and query straight to Dm_ChitietbanhocDAO. Each data method builds a fresh DAO
 * from the inherited ConnectionString and returns or forwards its result unchanged, so the only
 * state its calls share is that connection string. CheckValidData looks only at the entity in
 * memory and talks to the user through a message box. Whether a key pair already exists is a
 * separate database check, made through CheckIDExitsInDB. Exceptions from the DAO are caught and
 * thrown on to the caller.
 */
using System;
using System.Windows.Forms;
using Common;
namespace GalnoTix.BLL
{
    public class Dm_ChitietbanhocBLL:BaseDAO
    {
        public Dm_ChitietbanhocBLL()
        {
        }
        /// <summary>
        /// Hands the connection string to BaseDAO, which exposes it as ConnectionString for every
        /// DAO created below.
        /// </summary>
        public Dm_ChitietbanhocBLL(string strConnect) : base(strConnect)
        {
        }

        /// <summary>
        /// Checks the subject id before the class-section id and stops at the first blank one, so
        /// each call shows at most one message. Trim makes whitespace-only ids count as blank. A
        /// null id makes Trim throw a NullReferenceException, which the catch passes on instead of
        /// returning false.
        /// </summary>
        public Boolean CheckValidData(GalnoTix.Entity.Dm_Chitietbanhoc objDm_Chitietbanhoc)
        {
            try
            {
                if (objDm_Chitietbanhoc.Fk_Monhocid.Trim() == "")
                {
                    // MessageBox.Show is modal, so the method does not return false until the user
                    // closes the box.
                    MessageBox.Show("Mã môn học chưa nhập");
                    return false;
                }
                if (objDm_Chitietbanhoc.Fk_Banhocid.Trim() == "")
                {
                    MessageBox.Show("Mã ban học chưa tồn tại");
                    return false;
                }
                return true;
            }
            catch(Exception ex)
            {
                throw (ex);
            }
        }
        /// <summary>
        /// Both ids go to the DAO in the order they arrive, and the count the DAO returns is passed
        /// back unchanged.
        /// </summary>
        public int CheckIDExitsInDB(string strID1, string strID2)
        {
            try
            {
                GalnoTix.DAL.Dm_ChitietbanhocDAO objDm_ChitietbanhocDAO = new GalnoTix.DAL.Dm_ChitietbanhocDAO(this.ConnectionString);
                return objDm_ChitietbanhocDAO.CheckIDExitsInDB(strID1, strID2);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }	
		public void Create(GalnoTix.Entity.Dm_Chitietbanhoc objDm_Chitietbanhoc)
        {
            try
            {
                GalnoTix.DAL.Dm_ChitietbanhocDAO objDm_ChitietbanhocDAO = new GalnoTix.DAL.Dm_ChitietbanhocDAO(this.ConnectionString);
                objDm_ChitietbanhocDAO.Create(objDm_Chitietbanhoc);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
		
		public void Update(GalnoTix.Entity.Dm_Chitietbanhoc objDm_Chitietbanhoc)
        {
            try
            {
                GalnoTix.DAL.Dm_ChitietbanhocDAO objDm_ChitietbanhocDAO = new GalnoTix.DAL.Dm_ChitietbanhocDAO(this.ConnectionString);
                objDm_ChitietbanhocDAO.Update(objDm_Chitietbanhoc);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
		
        /// <summary>
        /// IsAddEdit is passed through untouched; this class does not check it, so its meaning is
        /// whatever the DAO makes of it.
        /// </summary>
        public void Create_Update(GalnoTix.Entity.Dm_Chitietbanhoc objDm_Chitietbanhoc,string IsAddEdit)
        {
            try
            {
                GalnoTix.DAL.Dm_ChitietbanhocDAO objDm_ChitietbanhocDAO = new GalnoTix.DAL.Dm_ChitietbanhocDAO(this.ConnectionString);
                objDm_ChitietbanhocDAO.Create_Update(objDm_Chitietbanhoc,IsAddEdit);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        public void Delete(GalnoTix.Entity.Dm_Chitietbanhoc objDm_Chitietbanhoc)
        {
            try
            {
                GalnoTix.DAL.Dm_ChitietbanhocDAO objDm_ChitietbanhocDAO = new GalnoTix.DAL.Dm_ChitietbanhocDAO(this.ConnectionString);
                objDm_ChitietbanhocDAO.Delete(objDm_Chitietbanhoc);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Deletes by the two key values alone, without needing a loaded entity.
        /// </summary>
        public void Delete(string strID1, string strID2)
        {
            try
            {
                GalnoTix.DAL.Dm_ChitietbanhocDAO objDm_ChitietbanhocDAO = new GalnoTix.DAL.Dm_ChitietbanhocDAO(this.ConnectionString);
                objDm_ChitietbanhocDAO.Delete(strID1, strID2);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        public System.Collections.Generic.List<GalnoTix.Entity.Dm_Chitietbanhoc> SelectAllEntity(String strFilterExp)
        {
            try
            {
                GalnoTix.DAL.Dm_ChitietbanhocDAO objDm_ChitietbanhocDAO = new GalnoTix.DAL.Dm_ChitietbanhocDAO(this.ConnectionString);
                return objDm_ChitietbanhocDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        public GalnoTix.Entity.Dm_Chitietbanhoc SelectOnlyOneEntityByID(string strID1, string strID2)
        {
            try
            {
                GalnoTix.DAL.Dm_ChitietbanhocDAO objDm_ChitietbanhocDAO = new GalnoTix.DAL.Dm_ChitietbanhocDAO(this.ConnectionString);
                return objDm_ChitietbanhocDAO.SelectOnlyOneEntityByID(strID1, strID2);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        /// <summary>
        /// Returns the DAO's DataTable as it is, for callers that work with rows rather than entity
        /// objects.
        /// </summary>
        public System.Data.DataTable Load_Items_Into_List(String strFilterExp)
        {
            try
            {
                GalnoTix.DAL.Dm_ChitietbanhocDAO objDm_ChitietbanhocDAO = new GalnoTix.DAL.Dm_ChitietbanhocDAO(this.ConnectionString);
                return objDm_ChitietbanhocDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }		
    }
}
