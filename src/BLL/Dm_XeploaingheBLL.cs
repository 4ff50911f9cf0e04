/*
 * A business layer for Dm_Xeploainghe records on top of Dm_XeploaingheDAO. It differs from its
 * sibling classes in that its validation calls MessageBox.Show with a fixed text and caption
 * instead of a shared message helper. All other methods create a DAO from the inherited
 * ConnectionString and pass arguments and results through unchanged. No state beyond the
 * connection string survives a call. The create and update paths forward the entity without
 * running the id check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using GalnoTix.Entity;
using GalnoTix.DAL;
using Common;


namespace GalnoTix.BLL
{
    public class Dm_XeploaingheBLL:BaseDAO
    {
        /// <summary>
        /// Falls back to whatever BaseDAO's parameterless constructor sets up.
        /// </summary>
        public Dm_XeploaingheBLL()
            : base()
        {
        }
        /// <summary>
        /// This connection string is what each forwarding method gives its new DAO.
        /// </summary>
        public Dm_XeploaingheBLL(string strConnect)
            : base(strConnect)
        {
        }

        public bool CheckValidData(Dm_Xeploainghe objDm_Xeploainghe)
        {
            try
            {
                // Blank or all-space ids fail after Trim. A null id makes Trim throw, which skips
                // the message box and goes to the catch.
                if (objDm_Xeploainghe.Xeploaingheid.Trim() == "")
                {
                    // The message box is a Windows Forms call and shows before returning false, so
                    // this check expects to run where a UI can be displayed.
                    MessageBox.Show("Nhập mã xếp loại nghề", "Cảnh báo");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are rethrown to the caller, so false is returned only for the
                // empty-id case.
                throw ex;
            }
        }
        public int CheckIDExitsInDB(string strID)
        {
            try
            {
                // A fresh DAO is created per call, and the int it returns is passed on without
                // interpretation.
                Dm_XeploaingheDAO dao = new Dm_XeploaingheDAO(this.ConnectionString);
                return dao.CheckIDExitsInDB(strID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Create(Dm_Xeploainghe objDm_Xeploainghe)
        {
            try
            {
                Dm_XeploaingheDAO dao = new Dm_XeploaingheDAO(this.ConnectionString);
                dao.Create(objDm_Xeploainghe);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Update(Dm_Xeploainghe objDm_Xeploainghe)
        {
            try
            {
                Dm_XeploaingheDAO dao = new Dm_XeploaingheDAO(this.ConnectionString);
                dao.Update(objDm_Xeploainghe);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Create_Update(Dm_Xeploainghe objDm_Xeploainghe, string IsAddEdit)
        {
            try
            {
                Dm_XeploaingheDAO dao = new Dm_XeploaingheDAO(this.ConnectionString);
                // IsAddEdit is not examined here and is passed to the DAO as it stands.
                dao.Create_Update(objDm_Xeploainghe, IsAddEdit);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Delete(Dm_Xeploainghe objDm_Xeploainghe)
        {
            try
            {
                Dm_XeploaingheDAO dao = new Dm_XeploaingheDAO(this.ConnectionString);
                dao.Delete(objDm_Xeploainghe);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This overload deletes using just the id, for callers that hold only the key.
        /// </summary>
        public void Delete(string strIDEntity)
        {
            try
            {
                Dm_XeploaingheDAO dao = new Dm_XeploaingheDAO(this.ConnectionString);
                dao.Delete(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<Dm_Xeploainghe> SelectAllEntity(string strFilterExp)
        {
            try
            {
                Dm_XeploaingheDAO dao = new Dm_XeploaingheDAO(this.ConnectionString);
                // strFilterExp is forwarded unchanged, and this layer does not validate it.
                return dao.SelectAllEntity(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Dm_Xeploainghe SelectOnlyOneEntityByID(string strIDEntity)
        {
            try
            {
                Dm_XeploaingheDAO dao = new Dm_XeploaingheDAO(this.ConnectionString);
                // No null or not-found handling happens here, and the DAO's result is returned
                // directly.
                return dao.SelectOnlyOneEntityByID(strIDEntity);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable Load_Items_Into_List(string strFilterExp)
        {
            try
            {
                Dm_XeploaingheDAO dao = new Dm_XeploaingheDAO(this.ConnectionString);
                // The DataTable from the DAO is returned directly, and this layer neither changes
                // it nor changes the filter it was built from.
                return dao.Load_Items_Into_List(strFilterExp);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
