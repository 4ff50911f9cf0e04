/*
 * A business layer for Dm_Capquanly records that sits over Dm_CapquanlyDAO. CheckValidData checks
 * the entity here and shows a dialog when it fails. Every other method builds a fresh DAO from the
 * inherited ConnectionString and passes its arguments and result through unchanged. Only that
 * connection string is kept between calls, so the methods can run in any order. Create, Update and
 * Create_Update pass the entity on without checking it themselves.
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
    public class Dm_CapquanlyBLL : BaseDAO
    {
        /// <summary>
        /// Leaves the choice of connection to BaseDAO's parameterless constructor.
        /// </summary>
        public Dm_CapquanlyBLL()
            : base()
        {
        }
        /// <summary>
        /// Each method later hands this connection string to the DAO it creates.
        /// </summary>
        public Dm_CapquanlyBLL(string strConnect)
            : base(strConnect)
        {
        }

        public bool CheckValidData(Dm_Capquanly objDm_Capquanly)
        {
            try
            {
                // Trim makes a whitespace-only id such as "   " count as empty. A null id throws
                // inside Trim and reaches the catch instead of the dialog.
                if (objDm_Capquanly.Capquanlyid.Trim() == "")
                {
                    // The message is shown here before returning false, so callers only need to
                    // stop on false and need not report the error again.
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including the null-id case above, goes back to the caller as an
                // exception rather than as false.
                throw ex;
            }
        }
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                // A new DAO is built on every call, and its int result is returned as given with
                // no reading of its meaning here.
                Dm_CapquanlyDAO dao = new Dm_CapquanlyDAO(this.ConnectionString);
                return dao.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Create(Dm_Capquanly objDm_Capquanly)
        {
            try
            {
                Dm_CapquanlyDAO dao = new Dm_CapquanlyDAO(this.ConnectionString);
                dao.Create(objDm_Capquanly);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Update(Dm_Capquanly objDm_Capquanly)
        {
            try
            {
                Dm_CapquanlyDAO dao = new Dm_CapquanlyDAO(this.ConnectionString);
                dao.Update(objDm_Capquanly);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Create_Update(Dm_Capquanly objDm_Capquanly, string IsAddEdit)
        {
            try
            {
                Dm_CapquanlyDAO dao = new Dm_CapquanlyDAO(this.ConnectionString);
                // IsAddEdit is forwarded untouched, and this layer does not act on its value.
                dao.Create_Update(objDm_Capquanly, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Delete(Dm_Capquanly objDm_Capquanly)
        {
            try
            {
                Dm_CapquanlyDAO dao = new Dm_CapquanlyDAO(this.ConnectionString);
                dao.Delete(objDm_Capquanly);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This overload deletes by id alone, for callers that do not hold the whole entity.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_CapquanlyDAO dao = new Dm_CapquanlyDAO(this.ConnectionString);
                dao.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Dm_Capquanly> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_CapquanlyDAO dao = new Dm_CapquanlyDAO(this.ConnectionString);
                // strFilterExp reaches the DAO exactly as given, with no checking or change in
                // this layer.
                return dao.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Dm_Capquanly SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_CapquanlyDAO dao = new Dm_CapquanlyDAO(this.ConnectionString);
                // Whatever the DAO yields for the id is returned, with no separate handling here
                // for an id that matches nothing.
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
                Dm_CapquanlyDAO dao = new Dm_CapquanlyDAO(this.ConnectionString);
                return dao.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
