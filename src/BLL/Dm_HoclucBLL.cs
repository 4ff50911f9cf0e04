/*
 * A business layer for Dm_Hocluc records that wraps Dm_HoclucDAO. An id check is done locally and
 * shows a dialog when it fails. Each remaining method opens a new DAO on the inherited
 * ConnectionString and forwards the call and result as they are. Apart from that string, no state
 * is shared, so call order does not matter. The write methods do not run the id check themselves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GalnoTix.Entity;
using GalnoTix.DAL;
using Common;


namespace GalnoTix.BLL
{
    public class Dm_HoclucBLL : BaseDAO
    {
        /// <summary>
        /// Connection setup is left to BaseDAO's default constructor.
        /// </summary>
        public Dm_HoclucBLL()
            : base()
        {
        }
        /// <summary>
        /// The string given here is the one every method passes to its DAO.
        /// </summary>
        public Dm_HoclucBLL(string strConnect)
            : base(strConnect)
        {
        }

        public bool CheckValidData(Dm_Hocluc objDm_Hocluc)
        {
            try
            {
                // Trimming first means an id of only spaces fails like "". A null id throws from
                // Trim instead and ends up in the catch.
                if (objDm_Hocluc.Hoclucid.Trim() == "")
                {
                    // The dialog is raised inside the check, so a false result has already been
                    // shown to the user.
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors are passed up as exceptions, so false means only an empty or blank id.
                throw ex;
            }
        }
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                // A separate DAO is made per call, and its int is handed back without change.
                Dm_HoclucDAO dao = new Dm_HoclucDAO(this.ConnectionString);
                return dao.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Create(Dm_Hocluc objDm_Hocluc)
        {
            try
            {
                Dm_HoclucDAO dao = new Dm_HoclucDAO(this.ConnectionString);
                dao.Create(objDm_Hocluc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Update(Dm_Hocluc objDm_Hocluc)
        {
            try
            {
                Dm_HoclucDAO dao = new Dm_HoclucDAO(this.ConnectionString);
                dao.Update(objDm_Hocluc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Create_Update(Dm_Hocluc objDm_Hocluc, string IsAddEdit)
        {
            try
            {
                Dm_HoclucDAO dao = new Dm_HoclucDAO(this.ConnectionString);
                // IsAddEdit goes to the DAO as received, with no test of its value in this method.
                dao.Create_Update(objDm_Hocluc, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Delete(Dm_Hocluc objDm_Hocluc)
        {
            try
            {
                Dm_HoclucDAO dao = new Dm_HoclucDAO(this.ConnectionString);
                dao.Delete(objDm_Hocluc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This overload deletes by id alone, for callers without a full entity.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_HoclucDAO dao = new Dm_HoclucDAO(this.ConnectionString);
                dao.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Dm_Hocluc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_HoclucDAO dao = new Dm_HoclucDAO(this.ConnectionString);
                // The filter text is handed over unaltered, so any checking of it happens below
                // this layer if at all.
                return dao.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Dm_Hocluc SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_HoclucDAO dao = new Dm_HoclucDAO(this.ConnectionString);
                // A missing id gets no special treatment here, and the caller receives whatever
                // the DAO returns.
                return dao.SelectOnlyOneEntityByID(strIDEntity);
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
                Dm_HoclucDAO dao = new Dm_HoclucDAO(this.ConnectionString);
                // The DataTable comes straight from the DAO, the same filter rule as
                // SelectAllEntity applies, and nothing is added or removed.
                return dao.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
