/*
 * Business-layer wrapper for Dm_Truong records. It forwards create, update, delete and select
 * calls to a new DAL.Dm_TruongDAO built from the inherited ConnectionString. CheckValidData holds
 * the real rules: three required fields and an optional email whose format is tested with a
 * regular expression. Each failed rule shows its own MessageBox and stops further checks.
 * Exceptions from the DAO are caught and thrown again to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Entity = GalnoTix.Entity;
using DAL = GalnoTix.DAL;
using Common;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace GalnoTix.BLL
{
    public class Dm_TruongBLL : BaseDAO
    {
        /// <summary>
        /// Leaves the connection string to the BaseDAO parameterless constructor.
        /// </summary>
        public Dm_TruongBLL()
            : base()
        {
        }

        /// <summary>
        /// Every DAO this object creates receives the string passed here.
        /// </summary>
        public Dm_TruongBLL(string strConnect)
            : base(strConnect)
        {
        }
        /// <summary>
        /// Rules run in a fixed order: Truongid, Tentruong, Fk_Donviid, then Email. The first blank
        /// or whitespace field shows its message and returns false, so at most one message appears
        /// per call. A null in any of these fields makes Trim throw.
        /// </summary>
        public bool CheckValidData(Entity.Dm_Truong objDm_Truong)
        {
            try
            {
                if (objDm_Truong.Truongid.Trim() == "")
                {
                    MessageBox.Show("Mã trường chưa có giá trị");
                    return false;
                }
                if (objDm_Truong.Tentruong.Trim() == "")
                {
                    MessageBox.Show("Tên trường chưa có giá trị");
                    return false;
                }
                if (objDm_Truong.Fk_Donviid.Trim() == "")
                {
                    MessageBox.Show("Chưa có giá trị Đơn vị trực thuộc");
                    return false;
                }

                Regex Emailpattern = new Regex(@"^[_a-zA-Z0-9][_.a-zA-Z0-9]*@[-.a-zA-Z0-9]+(\.[_.a-zA-Z0-9]+)*\.(com|edu|info|gov|int|mil|net|org|biz|name|museum|coop|aero|pro|tv|vn|[a-zA-Z]{2})$", RegexOptions.IgnorePatternWhitespace);
                // The trimmed address is tested, so spaces around an otherwise valid address do
                // not cause a rejection.
                if (Emailpattern.IsMatch(objDm_Truong.Email.Trim()) == false)
                {
                    // An empty Email is allowed through. This test uses the untrimmed value, so an
                    // Email of only spaces fails both tests and is rejected.
                    if (objDm_Truong.Email != "")
                    {
                        MessageBox.Show("Email không hợp lệ");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Returns the DAO's integer for this id unchanged.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                DAL.Dm_TruongDAO objDm_TruongDAO = new DAL.Dm_TruongDAO(this.ConnectionString);
                return objDm_TruongDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        public void Create(Entity.Dm_Truong objDm_Truong)
        {
            try
            {
                DAL.Dm_TruongDAO objDm_TruongDAO = new DAL.Dm_TruongDAO(this.ConnectionString);
                objDm_TruongDAO.Create(objDm_Truong);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        public void Update(Entity.Dm_Truong objDm_Truong)
        {
            try
            {
                DAL.Dm_TruongDAO objDm_TruongDAO = new DAL.Dm_TruongDAO(this.ConnectionString);
                objDm_TruongDAO.Update(objDm_Truong);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// IsAddEdit is forwarded unread; only the DAO gives it meaning.
        /// </summary>
        public void Create_Update(Entity.Dm_Truong objDm_Truong, string IsAddEdit)
        {
            try
            {
                DAL.Dm_TruongDAO objDm_TruongDAO = new DAL.Dm_TruongDAO(this.ConnectionString);
                objDm_TruongDAO.Create_Update(objDm_Truong, IsAddEdit);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        public void Delete(Entity.Dm_Truong objDm_Truong)
        {
            try
            {
                DAL.Dm_TruongDAO objDm_TruongDAO = new DAL.Dm_TruongDAO(this.ConnectionString);
                objDm_TruongDAO.Delete(objDm_Truong);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Deletes by key string alone, for callers holding only the id.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                DAL.Dm_TruongDAO objDm_TruongDAO = new DAL.Dm_TruongDAO(this.ConnectionString);
                objDm_TruongDAO.Delete(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// The filter text reaches the DAO untouched.
        /// </summary>
        public List<Entity.Dm_Truong> SelectAllEntity(string strFilterExp)
        {
            try
            {
                DAL.Dm_TruongDAO objDm_TruongDAO = new DAL.Dm_TruongDAO(this.ConnectionString);
                return objDm_TruongDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        public Entity.Dm_Truong SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                DAL.Dm_TruongDAO objDm_TruongDAO = new DAL.Dm_TruongDAO(this.ConnectionString);
                return objDm_TruongDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Same filter pass-through as SelectAllEntity, but the rows come back as a DataTable.
        /// </summary>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                DAL.Dm_TruongDAO objDm_TruongDAO = new DAL.Dm_TruongDAO(this.ConnectionString);
                return objDm_TruongDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
