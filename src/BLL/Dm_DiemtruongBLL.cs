using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalnoTix.DAL;
using GalnoTix.Entity;

namespace GalnoTix.BLL
{

    /// <summary>
    /// This class wraps Dm_DiemtruongDAO. Every method opens a new DAO with the ConnectionString
    /// inherited from the base class, and none of them keeps state between calls.
    /// </summary>
    public class Dm_DiemtruongBLL : Common.BaseDAO
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Dm_DiemtruongBLL()
        {
        }

        /// <summary>
        /// With ConnectString Constructor
        /// </summary>
        public Dm_DiemtruongBLL(string strConnect)
            : base(strConnect)
        {
        }

        /// <summary>
        /// Kiem tra tinh hop - le cua cac gia tri dua vao truoc khi Insert, Update hay Delete trong Database
        /// </summary>
        /// <param name="objDm_Diemtruong">Object Can Kiem Tra</param>
        public bool CheckValidData(Dm_Diemtruong objDm_Diemtruong)
        {
            try
            {
                // Trim makes a code of only spaces count as empty. A null code or name is not
                // caught here: Trim throws, and the catch rethrows it.
                if (objDm_Diemtruong.Diemtruongid.Trim() == "")
                {
                    // The code is checked before the name, so the user sees only one message per
                    // call. If both are blank, only the code message appears.
                    MessageBox.Show("Mã điểm trường chưa có giá trị");
                    // This returns false after the message has been shown, so callers should not
                    // show a second warning.
                    return false;
                }
                if (objDm_Diemtruong.Tendiemtruong.Trim() == "")
                {
                    MessageBox.Show("Tên điểm trường chưa có giá trị");
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Check xem Diemtruongid da co hay chua?
        /// </summary>
        public int CheckIDExitsInDB(string strID, string strTruongID)
        {
            try
            {
                Dm_DiemtruongDAO objDm_DiemtruongDAO = new Dm_DiemtruongDAO(ConnectionString);


                // The int comes straight from the DAO. A site code is checked within one school
                // (strTruongID), so the same code under another school is a separate entry.
                return objDm_DiemtruongDAO.CheckIDExitsInDB(strID, strTruongID);

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <param name="objDm_Diemtruong">Object can Create</param>
        public void Create(Dm_Diemtruong objDm_Diemtruong)
        {
            try
            {
                Dm_DiemtruongDAO objDm_DiemtruongDAO = new Dm_DiemtruongDAO(ConnectionString);
                // No validation runs here. Callers must call CheckValidData first if they want the
                // blank-field warnings.
                objDm_DiemtruongDAO.Create(objDm_Diemtruong);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Cập nhật đối tượng điểm trường vào trong data 
        /// </summary>
        public void Update(Dm_Diemtruong objDm_Diemtruong)
        {
            try
            {
                Dm_DiemtruongDAO objDm_DiemtruongDAO = new Dm_DiemtruongDAO(ConnectionString);
                // As with Create, Update does not call CheckValidData.
                objDm_DiemtruongDAO.Update(objDm_Diemtruong);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Tự động Create hay Update tùy theo đối tượng thực sự ám giữ trong DB
        /// </summary>
        public void Create_Update(Dm_Diemtruong objDm_Diemtruong, string IsAddEdit)
        {
            try
            {
                Dm_DiemtruongDAO objDm_DiemtruongDAO = new Dm_DiemtruongDAO(ConnectionString);
                // IsAddEdit is passed through unchanged. Which values pick create or update is
                // decided by the DAO.
                objDm_DiemtruongDAO.Create_Update(objDm_Diemtruong, IsAddEdit);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Xóa đối tượng vào trong Data
        /// </summary>
        public void Delete(Dm_Diemtruong objDm_Diemtruong)
        {
            try
            {

                Dm_DiemtruongDAO objDm_DiemtruongDAO = new Dm_DiemtruongDAO(ConnectionString);
                objDm_DiemtruongDAO.Delete(objDm_Diemtruong);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// This deletes by the pair of site code and school ID, which matches the key used by
        /// CheckIDExitsInDB and SelectOnlyOneEntityByID.
        /// </summary>
        public void Delete(string strID,string strTruongID)
        {
            try
            {

                Dm_DiemtruongDAO objDm_DiemtruongDAO = new Dm_DiemtruongDAO(ConnectionString);
                objDm_DiemtruongDAO.Delete(strID, strTruongID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Truyền vào Filter Expression, ví dụ "": Truyền giá trị rỗng nếu muốn lấy tất cả, "Diemtruongid = '01'", đại loại dạng này
        /// </summary>
        /// <param name="strFilterExp">Biểu thức điều kiện lọc. Truyền giá trị rỗng nếu muốn lấy tất cả</param>
        /// <returns>List Đối tượng Dm_Diemtruong trong Database</returns>
        public List<Dm_Diemtruong> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_DiemtruongDAO objDm_DiemtruongDAO = new Dm_DiemtruongDAO(ConnectionString);
                return objDm_DiemtruongDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Lấy 1 đối tượng Duy Nhất lấy trong DB dựa vào PrimaryKey (Diemtruongid)
        /// </summary>
        /// <param name="strID">PrimaryKey</param>
        public Dm_Diemtruong SelectOnlyOneEntityByID(string strID, string strTruongID)
        {
            try
            {
                Dm_DiemtruongDAO objDm_DiemtruongDAO = new Dm_DiemtruongDAO(ConnectionString);
                // Both the site code and the school ID are needed, since a site code alone does
                // not identify one row.
                return objDm_DiemtruongDAO.SelectOnlyOneEntityByID(strID, strTruongID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// This uses the same filter string as SelectAllEntity but returns a DataTable instead of
        /// entities, for binding to list controls.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_DiemtruongDAO objDm_DiemtruongDAO = new Dm_DiemtruongDAO(ConnectionString);
                return objDm_DiemtruongDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
