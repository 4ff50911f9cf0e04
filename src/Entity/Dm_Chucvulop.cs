/*
 * Holds one Dm_Chucvulop record as plain data: four protected fields, each reached through a
 * public property that only stores and returns the value. Nothing checks the values, so null keys
 * and names pass through unchanged, and subclasses may set the fields directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Chucvulop
    ///-----------------------------------------------
    public class Dm_Chucvulop
    {
        #region attribute members
        protected string _Chucvulopid;
        protected string _Tenchucvulop;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Chucvulop()
        {
        }
        /// <summary>
        /// Stores the four arguments in the matching fields in order. The empty constructor leaves
        /// the strings null and Ischangeable false until the properties are set.
        /// </summary>
        public Dm_Chucvulop(string _Chucvulopid , string _Tenchucvulop , string _Ghichu , bool _Ischangeable)
        {
            this._Chucvulopid = _Chucvulopid;
            this._Tenchucvulop = _Tenchucvulop;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Chucvulopid
        {
            set

            { _Chucvulopid = value; }
            get
            { return _Chucvulopid; }
        }
        public string Tenchucvulop
        {
            set

            { _Tenchucvulop = value; }
            get
            { return _Tenchucvulop; }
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
