/*
 * Holds one Dm_Loaimucphi record as plain data: four protected fields, each exposed through a
 * public get/set property that only stores and returns the value. Null, empty or duplicate keys
 * are accepted without any check, and derived classes may write the fields directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Loaimucphi
    ///-----------------------------------------------
    public class Dm_Loaimucphi
    {
        #region attribute members
        protected string _Loaimucphiid;
        protected string _Tenloaimucphi;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Loaimucphi()
        {
        }
        /// <summary>
        /// Assigns the four arguments to the fields in order. An instance built with the empty
        /// constructor has null strings and a false Ischangeable until they are set.
        /// </summary>
        public Dm_Loaimucphi(string _Loaimucphiid , string _Tenloaimucphi , string _Ghichu , bool _Ischangeable)
        {
            this._Loaimucphiid = _Loaimucphiid;
            this._Tenloaimucphi = _Tenloaimucphi;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Loaimucphiid
        {
            set

            { _Loaimucphiid = value; }
            get
            { return _Loaimucphiid; }
        }
        public string Tenloaimucphi
        {
            set

            { _Tenloaimucphi = value; }
            get
            { return _Tenloaimucphi; }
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
