/*
 * Gives a business-layer front to Dm_ChucvulopDAO. CheckValidData blocks on a Windows Forms
 * message box for the first blank required field. Every data method opens a new DAO from
 * base.ConnectionString and forwards its call unchanged. This entity uses a single string ID for
 * lookup and delete. Validation is separate from the write methods, so a caller has to run it
 * before Create, Update or Create_Update to get the blank-field check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace GalnoTix.BLL
{
    public class Dm_ChucvulopBLL : Common.BaseDAO
    {

        #region Constructor
        /// <summary>
        /// Leaves connection setup to the BaseDAO parameterless constructor.
        /// </summary>
        public Dm_ChucvulopBLL()
            : base()
        {
        }

        /// <summary>
        /// Hands strConnect to BaseDAO; DAOs are created later from base.ConnectionString.
        /// </summary>
        public Dm_ChucvulopBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion
        #region Function
        #region Method for Table Dm_Chucvulop
        /// <summary>
        /// Checks the ID before the name and stops at the first blank one, so at most one message
        /// box appears per call. The result is true only if both pass.
        /// </summary>
        public bool CheckValidData(GalnoTix.Entity.Dm_Chucvulop objDm_Chucvulop)
        {
            try
            {
                // Trimming treats spaces-only input as missing. A null value throws in Trim and
                // the exception goes on to the caller.
                if (objDm_Chucvulop.Chucvulopid.Trim() == "")
                {
                    // MessageBox.Show is modal, so this call waits until the user closes the box
                    // before returning false. The text is a fixed literal rather than the
                    // Common.Messages text.
                    MessageBox.Show("Mã chức vụ chưa nhập!");
                    return false;
                }
                if (objDm_Chucvulop.Tenchucvulop.Trim() == "")
                {
                    MessageBox.Show("Tên chức vụ chưa nhập!");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Rethrowing with throw ex keeps the type but restarts the stack trace at this
                // line; all methods here follow this pattern.
                throw ex;
            }
        }
        /// <summary>
        /// Kiem tra ID da co trong db chua
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                // The DAO is not cached, so each call builds it again from the current
                // base.ConnectionString. The int from the DAO is passed back untouched.
                DAL.Dm_ChucvulopDAO dal = new DAL.Dm_ChucvulopDAO(base.ConnectionString);
                return dal.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Tao moi
        /// </summary>
        public void Create(GalnoTix.Entity.Dm_Chucvulop objDm_Chucvulop)
        {
            try
            {
                DAL.Dm_ChucvulopDAO dal = new DAL.Dm_ChucvulopDAO(base.ConnectionString);
                dal.Create(objDm_Chucvulop);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Cap nhat
        /// </summary>
        public void Update(GalnoTix.Entity.Dm_Chucvulop objDm_Chucvulop)
        {
            try
            {
                DAL.Dm_ChucvulopDAO dal = new DAL.Dm_ChucvulopDAO(base.ConnectionString);
                dal.Update(objDm_Chucvulop);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Tao moi hoac cap nhat
        /// </summary>
        public void Create_Update(GalnoTix.Entity.Dm_Chucvulop objDm_Chucvulop, string IsAddEdit)
        {
            try
            {
                DAL.Dm_ChucvulopDAO dal = new DAL.Dm_ChucvulopDAO(base.ConnectionString);
                // The IsAddEdit string is handed over without being read; only the DAO decides
                // what to do with it.
                dal.Create_Update(objDm_Chucvulop, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Xoa mot ban ghi
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Chucvulop objDm_Chucvulop)
        {
            try
            {
                DAL.Dm_ChucvulopDAO dal = new DAL.Dm_ChucvulopDAO(base.ConnectionString);
                dal.Delete(objDm_Chucvulop);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Xoa mot ban ghi
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                DAL.Dm_ChucvulopDAO dal = new DAL.Dm_ChucvulopDAO(base.ConnectionString);
                // Deletes by a single ID string, unlike the overload that takes the whole entity.
                dal.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lay tat ca cac ban ghi theo dieu kien loc
        /// </summary>
        public List<GalnoTix.Entity.Dm_Chucvulop> SelectAllEntity(string strFilterExp)
        {
            try
            {
                DAL.Dm_ChucvulopDAO dal = new DAL.Dm_ChucvulopDAO(base.ConnectionString);
                // The filter text is not checked here and goes to the DAO exactly as passed.
                return dal.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Chon mot doi tuong theo ID
        /// </summary>
        public GalnoTix.Entity.Dm_Chucvulop SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                DAL.Dm_ChucvulopDAO dal = new DAL.Dm_ChucvulopDAO(base.ConnectionString);
                // Uses the same single-ID key as Delete(string).
                return dal.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Load Items into DataTable
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                DAL.Dm_ChucvulopDAO dal = new DAL.Dm_ChucvulopDAO(base.ConnectionString);
                // Passes the DAO's DataTable straight back with no change.
                return dal.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion
    }
}
