/*
 * Passes Dm_Truongchuyenbiet operations from callers down to Dm_TruongchuyenbietDAO, and adds only
 * a required-field check in front of them. Each data method builds a new DAO from the
 * ConnectionString held by the base class, makes one call and returns its result. The connection
 * string is therefore the only state shared between calls. Create, Update and Create_Update do not
 * validate on their own, so callers are expected to run CheckValidData first. Every catch hands
 * the caught exception object straight back to the caller, so errors raised in the DAO reach the
 * caller with their own type and message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Common;
using GalnoTix.Entity;
using GalnoTix.DAL;

namespace GalnoTix.BLL
{
    /// <summary>
    /// Class ánh xạ bằng Stored Procedure cho table Dm_Truongchuyenbiet 
    /// </summary>
    public class Dm_TruongchuyenbietBLL: BaseDAO
    {
		#region Constructors
        /// <summary>
        /// Leaves ConnectionString to whatever the parameterless base constructor sets, and every
        /// DAO below is built from that value.
        /// </summary>
        public Dm_TruongchuyenbietBLL()
        {
        }

        /// <summary>
        /// Hands the connection string to the base class; each DAO created in this class reads it
        /// back through ConnectionString.
        /// </summary>
        public Dm_TruongchuyenbietBLL(string strConnect) : base(strConnect)
		{
		}
		#endregion

        /// <summary>
        /// Check valid data
        /// </summary>
        /// <param name="objDm_Truongchuyenbiet">Object Dm_TruongchuyenbietEntity</param>
        public bool CheckValidData(Dm_Truongchuyenbiet objDm_Truongchuyenbiet)            
        {
            try
            {             
                // Only the id is required here. A null id makes Trim throw, and that exception is
                // rethrown instead of being shown as a message.
                if(objDm_Truongchuyenbiet.Truongchuyenbietid.Trim() == "")
                {
					// Shows the prefix "Mã " joined to the shared validation text from Messages,
					// then returns false so the caller can stop before saving.
					Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
                    return false;
                }
                return true;
            }
            catch(Exception exc)
            {
                // The caught object is thrown again as it is, so this try/catch leaves the
                // exception type and message unchanged.
                throw exc;
            }            
        }

        /// <summary>
        /// Check IDEntity exist in DB
        /// </summary>
        /// <param name="strID">ID of Table Dm_Truongchuyenbiet</param>
        /// <returns>int</returns>
        public int CheckIDExitsInDB(string strID)            
        {
            try
            {
                // A new DAO is made on each call, and nothing is kept between calls except the
                // connection string read from the base class.
                Dm_TruongchuyenbietDAO _Dm_TruongchuyenbietDAO = new Dm_TruongchuyenbietDAO(this.ConnectionString);
                return _Dm_TruongchuyenbietDAO.CheckIDExitsInDB(strID);
            }
            catch(Exception exc)
            {
                throw exc;
            }                       
        }

        /// <summary>
        /// Add any object  into Entity 
        /// </summary>
        /// <param name="objDm_Truongchuyenbiet">Object Dm_TruongchuyenbietEntity</param>
        public void Create(Dm_Truongchuyenbiet objDm_Truongchuyenbiet)
        {
            try                  
            {                
                Dm_TruongchuyenbietDAO _Dm_TruongchuyenbietDAO = new Dm_TruongchuyenbietDAO(this.ConnectionString);
                // Writes through the DAO without checking the entity, so CheckValidData must have
                // run first if the id may be blank.
                _Dm_TruongchuyenbietDAO.Create(objDm_Truongchuyenbiet);
            }
            catch (Exception exc)                
            {                    
                throw exc;
            }  
        }

        /// <summary>
        /// Update any object into Entity Dm_TruongchuyenbietEntity
        /// </summary>
        /// <param name="objDm_Truongchuyenbiet">Object Dm_TruongchuyenbietEntity</param>
        public void Update(Dm_Truongchuyenbiet objDm_Truongchuyenbiet)
        {
            try                  
            {                
                Dm_TruongchuyenbietDAO _Dm_TruongchuyenbietDAO = new Dm_TruongchuyenbietDAO(this.ConnectionString);
                _Dm_TruongchuyenbietDAO.Update(objDm_Truongchuyenbiet);
            }
            catch (Exception exc)                
            {                    
                throw exc;
            }  
        }

        public void Create_Update(Dm_Truongchuyenbiet objDm_Truongchuyenbiet, string IsAddEdit)
        {
            try
            {
                Dm_TruongchuyenbietDAO _Dm_TruongchuyenbietDAO = new Dm_TruongchuyenbietDAO(this.ConnectionString);
                // IsAddEdit is passed on untouched; what each value means is decided below this
                // layer.
                _Dm_TruongchuyenbietDAO.Create_Update(objDm_Truongchuyenbiet, IsAddEdit);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Delete an object in Entity Dm_TruongchuyenbietEntity.
        /// </summary>
        /// <param name="objDm_Truongchuyenbiet">Object Dm_TruongchuyenbietEntity</param>
        public void Delete(Dm_Truongchuyenbiet objDm_Truongchuyenbiet)
        {
            try
            {
                Dm_TruongchuyenbietDAO _Dm_TruongchuyenbietDAO = new Dm_TruongchuyenbietDAO(this.ConnectionString);
                // Deletes by the entity object; the overload below takes only the id string
                // instead.
                _Dm_TruongchuyenbietDAO.Delete(objDm_Truongchuyenbiet);
            }
            catch (Exception exc)
            {
                throw exc;
            }   
        }
       
        /// <summary>
        /// Delete an object in Entity Dm_TruongchuyenbietEntity.
        /// </summary>
        /// <param name="strIDEntity">ID of Object Dm_TruongchuyenbietEntity</param>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_TruongchuyenbietDAO _Dm_TruongchuyenbietDAO = new Dm_TruongchuyenbietDAO(this.ConnectionString);
                _Dm_TruongchuyenbietDAO.Delete(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

        /// <summary>
        /// Get a collection of Dm_Truongchuyenbiet.
        /// </summary>
        /// <returns>Collection of Dm_Truongchuyenbiet</returns>
        public System.Collections.Generic.List<Dm_Truongchuyenbiet> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_TruongchuyenbietDAO _Dm_TruongchuyenbietDAO = new Dm_TruongchuyenbietDAO(this.ConnectionString);
                // strFilterExp goes to the DAO unchanged, and this layer adds no filtering of its
                // own.
                return _Dm_TruongchuyenbietDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

        /// <summary>
        /// Get a Dm_Truongchuyenbiet.
        /// </summary>
        /// <param name="strIDEntity">ID of Table Dm_Truongchuyenbiet</param>
        /// <returns>A Records In Table Dm_Truongchuyenbiet</returns>
        public Dm_Truongchuyenbiet SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_TruongchuyenbietDAO _Dm_TruongchuyenbietDAO = new Dm_TruongchuyenbietDAO(this.ConnectionString);
                // Returns whatever the DAO produces for the id, with no check here for a missing
                // record.
                return _Dm_TruongchuyenbietDAO.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

        /// <summary>
        /// Get a Dm_Truongchuyenbiet.
        /// </summary>
        /// <returns>Collection of Records</returns>
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_TruongchuyenbietDAO _Dm_TruongchuyenbietDAO = new Dm_TruongchuyenbietDAO(this.ConnectionString);
                // Returns the DAO's DataTable as it is; this is the untyped counterpart of
                // SelectAllEntity.
                return _Dm_TruongchuyenbietDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exc)
            {
                throw exc;
            }  
        }

    }
}
