/*
 * Holds one Dm_Kythi record as plain data: four protected fields, each reached through a public
 * property that only stores and returns the value. No check is made on any value, and derived
 * classes can write the fields directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Kythi
    ///-----------------------------------------------
    public class Dm_Kythi
    {
        #region attribute members
        protected string _Kythiid;
        protected string _Tenkythi;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Kythi()
        {
        }
        /// <summary>
        /// Fills the four fields from the arguments in order. An instance made with the empty
        /// constructor keeps null strings and a false Ischangeable until its properties are set.
        /// </summary>
        public Dm_Kythi(string _Kythiid , string _Tenkythi , string _Ghichu , bool _Ischangeable)
        {
            this._Kythiid = _Kythiid;
            this._Tenkythi = _Tenkythi;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Kythiid
        {
            set

            { _Kythiid = value; }
            get
            { return _Kythiid; }
        }
        public string Tenkythi
        {
            set

            { _Tenkythi = value; }
            get
            { return _Tenkythi; }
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
