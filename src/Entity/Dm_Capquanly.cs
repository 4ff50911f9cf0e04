/*
 * Holds one Dm_Capquanly record as plain data: four protected fields, each behind a public get/set
 * property that only stores and returns the value. Null and empty strings are accepted as they
 * are, and derived classes can assign the fields directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Capquanly
    ///-----------------------------------------------
    public class Dm_Capquanly
    {
        #region attribute members
        protected string _Capquanlyid;
        protected string _Tencapquanly;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Capquanly()
        {
        }
        /// <summary>
        /// Fills all four fields from the arguments in order. An instance made with the empty
        /// constructor keeps null strings and a false Ischangeable until its properties are
        /// assigned.
        /// </summary>
        public Dm_Capquanly(string _Capquanlyid , string _Tencapquanly , string _Ghichu , bool _Ischangeable)
        {
            this._Capquanlyid = _Capquanlyid;
            this._Tencapquanly = _Tencapquanly;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Capquanlyid
        {
            set

            { _Capquanlyid = value; }
            get
            { return _Capquanlyid; }
        }
        public string Tencapquanly
        {
            set

            { _Tencapquanly = value; }
            get
            { return _Tencapquanly; }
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
