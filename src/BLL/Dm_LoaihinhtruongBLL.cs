/*
 * Puts a business-layer class in front of Dm_LoaihinhtruongDAO. CheckValidData checks only the ID
 * field and shows a dialog when it is blank. Every other method makes a new DAO from
 * base.ConnectionString and passes the call through with the same arguments and result. Lookups
 * and deletes use a single string ID. Create, Update and Create_Update do not validate, so a
 * caller needs CheckValidData first to catch a blank ID.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GalnoTix.BLL
{
    public class Dm_LoaihinhtruongBLL : Common.BaseDAO
    {

        #region Constructor
        /// <summary>
        /// Uses the connection setup from the BaseDAO parameterless constructor.
        /// </summary>
        public Dm_LoaihinhtruongBLL()
            : base()
        {
        }

        /// <summary>
        /// The supplied connection string is stored by BaseDAO; DAOs later read it through
        /// base.ConnectionString.
        /// </summary>
        public Dm_LoaihinhtruongBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion
        #region Function
        #region Method for Table Dm_Loaihinhtruong
        /// <summary>
        /// Returns false only when the ID is blank after trimming; no other field is checked, so an
        /// entity with just a valid ID passes.
        /// </summary>
        public bool CheckValidData(GalnoTix.Entity.Dm_Loaihinhtruong objDm_Loaihinhtruong)
        {
            try
            {
                // Trim turns whitespace-only input like "\t " into "" and so fails it. A null ID
                // throws on Trim, and the catch passes that exception to the caller.
                if (objDm_Loaihinhtruong.Loaihinhtruongid.Trim() == "")
                {
                    // The visible message is the fixed prefix followed by
                    // Common.Messages.Msg_Error_CheckValid.
                    Common.Messages.ShowDialog("Mã " + Common.Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // throw ex keeps the exception type but resets the stack trace to this point; the
                // same catch is used throughout the class.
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
                // No DAO is kept on the class, so each call opens a new one with the current
                // base.ConnectionString. The int is whatever the DAO returns.
                DAL.Dm_LoaihinhtruongDAO dal = new DAL.Dm_LoaihinhtruongDAO(base.ConnectionString);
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
        public void Create(GalnoTix.Entity.Dm_Loaihinhtruong objDm_Loaihinhtruong)
        {
            try
            {
                DAL.Dm_LoaihinhtruongDAO dal = new DAL.Dm_LoaihinhtruongDAO(base.ConnectionString);
                dal.Create(objDm_Loaihinhtruong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Cap nhat
        /// </summary>
        public void Update(GalnoTix.Entity.Dm_Loaihinhtruong objDm_Loaihinhtruong)
        {
            try
            {
                DAL.Dm_LoaihinhtruongDAO dal = new DAL.Dm_LoaihinhtruongDAO(base.ConnectionString);
                dal.Update(objDm_Loaihinhtruong);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Tao moi hoac cap nhat
        /// </summary>
        public void Create_Update(GalnoTix.Entity.Dm_Loaihinhtruong objDm_Loaihinhtruong, string IsAddEdit)
        {
            try
            {
                DAL.Dm_LoaihinhtruongDAO dal = new DAL.Dm_LoaihinhtruongDAO(base.ConnectionString);
                // IsAddEdit passes straight through; only the DAO reads it.
                dal.Create_Update(objDm_Loaihinhtruong, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Xoa mot ban ghi
        /// </summary>
        public void Delete(GalnoTix.Entity.Dm_Loaihinhtruong objDm_Loaihinhtruong)
        {
            try
            {
                DAL.Dm_LoaihinhtruongDAO dal = new DAL.Dm_LoaihinhtruongDAO(base.ConnectionString);
                dal.Delete(objDm_Loaihinhtruong);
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
                DAL.Dm_LoaihinhtruongDAO dal = new DAL.Dm_LoaihinhtruongDAO(base.ConnectionString);
                // Removes by a single ID string instead of by an entity instance.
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
        public List<GalnoTix.Entity.Dm_Loaihinhtruong> SelectAllEntity(string strFilterExp)
        {
            try
            {
                DAL.Dm_LoaihinhtruongDAO dal = new DAL.Dm_LoaihinhtruongDAO(base.ConnectionString);
                // The filter expression goes to the DAO exactly as given, with no checks at this
                // layer.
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
        public GalnoTix.Entity.Dm_Loaihinhtruong SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                DAL.Dm_LoaihinhtruongDAO dal = new DAL.Dm_LoaihinhtruongDAO(base.ConnectionString);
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
                DAL.Dm_LoaihinhtruongDAO dal = new DAL.Dm_LoaihinhtruongDAO(base.ConnectionString);
                // Gives back the DAO's DataTable without changing it.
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
