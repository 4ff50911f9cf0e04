/*
 * Forwards each Dm_Xeploaitotnghiep operation to a fresh Dm_XeploaitotnghiepDAO and returns its
 * result or lets its exception reach the caller. The only logic of its own is CheckValidData. It
 * requires a non-blank Xeploaitotnghiepid and reports a blank one in a modal MessageBox with its
 * own caption. The write methods do not call that check, so callers must run it first. All DAOs
 * are built from the ConnectionString inherited from BaseDAO, and no other state is kept between
 * calls.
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
    public class Dm_XeploaitotnghiepBLL : BaseDAO
    {
        #region -Khởi tạo-	
        /// <summary>
        /// Leaves ConnectionString to whatever BaseDAO's parameterless constructor sets up.
        /// </summary>
        public Dm_XeploaitotnghiepBLL()
            : base()
        {
        }
        /// <summary>
        /// strConnect is handed unchanged to BaseDAO.
        /// </summary>
        public Dm_XeploaitotnghiepBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion

        #region -Các hàm kiểm tra thông tin hợp lệ -		
        /// <summary>
        /// Checks only Xeploaitotnghiepid; other fields reach the DAO unchecked. Example: an ID of
        /// "\t" trims to empty, so the box is shown and false is returned; "A" returns true with no
        /// message.
        /// </summary>
        public bool CheckValidData(Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep)
        {
            try
            {
                // A null ID throws NullReferenceException from Trim; the catch rethrows it, so the
                // caller gets an exception instead of false.
                if (objDm_Xeploaitotnghiep.Xeploaitotnghiepid.Trim() == "")
                {
                    // The second argument is the window caption; MessageBox.Show blocks until the
                    // user closes the box.
                    MessageBox.Show("Nhập mã xếp loại tốt nghiệp", "Cảnh báo");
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
        /// The DAO's int is returned unchanged; no meaning is attached to it here.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                // Created inside the try, so even a constructor failure is rethrown through the
                // catch.
                Dm_XeploaitotnghiepDAO objDm_XeploaitotnghiepDB = new Dm_XeploaitotnghiepDAO(ConnectionString);
                return objDm_XeploaitotnghiepDB.CheckIDExitsInDB(strID);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm thêm/sửa/xoá/... thông tin dòng dữ liệu trong CSDL-
        /// <summary>
        /// Writes without validating; a blank ID reaches the DAO unless CheckValidData ran first.
        /// </summary>
        public void Create(Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep)
        {
            // Each call gets its own DAO, so no DAO state carries over and a changed
            // ConnectionString applies to the next call.
            Dm_XeploaitotnghiepDAO objDm_XeploaitotnghiepDB = new Dm_XeploaitotnghiepDAO(ConnectionString);
            try
            {
                objDm_XeploaitotnghiepDB.Create(objDm_Xeploaitotnghiep);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void Update(Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep)
        {
            Dm_XeploaitotnghiepDAO objDm_XeploaitotnghiepDB = new Dm_XeploaitotnghiepDAO(ConnectionString);
            try
            {
                objDm_XeploaitotnghiepDB.Update(objDm_Xeploaitotnghiep);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// IsAddEdit is forwarded without being read here.
        /// </summary>
        public void Create_Update(Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep, string IsAddEdit)
        {
            Dm_XeploaitotnghiepDAO objDm_XeploaitotnghiepDB = new Dm_XeploaitotnghiepDAO(ConnectionString);
            try
            {
                objDm_XeploaitotnghiepDB.Create_Update(objDm_Xeploaitotnghiep, IsAddEdit);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// This overload deletes using the whole entity; the next one uses only the ID string.
        /// </summary>
        public void Delete(Dm_Xeploaitotnghiep objDm_Xeploaitotnghiep)
        {
            Dm_XeploaitotnghiepDAO objDm_XeploaitotnghiepDB = new Dm_XeploaitotnghiepDAO(ConnectionString);
            try
            {
                objDm_XeploaitotnghiepDB.Delete(objDm_Xeploaitotnghiep);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void Delete(string strIDEntity)
        {
            Dm_XeploaitotnghiepDAO objDm_XeploaitotnghiepDB = new Dm_XeploaitotnghiepDAO(ConnectionString);
            try
            {
                objDm_XeploaitotnghiepDB.Delete(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm get thông tin / Load dữ liệu trong CSDL-		
        /// <summary>
        /// strFilterExp is passed as given; empty or null is not turned into a default filter.
        /// </summary>
        public List<Dm_Xeploaitotnghiep> SelectAllEntity(string strFilterExp)
        {
            Dm_XeploaitotnghiepDAO objDm_XeploaitotnghiepDB = new Dm_XeploaitotnghiepDAO(ConnectionString);
            try
            {
                return objDm_XeploaitotnghiepDB.SelectAllEntity(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns the DAO's result for the ID unchanged, including when no row matches.
        /// </summary>
        public Dm_Xeploaitotnghiep SelectOnlyOneEntityByID(string strIDEntity)
        {
            Dm_XeploaitotnghiepDAO objDm_XeploaitotnghiepDB = new Dm_XeploaitotnghiepDAO(ConnectionString);
            try
            {
                return objDm_XeploaitotnghiepDB.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The DataTable is built by the DAO and handed back as is.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            Dm_XeploaitotnghiepDAO objDm_XeploaitotnghiepDB = new Dm_XeploaitotnghiepDAO(ConnectionString);
            try
            {
                return objDm_XeploaitotnghiepDB.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion
    }
}
