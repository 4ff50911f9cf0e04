/*
 * Holds one Dm_Hocluc record as plain data: four protected fields, each behind a public get/set
 * property that only stores and returns the value. No validation takes place, so null strings pass
 * through, and subclasses may write the fields directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Hocluc
    ///-----------------------------------------------
    public class Dm_Hocluc
    {
        #region attribute members
        protected string _Hoclucid;
        protected string _Tenhocluc;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Hocluc()
        {
        }
        /// <summary>
        /// Copies the four arguments into the fields in order. With the empty constructor the
        /// strings stay null and Ischangeable stays false until they are assigned.
        /// </summary>
        public Dm_Hocluc(string _Hoclucid , string _Tenhocluc , string _Ghichu , bool _Ischangeable)
        {
            this._Hoclucid = _Hoclucid;
            this._Tenhocluc = _Tenhocluc;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Hoclucid
        {
            set

            { _Hoclucid = value; }
            get
            { return _Hoclucid; }
        }
        public string Tenhocluc
        {
            set

            { _Tenhocluc = value; }
            get
            { return _Tenhocluc; }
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
