/*
 * Holds one Dm_Gioitinh record as an id, a name, a Ghichu text and an Ischangeable flag, each kept
 * in a protected field and exposed through a property that stores and returns the value without
 * checks.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Gioitinh
    ///-----------------------------------------------
    public class Dm_Gioitinh
    {
        #region attribute members
        /// <summary>
        /// Protected fields let a subclass set them directly, bypassing the properties.
        /// </summary>
        protected string _Gioitinhid;
        protected string _Tengioitinh;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Gioitinh()
        {
        }
        /// <summary>
        /// The parameters share the field names, so this. is needed to reach the fields; without it
        /// each line would assign a parameter to itself.
        /// </summary>
        public Dm_Gioitinh( string _Gioitinhid , string _Tengioitinh , string _Ghichu , bool _Ischangeable)
        {
            this._Gioitinhid = _Gioitinhid;
            this._Tengioitinh = _Tengioitinh;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Gioitinhid
        {
            set

            { _Gioitinhid = value; }
            get
            { return _Gioitinhid; }
        }
        public string Tengioitinh
        {
            set

            { _Tengioitinh = value; }
            get
            { return _Tengioitinh; }
        }
        public string Ghichu
        {
            set

            { _Ghichu = value; }
            get
            { return _Ghichu; }
        }
        public bool Ischangeable
        {
            set

            { _Ischangeable = value; }
            get
            { return _Ischangeable; }
        }
        #endregion 
    }
}
