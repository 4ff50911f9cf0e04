/*
 * Checks that a Dm_Tobomon has a non-blank ID, reporting a failure through the shared Messages
 * helper, and forwards each create, update, delete and query call to a Dm_TobomonDAO. Each data
 * method builds a new DAO from the ConnectionString inherited from BaseDAO and returns the DAO's
 * result unchanged. Callers are expected to validate and, for new records, check the ID before
 * saving; the class does not enforce that order. Any exception from the DAO is rethrown by the
 * catch blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    public class Dm_TobomonBLL : BaseDAO
    {
        /// <summary>
        /// Without an argument the connection string is left to BaseDAO's parameterless
        /// constructor.
        /// </summary>
        public Dm_TobomonBLL() { }
        /// <summary>
        /// strConnect is stored by BaseDAO and handed to every DAO built below.
        /// </summary>
        public Dm_TobomonBLL(string strConnect) : base(strConnect) { }
        #region Public Function
        //Kiểm tra tính hợp lệ khi Insert hoặc Edit
        public bool CheckValidData(Dm_Tobomon objDm_Tobomon)
        {
            try
            {
                // Only the ID is required; no other field of Dm_Tobomon is checked. "   " trims to
                // "" and fails, while a null Tobomonid makes Trim throw and the catch rethrows it.
                if (objDm_Tobomon.Tobomonid.Trim() == "")
                {
                    // The prompt is the field label followed by the shared text in
                    // Messages.Msg_Error_CheckValid, so changing that shared text changes this
                    // prompt too.
                    Messages.ShowDialog("Mã tổ bộ môn " + Messages.Msg_Error_CheckValid);
                    return false;
                }

                // A non-blank ID is all it takes to pass; whether the ID already exists is checked
                // separately by CheckIDExitsInDB.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       
        //Kiểm tra sự tồn tại của ID trong bảng dữ liệu khi thêm mới
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_TobomonDAO objDm_TobomonDAO = new Dm_TobomonDAO(base.ConnectionString);
                // A non-zero result means rows with this ID are already stored.
                return(objDm_TobomonDAO.CheckIDExitsInDB(strID)); 
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        //Insert
        public void Create(Dm_Tobomon objDm_Tobomon)
        {
            try
            {
                Dm_TobomonDAO objDm_TobomonDAO = new Dm_TobomonDAO(base.ConnectionString);
                objDm_TobomonDAO.Create(objDm_Tobomon);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Update
        public void Update(Dm_Tobomon objDm_Tobomon)
        {
            try
            {
                Dm_TobomonDAO objDm_TobomonDAO = new Dm_TobomonDAO(base.ConnectionString);
                objDm_TobomonDAO.Update(objDm_Tobomon);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Create_Update
        public void Create_Update(Dm_Tobomon objDm_Tobomon, string IsAddEdit)
        {
            try
            {
                Dm_TobomonDAO objDm_TobomonDAO = new Dm_TobomonDAO(base.ConnectionString);
                // IsAddEdit is forwarded unchanged as the DAO's insert-or-update flag.
                objDm_TobomonDAO.Create_Update(objDm_Tobomon, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Delete
        public void Delete(Dm_Tobomon objDm_Tobomon)
        {
            try
            {
                Dm_TobomonDAO objDm_TobomonDAO = new Dm_TobomonDAO(base.ConnectionString);
                objDm_TobomonDAO.Delete(objDm_Tobomon);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Delete
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_TobomonDAO objDm_TobomonDAO = new Dm_TobomonDAO(base.ConnectionString);
                // Deletes by bare ID without reading the record first.
                objDm_TobomonDAO.Delete(strIDEntity);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //SelectAllEntity
        public List<Dm_Tobomon> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_TobomonDAO objDm_TobomonDAO = new Dm_TobomonDAO(base.ConnectionString);
                // strFilterExp is passed through as is; its meaning is set by the DAO.
                return (objDm_TobomonDAO.SelectAllEntity(strFilterExp));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //SelectOnlyOneEntityByID
        public Dm_Tobomon SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_TobomonDAO objDm_TobomonDAO = new Dm_TobomonDAO(base.ConnectionString);
                // Whatever the DAO returns for an unknown ID reaches the caller unchanged.
                return (objDm_TobomonDAO.SelectOnlyOneEntityByID(strIDEntity));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Load_Items_Into_List
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_TobomonDAO objDm_TobomonDAO = new Dm_TobomonDAO(base.ConnectionString);
                // Returns the DAO's DataTable rather than a list of entities.
                return (objDm_TobomonDAO.Load_Items_Into_List(strFilterExp));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
