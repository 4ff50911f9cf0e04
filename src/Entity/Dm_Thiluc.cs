/*
 * Holds one Dm_Thiluc record as plain data: four protected fields, each behind a public property
 * whose setter and getter only store and return the value. Nothing checks for null or empty input,
 * and derived classes can write the fields directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Thiluc
    ///-----------------------------------------------
    public class Dm_Thiluc
    {
        #region attribute members
        protected string _Thilucid;
        protected string _Tenthiluc;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Thiluc()
        {
        }
        /// <summary>
        /// Copies the four arguments into the fields in order. The empty constructor leaves the
        /// strings null and Ischangeable false.
        /// </summary>
        public Dm_Thiluc(string _Thilucid , string _Tenthiluc , string _Ghichu , bool _Ischangeable)
        {
            this._Thilucid = _Thilucid;
            this._Tenthiluc = _Tenthiluc;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Thilucid
        {
            set

            { _Thilucid = value; }
            get
            { return _Thilucid; }
        }
        public string Tenthiluc
        {
            set

            { _Tenthiluc = value; }
            get
            { return _Tenthiluc; }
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
