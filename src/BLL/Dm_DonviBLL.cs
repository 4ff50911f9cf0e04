using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Class ánh xạ bằng Stored Procedure cho table Dm_Donvi 
    /// </summary>
    public class Dm_DonviBLL : BaseDAO
    {
        #region Constructors
        public Dm_DonviBLL()
        {
        }

        public Dm_DonviBLL(string strConnect)
            : base(strConnect)
        {
        }
        #endregion

        /// <summary>
        /// Check valid data
        /// </summary>
        /// <param name="objDm_Donvi">Object Dm_DonviEntity</param>
        public bool CheckValidData(Dm_Donvi objDm_Donvi)
        {
            try
            {
                if (objDm_Donvi.Donviid.Trim() == "")
                {
                    MessageBox.Show("Chưa nhập mã đơn vị");
                    return false;
                }
                if (objDm_Donvi.Fk_Matinhid.Trim() == "")
                {
                    MessageBox.Show("Chưa nhập mã tỉnh");
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Check IDEntity exist in DB
        /// </summary>
        /// <param name="strID">ID of Table Dm_Donvi</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                Dm_DonviDAO _Dm_DonviDAO = new Dm_DonviDAO(this.ConnectionString);
                return _Dm_DonviDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Add any object  into Entity 
        /// </summary>
        /// <param name="objDm_Donvi">Object Dm_DonviEntity</param>
        public void Create(Dm_Donvi objDm_Donvi)
        {
            try
            {
                Dm_DonviDAO _Dm_DonviDAO = new Dm_DonviDAO(this.ConnectionString);
                _Dm_DonviDAO.Create(objDm_Donvi);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Update any object into Entity Dm_DonviEntity
        /// </summary>
        /// <param name="objDm_Donvi">Object Dm_DonviEntity</param>
        public void Update(Dm_Donvi objDm_Donvi)
        {
            try
            {
                Dm_DonviDAO _Dm_DonviDAO = new Dm_DonviDAO(this.ConnectionString);
                _Dm_DonviDAO.Update(objDm_Donvi);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The flag is forwarded unchanged to sp_Dm_Donvi_InsUpd, where only its first character is
        /// used.
        /// </summary>
        public void Create_Update(Dm_Donvi objDm_Donvi, string IsAddEdit)
        {
            try
            {
                Dm_DonviDAO _Dm_DonviDAO = new Dm_DonviDAO(this.ConnectionString);
                _Dm_DonviDAO.Create_Update(objDm_Donvi, IsAddEdit);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Delete an object in Entity Dm_DonviEntity.
        /// </summary>
        /// <param name="objDm_Donvi">Object Dm_DonviEntity</param>
        public void Delete(Dm_Donvi objDm_Donvi)
        {
            try
            {
                Dm_DonviDAO _Dm_DonviDAO = new Dm_DonviDAO(this.ConnectionString);
                _Dm_DonviDAO.Delete(objDm_Donvi);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Delete an object in Entity Dm_DonviEntity.
        /// </summary>
        /// <param name="strIDEntity">ID of Object Dm_DonviEntity</param>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_DonviDAO _Dm_DonviDAO = new Dm_DonviDAO(this.ConnectionString);
                _Dm_DonviDAO.Delete(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Get a collection of Dm_Donvi.
        /// </summary>
        /// <returns>Collection of Dm_Donvi</returns>
        public System.Collections.Generic.List<Dm_Donvi> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_DonviDAO _Dm_DonviDAO = new Dm_DonviDAO(this.ConnectionString);
                return _Dm_DonviDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Get a Dm_Donvi.
        /// </summary>
        /// <param name="strIDEntity">ID of Table Dm_Donvi</param>
        /// <returns>A Records In Table Dm_Donvi</returns>
        public Dm_Donvi SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_DonviDAO _Dm_DonviDAO = new Dm_DonviDAO(this.ConnectionString);
                return _Dm_DonviDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Get a Dm_Donvi.
        /// </summary>
        /// <returns>Collection of Records</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_DonviDAO _Dm_DonviDAO = new Dm_DonviDAO(this.ConnectionString);
                return _Dm_DonviDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

    }
}
