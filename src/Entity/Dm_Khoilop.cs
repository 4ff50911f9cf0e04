/*
 * Holds one Dm_Khoilop record as plain data: four protected fields, each exposed through a public
 * property that only stores and returns the value. Nothing rejects null or empty keys or names,
 * and subclasses can set the fields without going through the properties.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Khoilop
    ///-----------------------------------------------
    public class Dm_Khoilop
    {
        #region attribute members
        protected string _Khoilopid;
        protected string _Tenkhoilop;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Khoilop()
        {
        }
        /// <summary>
        /// Stores the four arguments in the matching fields in order. The empty constructor instead
        /// leaves the strings null and Ischangeable false.
        /// </summary>
        public Dm_Khoilop(string _Khoilopid , string _Tenkhoilop , string _Ghichu , bool _Ischangeable)
        {
            this._Khoilopid = _Khoilopid;
            this._Tenkhoilop = _Tenkhoilop;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Khoilopid
        {
            set

            { _Khoilopid = value; }
            get
            { return _Khoilopid; }
        }
        public string Tenkhoilop
        {
            set

            { _Tenkhoilop = value; }
            get
            { return _Tenkhoilop; }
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
