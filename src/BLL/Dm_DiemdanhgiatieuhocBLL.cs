/*
 * Wraps Dm_DiemdanhgiatieuhocDAO so callers can validate, look up and change Dm_Diemdanhgiatieuhoc
 * records without touching SQL. Each data method creates its own DAO from the inherited
 * ConnectionString, hands over its arguments unchanged and returns whatever the DAO gives back, so
 * instances hold no state beyond that string. CheckValidData checks only the ID field and reports
 * a blank one through a dialog. The write methods do not call it, so a caller that skips it sends
 * the entity to the DAO unchecked.
 */
namespace GalnoTix.BLL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using GalnoTix;
    using GalnoTix.Entity;
    using GalnoTix.DAL;
    using Common;
    ///<summary>
    /// Mo ta : Quan ly bang DM_Diemdanhgiatieuhoc
    ///</summary>
    public  class Dm_DiemdanhgiatieuhocBLL : BaseDAO
    {
        #region constructor

        /// <summary>
        /// Leaves the connection string to BaseDAO's parameterless constructor.
        /// </summary>
        public Dm_DiemdanhgiatieuhocBLL()
        {
            
        }
        /// <summary>
        /// Every DAO created later by this object uses the string given here.
        /// </summary>
        public Dm_DiemdanhgiatieuhocBLL(string strConnect): base(strConnect)
        {
        }
        #endregion
        #region methods
        ///<summary>
        ///Mo ta:Kiem tra du lieu
        ///</summary>
        public bool CheckValidData(Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc)
        {
            try
            {                
                 // Only the ID is required here; no other field is checked. A whitespace-only ID
                 // counts as blank, and a null ID throws NullReferenceException from Trim, which
                 // reaches the caller through the catch.
                 if (objDm_Diemdanhgiatieuhoc.Diemdanhgiatieuhocid.Trim() =="")
                 {
                    Messages.ShowDialog("Mã "+ Common.Messages.Msg_Error_CheckValid);                        
                    return false;
                 }
                // Reaching this line means the ID has at least one non-space character, for
                // example " D1 ".
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        ///<summary>
        ///Mo ta:Kiem tra co ton tai chua
        ///</summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
               Dm_DiemdanhgiatieuhocDAO dao = new Dm_DiemdanhgiatieuhocDAO (ConnectionString);
               // The returned int is the DAO's answer passed through untouched.
               return dao.CheckIDExitsInDB(strID);
            }
            catch (Exception e)
            {
                throw e;
            }

        }        
        
        ///<summary>
        ///Mo ta:Them moi 1 ban ghi
        ///</summary>
        public void Create(Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc)
        {
            try
            {

                // Each call opens its work through a new DAO, so no connection outlives the call.
                Dm_DiemdanhgiatieuhocDAO dao = new Dm_DiemdanhgiatieuhocDAO(ConnectionString);
                dao.Create(objDm_Diemdanhgiatieuhoc);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        ///<summary>
        ///Mo ta:Cap nhat 1 ban ghi Dm_Diemdanhgiatieuhoc
        ///</summary>
        public void Update(Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc)
        {
            try
            {
                Dm_DiemdanhgiatieuhocDAO dao = new Dm_DiemdanhgiatieuhocDAO (ConnectionString);
                dao.Update(objDm_Diemdanhgiatieuhoc);
            }
            catch (Exception e)
            {
                throw e;
            }
        }     

        ///<summary>
        ///Mo ta:Them moi hoac cap nhat Dm_Diemdanhgiatieuhoc
        ///</summary>
        public void Create_Update(Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc, string IsAddEdit)
        {
            try
            {                
                Dm_DiemdanhgiatieuhocDAO dao = new Dm_DiemdanhgiatieuhocDAO(ConnectionString);
                // The IsAddEdit string is forwarded as is; its accepted values and their effect
                // are defined by the DAO.
                dao.Create_Update(objDm_Diemdanhgiatieuhoc, IsAddEdit);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Mo ta: xoa ban ghi
        /// </summary>
        /// <param name="objDm_Diemdanhgiatieuhoc"></param>
        public void Delete(Dm_Diemdanhgiatieuhoc objDm_Diemdanhgiatieuhoc)
        {
            try
            {
                Dm_DiemdanhgiatieuhocDAO dao = new Dm_DiemdanhgiatieuhocDAO (ConnectionString);
                // Deletes by the entity's key. The overload below takes the key directly as a
                // string and otherwise behaves the same.
                dao.Delete(objDm_Diemdanhgiatieuhoc);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Mo ta: xoa ban ghi
        /// </summary>
        /// <param name="strIDEntity"></param>
        public void Delete(string strIDEntity)
        {
            try
            {                
                Dm_DiemdanhgiatieuhocDAO dao = new Dm_DiemdanhgiatieuhocDAO(ConnectionString);
                dao.Delete(strIDEntity);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        ///<summary>
        ///Mo ta:Lay tat ca cac ban ghi
        ///</summary>
        public List<Dm_Diemdanhgiatieuhoc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_DiemdanhgiatieuhocDAO dao = new Dm_DiemdanhgiatieuhocDAO(ConnectionString);
                // The filter text is not inspected or escaped at this layer.
                return dao.SelectAllEntity(strFilterExp);
            }
            catch (Exception e)
            {
                throw e;
            }
        }        


        ///<summary>
        ///Mo ta:Lay 1 ban ghi theo khoa chinh
        ///</summary>
        public Dm_Diemdanhgiatieuhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                 Dm_DiemdanhgiatieuhocDAO dao = new Dm_DiemdanhgiatieuhocDAO (ConnectionString);
                 // What comes back for an unknown ID, null or an empty object, depends on the DAO.
                 return dao.SelectOnlyOneEntityByID(strIDEntity);
                
            }
            catch (Exception e)
            {
                throw e;
            }
        }
 

        ///<summary>
        ///Mo ta:Worker Fill Data Grid Items In  Form.cs
        ///</summary>
        public DataTable Load_Items_Into_List(String strFilterExp)
        {
            try
            {
               Dm_DiemdanhgiatieuhocDAO dao = new Dm_DiemdanhgiatieuhocDAO (ConnectionString);
               // Returns the DAO's DataTable directly instead of a list of entities.
               return dao.Load_Items_Into_List(strFilterExp);
               
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
    }
}
