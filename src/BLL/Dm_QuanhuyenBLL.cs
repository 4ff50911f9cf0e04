using System;
using System.Data;
using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Class ánh xạ bằng Stored Procedure cho table Dm_Quanhuyen 
    /// </summary>
    public class Dm_QuanhuyenBLL: BaseDAO
    {
		#region Constructors
        public Dm_QuanhuyenBLL()
        {
        }

        public Dm_QuanhuyenBLL(string strConnect) : base(strConnect)
		{
		}
		#endregion

        /// <summary>
        /// Check valid data
        /// </summary>
        /// <param name="objDm_Quanhuyen">Object Dm_QuanhuyenEntity</param>
        public bool CheckValidData(Dm_Quanhuyen objDm_Quanhuyen)            
        {
            try
            {             
                if(objDm_Quanhuyen.Quanhuyenid.Trim() == "")
                {
					Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
                    return false;
                }
                if (objDm_Quanhuyen.Tenquanhuyen.Trim() == "")
                {
                    Messages.ShowDialog("Tên " + Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch(Exception exc)
            {
                throw exc;
            }            
        }

        /// <summary>
        /// Check IDEntity exist in DB
        /// </summary>
        /// <param name="strID1">ID of Table Dm_Quanhuyen</param>
        /// <param name="strID2">ID of Table Dm_Quanhuyen</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID1, string strID2)
        {
            try
            {
                Dm_QuanhuyenDAO _Dm_QuanhuyenDAO = new Dm_QuanhuyenDAO(this.ConnectionString);
                return _Dm_QuanhuyenDAO.CheckIDExitsInDB(strID1,strID2);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Add any object  into Entity 
        /// </summary>
        /// <param name="objDm_Quanhuyen">Object Dm_QuanhuyenEntity</param>
        public void Create(Dm_Quanhuyen objDm_Quanhuyen)
        {
            try                  
            {                
                Dm_QuanhuyenDAO _Dm_QuanhuyenDAO = new Dm_QuanhuyenDAO(this.ConnectionString);
                _Dm_QuanhuyenDAO.Create(objDm_Quanhuyen);
            }
            catch (Exception exc)                
            {                    
                throw exc;
            }  
        }

        /// <summary>
        /// Update any object into Entity Dm_QuanhuyenEntity
        /// </summary>
        /// <param name="objDm_Quanhuyen">Object Dm_QuanhuyenEntity</param>
        public void Update(Dm_Quanhuyen objDm_Quanhuyen)
        {
            try                  
            {                
                Dm_QuanhuyenDAO _Dm_QuanhuyenDAO = new Dm_QuanhuyenDAO(this.ConnectionString);
                _Dm_QuanhuyenDAO.Update(objDm_Quanhuyen);
            }
            catch (Exception exc)                
            {                    
                throw exc;
            }  
        }

        public void Create_Update(Dm_Quanhuyen objDm_Quanhuyen, string IsAddEdit)
        {
            try
            {
                Dm_QuanhuyenDAO _Dm_QuanhuyenDAO = new Dm_QuanhuyenDAO(this.ConnectionString);
                _Dm_QuanhuyenDAO.Create_Update(objDm_Quanhuyen, IsAddEdit);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Delete an object in Entity Dm_QuanhuyenEntity.
        /// </summary>
        /// <param name="objDm_Quanhuyen">Object Dm_QuanhuyenEntity</param>
        public void Delete(Dm_Quanhuyen objDm_Quanhuyen)
        {
            try
            {
                Dm_QuanhuyenDAO _Dm_QuanhuyenDAO = new Dm_QuanhuyenDAO(this.ConnectionString);
                _Dm_QuanhuyenDAO.Delete(objDm_Quanhuyen);
            }
            catch (Exception exc)
            {
                throw exc;
            }   
        }
       
        /// <summary>
        /// Delete an object in Entity Dm_QuanhuyenEntity.
        /// </summary>
        /// <param name="strID1">ID of Object Dm_QuanhuyenEntity</param>
        /// <param name="strID2">ID of Object Dm_QuanhuyenEntity</param>
        public void Delete(string strID1, string strID2)
        {
            try
            {
                Dm_QuanhuyenDAO _Dm_QuanhuyenDAO = new Dm_QuanhuyenDAO(this.ConnectionString);
                _Dm_QuanhuyenDAO.Delete(strID1,strID2);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

        /// <summary>
        /// Get a collection of Dm_Quanhuyen.
        /// </summary>
        /// <returns>Collection of Dm_Quanhuyen</returns>
        public System.Collections.Generic.List<Dm_Quanhuyen> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_QuanhuyenDAO _Dm_QuanhuyenDAO = new Dm_QuanhuyenDAO(this.ConnectionString);
                return _Dm_QuanhuyenDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

        /// <summary>
        /// Get a Dm_Quanhuyen.
        /// </summary>
        /// <param name="strID1">ID of Table Dm_Quanhuyen</param>
        /// <param name="strID2">ID of Table Dm_Quanhuyen</param>
        /// <returns>A Records In Table Dm_Quanhuyen</returns>
        public Dm_Quanhuyen SelectOnlyOneEntityByID(string strID1, string strID2)
        {
            try
            {
                Dm_QuanhuyenDAO _Dm_QuanhuyenDAO = new Dm_QuanhuyenDAO(this.ConnectionString);
                return _Dm_QuanhuyenDAO.SelectOnlyOneEntityByID(strID1, strID2);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

        /// <summary>
        /// Get a Dm_Quanhuyen.
        /// </summary>
        /// <returns>Collection of Records</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_QuanhuyenDAO _Dm_QuanhuyenDAO = new Dm_QuanhuyenDAO(this.ConnectionString);
                return _Dm_QuanhuyenDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

    }
}
