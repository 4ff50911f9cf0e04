/*
 * Holds one Dm_Tinhtranghocsinh record as plain data: four protected fields, each exposed through
 * a public property whose setter and getter only store and return the value. Null, empty or
 * repeated keys are kept without any check, and derived classes may write the fields directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Tinhtranghocsinh
    ///-----------------------------------------------
    public class Dm_Tinhtranghocsinh
    {
        #region attribute members
        protected string _Tinhtranghocsinhid;
        protected string _Tentinhtranghocsinh;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Tinhtranghocsinh()
        {
        }
        /// <summary>
        /// Fills the four fields from the arguments in order. The parameterless constructor instead
        /// leaves the strings null and Ischangeable false until the properties are assigned.
        /// </summary>
        public Dm_Tinhtranghocsinh(string _Tinhtranghocsinhid , string _Tentinhtranghocsinh , string _Ghichu , bool _Ischangeable)
        {
            this._Tinhtranghocsinhid = _Tinhtranghocsinhid;
            this._Tentinhtranghocsinh = _Tentinhtranghocsinh;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Tinhtranghocsinhid
        {
            set

            { _Tinhtranghocsinhid = value; }
            get
            { return _Tinhtranghocsinhid; }
        }
        public string Tentinhtranghocsinh
        {
            set

            { _Tentinhtranghocsinh = value; }
            get
            { return _Tentinhtranghocsinh; }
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
