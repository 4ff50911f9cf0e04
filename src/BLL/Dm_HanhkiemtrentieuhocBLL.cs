/*
 * Wraps Dm_HanhkiemtrentieuhocDAO for its callers. Every data method makes a new DAO bound to the
 * ConnectionString inherited from BaseDAO, passes its arguments through unchanged and returns the
 * DAO's result, so the object keeps nothing but that string. CheckValidData is the only local
 * logic: it rejects a blank ID with a dialog and returns false. Because Create, Update and
 * Create_Update skip that check, an entity reaches the database unchecked unless the caller
 * validates it first.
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
    /// Mo ta : Quan ly bang DM_Hanhkiemtrentieuhoc
    ///</summary>
    public  class Dm_HanhkiemtrentieuhocBLL : BaseDAO
    {
        #region constructor

        /// <summary>
        /// With no argument, ConnectionString is left to BaseDAO's parameterless constructor.
        /// </summary>
        public Dm_HanhkiemtrentieuhocBLL()
        {
            
        }
        /// <summary>
        /// This string is reused for every DAO the object creates.
        /// </summary>
        public Dm_HanhkiemtrentieuhocBLL(string strConnect): base(strConnect)
        {
        }
        #endregion
        #region methods
        ///<summary>
        ///Mo ta:Kiem tra du lieu
        ///</summary>
        public bool CheckValidData(Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc)
        {
            try
            {                
                 // The ID is the only required field. Trim makes a whitespace-only ID count as
                 // blank, while a null ID throws NullReferenceException, which the catch passes on
                 // to the caller.
                 if (objDm_Hanhkiemtrentieuhoc.Hanhkiemtrentieuhocid.Trim() =="")
                 {
                    Messages.ShowDialog("Mã "+ Common.Messages.Msg_Error_CheckValid);                        
                    return false;
                 }
                // An ID such as " H1 " passes, because only the trimmed value is tested for
                // emptiness.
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
               Dm_HanhkiemtrentieuhocDAO dao = new Dm_HanhkiemtrentieuhocDAO (ConnectionString);
               // The int is whatever the DAO reports; this layer attaches no meaning to it.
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
        public void Create(Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc)
        {
            try
            {

                // A new DAO per call keeps each operation independent of the others.
                Dm_HanhkiemtrentieuhocDAO dao = new Dm_HanhkiemtrentieuhocDAO(ConnectionString);
                dao.Create(objDm_Hanhkiemtrentieuhoc);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        ///<summary>
        ///Mo ta:Cap nhat 1 ban ghi Dm_Hanhkiemtrentieuhoc
        ///</summary>
        public void Update(Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc)
        {
            try
            {
                Dm_HanhkiemtrentieuhocDAO dao = new Dm_HanhkiemtrentieuhocDAO (ConnectionString);
                dao.Update(objDm_Hanhkiemtrentieuhoc);
            }
            catch (Exception e)
            {
                throw e;
            }
        }     

        ///<summary>
        ///Mo ta:Them moi hoac cap nhat Dm_Hanhkiemtrentieuhoc
        ///</summary>
        public void Create_Update(Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc, string IsAddEdit)
        {
            try
            {                
                Dm_HanhkiemtrentieuhocDAO dao = new Dm_HanhkiemtrentieuhocDAO(ConnectionString);
                // IsAddEdit travels to the DAO unchanged, and what each value does is decided
                // there.
                dao.Create_Update(objDm_Hanhkiemtrentieuhoc, IsAddEdit);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Mo ta: xoa ban ghi
        /// </summary>
        /// <param name="objDm_Hanhkiemtrentieuhoc"></param>
        public void Delete(Dm_Hanhkiemtrentieuhoc objDm_Hanhkiemtrentieuhoc)
        {
            try
            {
                Dm_HanhkiemtrentieuhocDAO dao = new Dm_HanhkiemtrentieuhocDAO (ConnectionString);
                // Removes the record by the key held in the entity; the string overload below does
                // the same with a bare ID.
                dao.Delete(objDm_Hanhkiemtrentieuhoc);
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
                Dm_HanhkiemtrentieuhocDAO dao = new Dm_HanhkiemtrentieuhocDAO(ConnectionString);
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
        public List<Dm_Hanhkiemtrentieuhoc> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_HanhkiemtrentieuhocDAO dao = new Dm_HanhkiemtrentieuhocDAO(ConnectionString);
                // strFilterExp is neither built nor validated here.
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
        public Dm_Hanhkiemtrentieuhoc SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                 Dm_HanhkiemtrentieuhocDAO dao = new Dm_HanhkiemtrentieuhocDAO (ConnectionString);
                 // For an ID with no record, the DAO decides whether null or an empty entity is
                 // returned.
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
               Dm_HanhkiemtrentieuhocDAO dao = new Dm_HanhkiemtrentieuhocDAO (ConnectionString);
               // The DAO's DataTable is returned as is, without mapping rows to entities.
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
