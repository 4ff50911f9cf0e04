/*
 * Holds one record's id, name, note and flag as get/set properties over protected fields, with no
 * validation on any of them.
 */
namespace GalnoTix.Entity
{
    /// <summary>Describe fields of Dm_Quanhegiadinh 
    /// </summary>
    public class Dm_Quanhegiadinh
    {
        #region  Fields
        /// <summary>
        /// Protected, so subclasses may change these directly without passing through the setters.
        /// </summary>
        protected string _Quanhegiadinhid;
        protected string _Tenquanhegiadinh;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion

        #region  Constructors
        /// <summary>
        /// A new instance has null strings and a false Ischangeable.
        /// </summary>
        public Dm_Quanhegiadinh()
        {
        }

        /// <summary>
        /// Parameter names match the fields and hide them here, so each assignment takes the
        /// argument and writes it through the property.
        /// </summary>
        public Dm_Quanhegiadinh(string _Quanhegiadinhid, string _Tenquanhegiadinh
            , string _Ghichu, bool _Ischangeable
            )
        {
            this.Quanhegiadinhid = _Quanhegiadinhid;
            this.Tenquanhegiadinh = _Tenquanhegiadinh;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }
        #endregion

        #region  Properties
        public string Quanhegiadinhid
        {
            get { return _Quanhegiadinhid; }
            set { _Quanhegiadinhid = value; }
        }
        public string Tenquanhegiadinh
        {
            get { return _Tenquanhegiadinh; }
            set { _Tenquanhegiadinh = value; }
        }
        public string Ghichu
        {
            get { return _Ghichu; }
            set { _Ghichu = value; }
        }
        public bool Ischangeable
        {
            get { return _Ischangeable; }
            set { _Ischangeable = value; }
        }
        #endregion
    }
}
