using System;
using System.Data;
using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Class ánh xạ bằng Stored Procedure cho table Dm_Monchuyen 
    /// </summary>
    public class Dm_MonchuyenBLL: BaseDAO
    {
		#region Constructors
        public Dm_MonchuyenBLL()
        {
        }

        public Dm_MonchuyenBLL(string strConnect) : base(strConnect)
		{
		}
		#endregion

        /// <summary>
        /// Check valid data
        /// </summary>
        /// <param name="objDm_Monchuyen">Object Dm_MonchuyenEntity</param>
        public bool CheckValidData(Dm_Monchuyen objDm_Monchuyen)            
        {
            try
            {             
                if(objDm_Monchuyen.Fk_Monhocid.Trim() == "")
                {
					Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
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
        /// <param name="strID">ID of Table Dm_Monchuyen</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID)            
        {
            try
            {
                Dm_MonchuyenDAO _Dm_MonchuyenDAO = new Dm_MonchuyenDAO(this.ConnectionString);
                return _Dm_MonchuyenDAO.CheckIDExitsInDB(strID);
            }
            catch(Exception exc)
            {
                throw exc;
            }                       
        }

        /// <summary>
        /// Add any object  into Entity 
        /// </summary>
        /// <param name="objDm_Monchuyen">Object Dm_MonchuyenEntity</param>
        public void Create(Dm_Monchuyen objDm_Monchuyen)
        {
            try                  
            {                
                Dm_MonchuyenDAO _Dm_MonchuyenDAO = new Dm_MonchuyenDAO(this.ConnectionString);
                _Dm_MonchuyenDAO.Create(objDm_Monchuyen);
            }
            catch (Exception exc)                
            {                    
                throw exc;
            }  
        }

        /// <summary>
        /// Update any object into Entity Dm_MonchuyenEntity
        /// </summary>
        /// <param name="objDm_Monchuyen">Object Dm_MonchuyenEntity</param>
        public void Update(Dm_Monchuyen objDm_Monchuyen)
        {
            try                  
            {                
                Dm_MonchuyenDAO _Dm_MonchuyenDAO = new Dm_MonchuyenDAO(this.ConnectionString);
                _Dm_MonchuyenDAO.Update(objDm_Monchuyen);
            }
            catch (Exception exc)                
            {                    
                throw exc;
            }  
        }

        /// <summary>
        /// IsAddEdit is forwarded unchanged; this layer does not check it.
        /// </summary>
        public void Create_Update(Dm_Monchuyen objDm_Monchuyen, string IsAddEdit)
        {
            try
            {
                Dm_MonchuyenDAO _Dm_MonchuyenDAO = new Dm_MonchuyenDAO(this.ConnectionString);
                _Dm_MonchuyenDAO.Create_Update(objDm_Monchuyen, IsAddEdit);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Delete an object in Entity Dm_MonchuyenEntity.
        /// </summary>
        /// <param name="objDm_Monchuyen">Object Dm_MonchuyenEntity</param>
        public void Delete(Dm_Monchuyen objDm_Monchuyen)
        {
            try
            {
                Dm_MonchuyenDAO _Dm_MonchuyenDAO = new Dm_MonchuyenDAO(this.ConnectionString);
                _Dm_MonchuyenDAO.Delete(objDm_Monchuyen);
            }
            catch (Exception exc)
            {
                throw exc;
            }   
        }
       
        /// <summary>
        /// Delete an object in Entity Dm_MonchuyenEntity.
        /// </summary>
        /// <param name="strIDEntity">ID of Object Dm_MonchuyenEntity</param>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_MonchuyenDAO _Dm_MonchuyenDAO = new Dm_MonchuyenDAO(this.ConnectionString);
                _Dm_MonchuyenDAO.Delete(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

        /// <summary>
        /// Get a collection of Dm_Monchuyen.
        /// </summary>
        /// <returns>Collection of Dm_Monchuyen</returns>
        public System.Collections.Generic.List<Dm_Monchuyen> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_MonchuyenDAO _Dm_MonchuyenDAO = new Dm_MonchuyenDAO(this.ConnectionString);
                return _Dm_MonchuyenDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

        /// <summary>
        /// Get a Dm_Monchuyen.
        /// </summary>
        /// <param name="strIDEntity">ID of Table Dm_Monchuyen</param>
        /// <returns>A Records In Table Dm_Monchuyen</returns>
        public Dm_Monchuyen SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_MonchuyenDAO _Dm_MonchuyenDAO = new Dm_MonchuyenDAO(this.ConnectionString);
                return _Dm_MonchuyenDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

        /// <summary>
        /// Get a Dm_Monchuyen.
        /// </summary>
        /// <returns>Collection of Records</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_MonchuyenDAO _Dm_MonchuyenDAO = new Dm_MonchuyenDAO(this.ConnectionString);
                return _Dm_MonchuyenDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

    }
}
