/*
 * Holds one record as five string properties, each a plain get/set over a protected field; unlike
 * the other entities here it has no bool flag.
 */
namespace GalnoTix.Entity
{
    /// <summary>Describe fields of Dm_Quanhuyen 
    /// </summary>
    public class Dm_Quanhuyen
    {
        #region  Fields
        /// <summary>
        /// Protected backing fields that derived classes can use directly, skipping the properties.
        /// </summary>
        protected string _Fk_Tinhid;
        protected string _Quanhuyenid;
        protected string _Tenquanhuyen;
        protected string _Tenquanhuyen_Vt;
        protected string _Vungdialyid;
        #endregion

        #region  Constructors

        /// <summary>
        /// All five strings stay null until they are set.
        /// </summary>
        public Dm_Quanhuyen()
        {
        }

        /// <summary>
        /// Fk_Tinhid comes first and Quanhuyenid second. Both are strings, so swapping the two
        /// arguments still compiles and stores the values in the wrong properties.
        /// </summary>
        public Dm_Quanhuyen(string _Fk_Tinhid, string _Quanhuyenid, string _Tenquanhuyen,
            string _Tenquanhuyen_Vt, string _Vungdialyid)
        {
            // The parameters hide the fields of the same name, so these lines store each argument
            // through its property.
            this.Fk_Tinhid = _Fk_Tinhid;
            this.Quanhuyenid = _Quanhuyenid;
            this.Tenquanhuyen = _Tenquanhuyen;
            this.Tenquanhuyen_Vt = _Tenquanhuyen_Vt;
            this.Vungdialyid = _Vungdialyid;
        }
        #endregion

        #region  Properties
        public string Fk_Tinhid
        {
            get { return _Fk_Tinhid; }
            set { _Fk_Tinhid = value; }
        }
        public string Quanhuyenid
        {
            get { return _Quanhuyenid; }
            set { _Quanhuyenid = value; }
        }
        public string Tenquanhuyen
        {
            get { return _Tenquanhuyen; }
            set { _Tenquanhuyen = value; }
        }
        public string Tenquanhuyen_Vt
        {
            get { return _Tenquanhuyen_Vt; }
            set { _Tenquanhuyen_Vt = value; }
        }
        public string Vungdialyid
        {
            get { return _Vungdialyid; }
            set { _Vungdialyid = value; }
        }
        #endregion
    }
}
