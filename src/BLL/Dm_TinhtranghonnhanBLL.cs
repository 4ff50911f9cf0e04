/*
 * Forwards each Dm_Tinhtranghonnhan operation to a new Dm_TinhtranghonnhanDAO and returns its
 * result or lets its exception reach the caller. CheckValidData is the only logic of its own, and
 * it checks a single field, Tinhtranghonnhanid. A blank ID is reported through
 * Common.Messages.ShowDialog, and the method then returns false. Create, Update and Create_Update
 * do not call it, so callers validate first. Every DAO is built from the ConnectionString
 * inherited from BaseDAO, which is the only state the methods share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;
namespace GalnoTix.BLL
{
    // DAO: data access object
    // BLL: Business Logic Layer
    public class Dm_TinhtranghonnhanBLL : BaseDAO
    {
        #region -Khởi tạo-	
        /// <summary>
        /// Leaves ConnectionString to whatever BaseDAO's parameterless constructor sets up.
        /// </summary>
        public Dm_TinhtranghonnhanBLL()
            : base()
        {
        }
        /// <summary>
        /// Passes strConnect unchanged to BaseDAO.
        /// </summary>
        public Dm_TinhtranghonnhanBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion

        #region -Các hàm kiểm tra thông tin hợp lệ -		
        /// <summary>
        /// Only Tinhtranghonnhanid is checked; every other field of the entity goes to the DAO
        /// unchecked. Example: an ID of "  " trims to empty, shows the dialog and returns false;
        /// "01" returns true at once.
        /// </summary>
        public bool CheckValidData(Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan)
        {
            try
            {
                // A null ID throws from Trim and is rethrown by the catch, so the caller gets an
                // exception instead of false.
                if (objDm_Tinhtranghonnhan.Tinhtranghonnhanid.Trim() == "")
                {
                    // The label and Msg_Error_CheckValid are joined as is, so the spacing between
                    // them comes only from the two strings.
                    Common.Messages.ShowDialog("Mã tình trạng hôn nhân" + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }

                return true;
            }
            catch (Exception E)
            {
                throw E;
            }
        }
        #endregion

        #region -Các hàm kiểm tra tồn tại của dòng dữ liệu trong CSDL-
        /// <summary>
        /// Returns the DAO's int unchanged; strID is neither trimmed nor checked for null here.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_TinhtranghonnhanDAO objDm_TinhtranghonnhanDB = new Dm_TinhtranghonnhanDAO(ConnectionString);
                return objDm_TinhtranghonnhanDB.CheckIDExitsInDB(strID);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm thêm/sửa/xoá/... thông tin dòng dữ liệu trong CSDL-
        /// <summary>
        /// No validation happens here; call CheckValidData first if a blank ID should be refused.
        /// </summary>
        public void Create(Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan)
        {
            // The DAO is created outside the try, so a constructor failure leaves the method
            // directly; the caller sees an exception either way.
            Dm_TinhtranghonnhanDAO objDm_TinhtranghonnhanDB = new Dm_TinhtranghonnhanDAO(ConnectionString);
            try
            {
                objDm_TinhtranghonnhanDB.Create(objDm_Tinhtranghonnhan);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void Update(Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan)
        {
            Dm_TinhtranghonnhanDAO objDm_TinhtranghonnhanDB = new Dm_TinhtranghonnhanDAO(ConnectionString);
            try
            {
                objDm_TinhtranghonnhanDB.Update(objDm_Tinhtranghonnhan);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// IsAddEdit is not interpreted in this class; the DAO decides what it means.
        /// </summary>
        public void Create_Update(Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan, string IsAddEdit)
        {
            Dm_TinhtranghonnhanDAO objDm_TinhtranghonnhanDB = new Dm_TinhtranghonnhanDAO(ConnectionString);
            try
            {
                objDm_TinhtranghonnhanDB.Create_Update(objDm_Tinhtranghonnhan, IsAddEdit);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Deletes using the whole entity; the overload below needs only the ID.
        /// </summary>
        public void Delete(Dm_Tinhtranghonnhan objDm_Tinhtranghonnhan)
        {
            Dm_TinhtranghonnhanDAO objDm_TinhtranghonnhanDB = new Dm_TinhtranghonnhanDAO(ConnectionString);
            try
            {
                objDm_TinhtranghonnhanDB.Delete(objDm_Tinhtranghonnhan);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// strIDEntity goes to the DAO as given.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            Dm_TinhtranghonnhanDAO objDm_TinhtranghonnhanDB = new Dm_TinhtranghonnhanDAO(ConnectionString);
            try
            {
                objDm_TinhtranghonnhanDB.Delete(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm get thông tin / Load dữ liệu trong CSDL-		
        /// <summary>
        /// An empty or null strFilterExp is not replaced before reaching the DAO.
        /// </summary>
        public List<Dm_Tinhtranghonnhan> SelectAllEntity(string strFilterExp)
        {
            Dm_TinhtranghonnhanDAO objDm_TinhtranghonnhanDB = new Dm_TinhtranghonnhanDAO(ConnectionString);
            try
            {
                return objDm_TinhtranghonnhanDB.SelectAllEntity(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// No null handling is added; an unmatched ID yields whatever the DAO returns.
        /// </summary>
        public Dm_Tinhtranghonnhan SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_TinhtranghonnhanDAO objDm_TinhtranghonnhanDB = new Dm_TinhtranghonnhanDAO(ConnectionString);
            try
            {
                return objDm_TinhtranghonnhanDB.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns the DAO's DataTable directly rather than a list of entities.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            Dm_TinhtranghonnhanDAO objDm_TinhtranghonnhanDB = new Dm_TinhtranghonnhanDAO(ConnectionString);
            try
            {
                return objDm_TinhtranghonnhanDB.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion
    }
}
