/*
 * Passes Dm_Monhockhoilop requests to a new Dm_MonhockhoilopDAO per call and returns its result or
 * lets its exception reach the caller. Rows here are picked out by two IDs rather than one, so the
 * existence check, the ID-based delete and the single-row select each take two strings.
 * CheckValidData requires both foreign-key fields, Fk_Monhocid and Fk_Khoilopid, to be non-blank
 * and shows a modal message box for the first blank one. The write methods do not call it, so the
 * caller has to run the check first.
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
    public class Dm_MonhockhoilopBLL : BaseDAO
    {
        #region -Khởi tạo-	
        /// <summary>
        /// Leaves ConnectionString to whatever BaseDAO's parameterless constructor sets up.
        /// </summary>
        public Dm_MonhockhoilopBLL()
            : base()
        {
        }
        /// <summary>
        /// strConnect goes unchanged to BaseDAO, where ConnectionString is read from for every DAO
        /// built below.
        /// </summary>
        public Dm_MonhockhoilopBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion

        #region -Các hàm kiểm tra thông tin hợp lệ -		
        /// <summary>
        /// Fk_Monhocid is checked before Fk_Khoilopid, and the first blank one ends the method.
        /// Example: both fields "" shows only the first message and returns false; "M1" with "K1"
        /// returns true without any message.
        /// </summary>
        public bool CheckValidData(Dm_Monhockhoilop objDm_Monhockhoilop)
        {
            try
            {
                // Trim makes whitespace-only values fail; a null key throws NullReferenceException
                // from Trim, which the catch rethrows instead of showing a message box.
                if (objDm_Monhockhoilop.Fk_Monhocid.Trim() == "")
                {
                    MessageBox.Show("Chưa chọn mã môn");
                    return false;
                }
                // Reached only when Fk_Monhocid is non-blank.
                if (objDm_Monhockhoilop.Fk_Khoilopid.Trim() == "")
                {
                    MessageBox.Show("Mã khối học chưa tồn tại");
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
        /// Both IDs go to the DAO in the order given; which ID matches which key column is decided
        /// by the DAO, so swapping arguments at a call site changes the lookup.
        /// </summary>
        public int CheckIDExitsInDB(string strID1, string strID2)
        {
            try
            {
                // Built inside the try, so a constructor failure is also rethrown through the
                // catch.
                Dm_MonhockhoilopDAO objDm_MonhockhoilopDB = new Dm_MonhockhoilopDAO(ConnectionString);
                return objDm_MonhockhoilopDB.CheckIDExitsInDB(strID1, strID2);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm thêm/sửa/xoá/... thông tin dòng dữ liệu trong CSDL-
        /// <summary>
        /// Writes without validation; CheckValidData must be called first if blank keys should be
        /// refused.
        /// </summary>
        public void Create(Dm_Monhockhoilop objDm_Monhockhoilop)
        {
            // A fresh DAO per call keeps no state between operations and always uses the current
            // ConnectionString.
            Dm_MonhockhoilopDAO objDm_MonhockhoilopDB = new Dm_MonhockhoilopDAO(ConnectionString);
            try
            {
                objDm_MonhockhoilopDB.Create(objDm_Monhockhoilop);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        public void Update(Dm_Monhockhoilop objDm_Monhockhoilop)
        {
            Dm_MonhockhoilopDAO objDm_MonhockhoilopDB = new Dm_MonhockhoilopDAO(ConnectionString);
            try
            {
                objDm_MonhockhoilopDB.Update(objDm_Monhockhoilop);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Like the other methods, any exception from the data layer is passed on to the caller,
        /// so callers can tell whether the save happened.
        /// </summary>
        public void Create_Update(Dm_Monhockhoilop objDm_Monhockhoilop,string _isAddEdit)
        {
            Dm_MonhockhoilopDAO objDm_MonhockhoilopDB = new Dm_MonhockhoilopDAO(ConnectionString);
            try
            {
                objDm_MonhockhoilopDB.Create_Update(objDm_Monhockhoilop ,_isAddEdit);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Deletes using the entity; the next overload takes the two IDs directly.
        /// </summary>
        public void Delete(Dm_Monhockhoilop objDm_Monhockhoilop)
        {
            Dm_MonhockhoilopDAO objDm_MonhockhoilopDB = new Dm_MonhockhoilopDAO(ConnectionString);
            try
            {
                objDm_MonhockhoilopDB.Delete(objDm_Monhockhoilop);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// strID1 and strID2 are passed in the same order as in CheckIDExitsInDB and
        /// SelectOnlyOneEntityByID, so callers must keep that order consistent.
        /// </summary>
        public void Delete(string strID1, string strID2)
        {
            Dm_MonhockhoilopDAO objDm_MonhockhoilopDB = new Dm_MonhockhoilopDAO(ConnectionString);
            try
            {
                objDm_MonhockhoilopDB.Delete(strID1, strID2);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion

        #region -Các hàm get thông tin / Load dữ liệu trong CSDL-		
        /// <summary>
        /// strFilterExp is handed over as given, with no default for empty or null.
        /// </summary>
        public List<Dm_Monhockhoilop> SelectAllEntity(string strFilterExp)
        {
            Dm_MonhockhoilopDAO objDm_MonhockhoilopDB = new Dm_MonhockhoilopDAO(ConnectionString);
            try
            {
                return objDm_MonhockhoilopDB.SelectAllEntity(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Whatever the DAO returns when no row has this ID pair is returned unchanged.
        /// </summary>
        public Dm_Monhockhoilop SelectOnlyOneEntityByID(string strID1, string strID2)
        {
            Dm_MonhockhoilopDAO objDm_MonhockhoilopDB = new Dm_MonhockhoilopDAO(ConnectionString);
            try
            {
                return objDm_MonhockhoilopDB.SelectOnlyOneEntityByID(strID1, strID2);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The DataTable comes straight from the DAO, not built from entities here.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            Dm_MonhockhoilopDAO objDm_MonhockhoilopDB = new Dm_MonhockhoilopDAO(ConnectionString);
            try
            {
                return objDm_MonhockhoilopDB.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion
    }
}
