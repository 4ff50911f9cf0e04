/*
 * Holds one Dm_Tinh record as plain data: five protected string fields, each behind a public
 * property that only stores and returns the value. Unlike most of the records above it carries no
 * Ischangeable flag. Nothing validates any of the strings, and subclasses can assign the fields
 * directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Tinh
    ///-----------------------------------------------
    public class Dm_Tinh
    {
        #region attribute members
        protected string _Tinhid;
        protected string _Tentinh;
        protected string _Tentinh_Vt;
        protected string _Vungdialyid;
        protected string _Vungkt;
        #endregion 
        #region constructers
        public Dm_Tinh()
        {
        }
        /// <summary>
        /// Copies the five arguments into the fields in order. An instance made with the empty
        /// constructor has all five strings null until its properties are set.
        /// </summary>
        public Dm_Tinh(string _Tinhid , string _Tentinh , string _Tentinh_Vt , string _Vungdialyid , string _Vungkt)
        {
            this._Tinhid = _Tinhid;
            this._Tentinh = _Tentinh;
            this._Tentinh_Vt = _Tentinh_Vt;
            this._Vungdialyid = _Vungdialyid;
            this._Vungkt = _Vungkt;
        }
        #endregion 
        #region public properties
        public string Tinhid
        {
            set

            { _Tinhid = value; }
            get
            { return _Tinhid; }
        }
        public string Tentinh
        {
            set

            { _Tentinh = value; }
            get
            { return _Tentinh; }
        }
        public string Tentinh_Vt
        {
            set

            { _Tentinh_Vt = value; }
            get
            { return _Tentinh_Vt; }
        }
        public string Vungdialyid
        {
            set

            { _Vungdialyid = value; }
            get
            { return _Vungdialyid; }
        }
        public string Vungkt
        {
            set

            { _Vungkt = value; }
            get
            { return _Vungkt; }
        }
        #endregion 
    }
}
