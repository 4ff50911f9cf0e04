/*
 * Business-layer wrapper for Dm_Phuongxa records. Each method creates a new DAL.Dm_PhuongxaDAO
 * from the inherited ConnectionString and forwards to it. The delete-by-key and select-by-key
 * methods take three key strings, strID1, strID2 and strID3, and pass them in that order.
 * CheckValidData checks two fields and shows a dialog for the first one that is blank. Exceptions
 * from the DAO are caught and thrown again to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Entity = GalnoTix.Entity;
using DAL = GalnoTix.DAL;
using Common;
using System.Windows.Forms;

namespace GalnoTix.BLL
{
    public class Dm_PhuongxaBLL : BaseDAO
    {
        /// <summary>
        /// Leaves the connection string to the BaseDAO parameterless constructor.
        /// </summary>
        public Dm_PhuongxaBLL()
            : base()
        {
        }

        /// <summary>
        /// Every DAO this object creates receives the string passed here.
        /// </summary>
        public Dm_PhuongxaBLL(string strConnect)
            : base(strConnect)
        {
        }
        /// <summary>
        /// Checks Phuongxaid first, then Tenphuongxa, and stops at the first blank one. For
        /// example, id "01" with name "  " passes the id test, then the name trims to "", so the
        /// "Tên " message is shown and false is returned. A null in either field makes Trim throw.
        /// </summary>
        public bool CheckValidData(Entity.Dm_Phuongxa objDm_Phuongxa)
        {
            try
            {
                if (objDm_Phuongxa.Phuongxaid.Trim() == "")
                {
                    Messages.ShowDialog("Mã " + Messages.Msg_Error_CheckValid);
                    return false;
                }
                if (objDm_Phuongxa.Tenphuongxa.Trim() == "")
                {
                    Messages.ShowDialog("Tên " + Messages.Msg_Error_CheckValid);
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
        /// Returns the DAO's integer for this id unchanged.
        /// </summary>
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                DAL.Dm_PhuongxaDAO objDm_PhuongxaDAO = new DAL.Dm_PhuongxaDAO(this.ConnectionString);
                return objDm_PhuongxaDAO.CheckIDExitsInDB(strID);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        public void Create(Entity.Dm_Phuongxa objDm_Phuongxa)
        {
            try
            {
                DAL.Dm_PhuongxaDAO objDm_PhuongxaDAO = new DAL.Dm_PhuongxaDAO(this.ConnectionString);
                objDm_PhuongxaDAO.Create(objDm_Phuongxa);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        public void Update(Entity.Dm_Phuongxa objDm_Phuongxa)
        {
            try
            {
                DAL.Dm_PhuongxaDAO objDm_PhuongxaDAO = new DAL.Dm_PhuongxaDAO(this.ConnectionString);
                objDm_PhuongxaDAO.Update(objDm_Phuongxa);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// IsAddEdit is forwarded unread; the DAO alone decides what each value of it means.
        /// </summary>
        public void Create_Update(Entity.Dm_Phuongxa objDm_Phuongxa, string IsAddEdit)
        {
            try
            {
                DAL.Dm_PhuongxaDAO objDm_PhuongxaDAO = new DAL.Dm_PhuongxaDAO(this.ConnectionString);
                objDm_PhuongxaDAO.Create_Update(objDm_Phuongxa, IsAddEdit);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Hands the whole entity to the DAO, so this overload needs no separate key strings.
        /// </summary>
        public void Delete(Entity.Dm_Phuongxa objDm_Phuongxa)
        {
            try
            {
                DAL.Dm_PhuongxaDAO objDm_PhuongxaDAO = new DAL.Dm_PhuongxaDAO(this.ConnectionString);
                objDm_PhuongxaDAO.Delete(objDm_Phuongxa);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Xoa theo 3 priamry key
        /// </summary>
        public void Delete(string strID1,string strID2,string strID3)
        {
            try
            {
                // Keys reach the DAO in the order given, so callers must keep the same order they
                // use with SelectOnlyOneEntityByID.
                DAL.Dm_PhuongxaDAO objDm_PhuongxaDAO = new DAL.Dm_PhuongxaDAO(this.ConnectionString);
                objDm_PhuongxaDAO.Delete(strID1, strID2, strID3);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// The filter text is passed through without checks or changes.
        /// </summary>
        public List<Entity.Dm_Phuongxa> SelectAllEntity(string strFilterExp)
        {
            try
            {
                DAL.Dm_PhuongxaDAO objDm_PhuongxaDAO = new DAL.Dm_PhuongxaDAO(this.ConnectionString);
                return objDm_PhuongxaDAO.SelectAllEntity(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Takes the same three keys in the same order as the three-key Delete.
        /// </summary>
        public Entity.Dm_Phuongxa SelectOnlyOneEntityByID(string strID1, string strID2, string strID3)
        {
            try
            {
                DAL.Dm_PhuongxaDAO objDm_PhuongxaDAO = new DAL.Dm_PhuongxaDAO(this.ConnectionString);
                return objDm_PhuongxaDAO.SelectOnlyOneEntityByID(strID1, strID2, strID3);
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
                DAL.Dm_PhuongxaDAO objDm_PhuongxaDAO = new DAL.Dm_PhuongxaDAO(this.ConnectionString);
                return objDm_PhuongxaDAO.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
