/*
 * Validates a record identified by the single key Dangdoandoiid and forwards every create, update,
 * delete and query to Dm_DangdoandoiDAO. Each data method builds a new DAO from the
 * ConnectionString inherited from BaseDAO, so calls share nothing but that string. Validation
 * happens only in memory and reports through the shared Messages helper. CheckIDExitsInDB is the
 * separate, database-backed check for an existing key. DAO exceptions are caught and thrown on to
 * the caller.
 */
using System;
using System.Windows.Forms;
using Common;
namespace GalnoTix.BLL
{
    public class Dm_DangdoandoiBLL:BaseDAO
    {
        public Dm_DangdoandoiBLL()
        {
        }
        /// <summary>
        /// Passes the connection string to BaseDAO; the parameterless constructor leaves
        /// ConnectionString to BaseDAO's own default constructor.
        /// </summary>
        public Dm_DangdoandoiBLL(string strConnect) : base(strConnect)
        {
        }

        /// <summary>
        /// Only the key is checked here; no other field is validated. Whitespace-only ids fail
        /// because of Trim. A null id makes Trim throw a NullReferenceException, which is rethrown
        /// rather than reported as invalid.
        /// </summary>
        public Boolean CheckValidData(GalnoTix.Entity.Dm_Dangdoandoi objDm_Dangdoandoi)
        {
            try
            {
                if (objDm_Dangdoandoi.Dangdoandoiid.Trim() == "")
                {
                    // The message is the literal prefix followed by the shared
                    // Messages.Msg_Error_CheckValid text, and false is returned after the dialog
                    // is shown.
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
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
        /// Returns the DAO's count for the given id; this class adds no interpretation of it.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                GalnoTix.DAL.Dm_DangdoandoiDAO objDm_DangdoandoiDAO = new GalnoTix.DAL.Dm_DangdoandoiDAO(this.ConnectionString);
                return objDm_DangdoandoiDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }	
		public void Create(GalnoTix.Entity.Dm_Dangdoandoi objDm_Dangdoandoi)
        {
            try
            {
                GalnoTix.DAL.Dm_DangdoandoiDAO objDm_DangdoandoiDAO = new GalnoTix.DAL.Dm_DangdoandoiDAO(this.ConnectionString);
                objDm_DangdoandoiDAO.Create(objDm_Dangdoandoi);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
		
		public void Update(GalnoTix.Entity.Dm_Dangdoandoi objDm_Dangdoandoi)
        {
            try
            {
                GalnoTix.DAL.Dm_DangdoandoiDAO objDm_DangdoandoiDAO = new GalnoTix.DAL.Dm_DangdoandoiDAO(this.ConnectionString);
                objDm_DangdoandoiDAO.Update(objDm_Dangdoandoi);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
		
        /// <summary>
        /// IsAddEdit is forwarded without any check, so the choice between adding and editing is
        /// left to the DAO.
        /// </summary>
        public void Create_Update(GalnoTix.Entity.Dm_Dangdoandoi objDm_Dangdoandoi,string IsAddEdit)
        {
            try
            {
                GalnoTix.DAL.Dm_DangdoandoiDAO objDm_DangdoandoiDAO = new GalnoTix.DAL.Dm_DangdoandoiDAO(this.ConnectionString);
                objDm_DangdoandoiDAO.Create_Update(objDm_Dangdoandoi,IsAddEdit);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        public void Delete(GalnoTix.Entity.Dm_Dangdoandoi objDm_Dangdoandoi)
        {
            try
            {
                GalnoTix.DAL.Dm_DangdoandoiDAO objDm_DangdoandoiDAO = new GalnoTix.DAL.Dm_DangdoandoiDAO(this.ConnectionString);
                objDm_DangdoandoiDAO.Delete(objDm_Dangdoandoi);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Deletes by key string alone, for callers that hold only the id rather than a loaded
        /// entity.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                GalnoTix.DAL.Dm_DangdoandoiDAO objDm_DangdoandoiDAO = new GalnoTix.DAL.Dm_DangdoandoiDAO(this.ConnectionString);
                objDm_DangdoandoiDAO.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        public System.Collections.Generic.List<GalnoTix.Entity.Dm_Dangdoandoi> SelectAllEntity(String strFilterExp)
        {
            try
            {
                GalnoTix.DAL.Dm_DangdoandoiDAO objDm_DangdoandoiDAO = new GalnoTix.DAL.Dm_DangdoandoiDAO(this.ConnectionString);
                return objDm_DangdoandoiDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        /// <summary>
        /// Whatever the DAO returns for a missing id is passed back unchanged, so callers must
        /// check the result in the way the DAO defines it.
        /// </summary>
        public GalnoTix.Entity.Dm_Dangdoandoi SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                GalnoTix.DAL.Dm_DangdoandoiDAO objDm_DangdoandoiDAO = new GalnoTix.DAL.Dm_DangdoandoiDAO(this.ConnectionString);
                return objDm_DangdoandoiDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
        public System.Data.DataTable Load_Items_Into_List(String strFilterExp)
        {
            try
            {
                GalnoTix.DAL.Dm_DangdoandoiDAO objDm_DangdoandoiDAO = new GalnoTix.DAL.Dm_DangdoandoiDAO(this.ConnectionString);
                return objDm_DangdoandoiDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }		
    }
}
