/*
 * Validates the ID and name text of a Dm_Chuyencan, showing a message box when one is blank, and
 * passes every create, update, delete and query call on to Dm_ChuyencanDAO. Each data method
 * builds a new DAO from the ConnectionString inherited from BaseDAO, so the only state kept
 * between calls is that string. Callers are expected to run CheckValidData, and for new records
 * CheckIDExitsInDB, before Create or Create_Update, but nothing here enforces that order.
 * Exceptions from the DAO are rethrown to the caller.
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
    public class Dm_ChuyencanBLL : BaseDAO
    {
        /// <summary>
        /// The parameterless constructor leaves the connection string to whatever BaseDAO's own
        /// parameterless constructor sets.
        /// </summary>
        public Dm_ChuyencanBLL() { }
        /// <summary>
        /// strConnect becomes the inherited ConnectionString that each DAO created below receives.
        /// </summary>
        public Dm_ChuyencanBLL(string strConnect) : base(strConnect) { }
        #region Public Function
        //Kiểm tra tính hợp lệ khi Insert hoặc Edit
        public bool CheckValidData(Dm_Chuyencan objDm_Chuyencan)
        {
            try
            {
                // The ID is checked before the name, so when both are blank the user sees only the
                // ID message. A whitespace-only value such as "  " trims to "" and fails. A null
                // Chuyencanid makes Trim throw, and the catch rethrows that instead of returning
                // false.
                if (objDm_Chuyencan.Chuyencanid.Trim() == "")
                {
                    // MessageBox.Show blocks until the user closes the dialog, so this check needs
                    // a context that can show a WinForms window.
                    MessageBox.Show("Mã chuyên cần chưa nhập!");
                    return false;
                }
                if (objDm_Chuyencan.Tenchuyencan.Trim() == "")
                {
                    MessageBox.Show("Tên chuyên cần chưa nhập!");
                    return false;
                }

                // Only emptiness is tested here; uniqueness of the ID is left to CheckIDExitsInDB.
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
                // A fresh DAO per call means no connection or command is shared between calls.
                Dm_ChuyencanDAO objDm_ChuyencanDAO = new Dm_ChuyencanDAO(base.ConnectionString);
                // The result is a count of stored rows with this ID, so 0 means the ID is free for
                // an insert.
                return(objDm_ChuyencanDAO.CheckIDExitsInDB(strID)); 
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        //Insert
        public void Create(Dm_Chuyencan objDm_Chuyencan)
        {
            try
            {
                Dm_ChuyencanDAO objDm_ChuyencanDAO = new Dm_ChuyencanDAO(base.ConnectionString);
                objDm_ChuyencanDAO.Create(objDm_Chuyencan);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Update
        public void Update(Dm_Chuyencan objDm_Chuyencan)
        {
            try
            {
                Dm_ChuyencanDAO objDm_ChuyencanDAO = new Dm_ChuyencanDAO(base.ConnectionString);
                objDm_ChuyencanDAO.Update(objDm_Chuyencan);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Create_Update
        public void Create_Update(Dm_Chuyencan objDm_Chuyencan, string IsAddEdit)
        {
            try
            {
                Dm_ChuyencanDAO objDm_ChuyencanDAO = new Dm_ChuyencanDAO(base.ConnectionString);
                // IsAddEdit is forwarded unchanged and becomes the flag the DAO hands to its
                // combined insert/update call.
                objDm_ChuyencanDAO.Create_Update(objDm_Chuyencan, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //Delete
        public void Delete(Dm_Chuyencan objDm_Chuyencan)
        {
            try
            {
                Dm_ChuyencanDAO objDm_ChuyencanDAO = new Dm_ChuyencanDAO(base.ConnectionString);
                objDm_ChuyencanDAO.Delete(objDm_Chuyencan);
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
                Dm_ChuyencanDAO objDm_ChuyencanDAO = new Dm_ChuyencanDAO(base.ConnectionString);
                // Deletes by bare ID without loading the record first.
                objDm_ChuyencanDAO.Delete(strIDEntity);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //SelectAllEntity
        public List<Dm_Chuyencan> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_ChuyencanDAO objDm_ChuyencanDAO = new Dm_ChuyencanDAO(base.ConnectionString);
                // strFilterExp is passed through as is; its format is whatever the DAO and its
                // stored procedure accept.
                return (objDm_ChuyencanDAO.SelectAllEntity(strFilterExp));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //SelectOnlyOneEntityByID
        public Dm_Chuyencan SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_ChuyencanDAO objDm_ChuyencanDAO = new Dm_ChuyencanDAO(base.ConnectionString);
                // Whatever the DAO returns for an unknown ID reaches the caller unchanged.
                return (objDm_ChuyencanDAO.SelectOnlyOneEntityByID(strIDEntity));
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
                Dm_ChuyencanDAO objDm_ChuyencanDAO = new Dm_ChuyencanDAO(base.ConnectionString);
                // Returns the DAO's DataTable rather than entity objects.
                return (objDm_ChuyencanDAO.Load_Items_Into_List(strFilterExp));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
