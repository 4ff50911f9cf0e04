/*
 * Holds one Dm_Caphoc record as plain data: four protected fields, each exposed through a public
 * property whose setter and getter only store and return the value. Nothing checks for null, empty
 * or duplicate keys, and subclasses can write the fields directly without going through the
 * setters.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Caphoc
    ///-----------------------------------------------
    public class Dm_Caphoc
    {
        #region attribute members
        protected string _Caphocid;
        protected string _Tencaphoc;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Caphoc()
        {
        }
        /// <summary>
        /// Copies the four arguments into the fields in order. The parameterless constructor
        /// instead leaves every string null and Ischangeable false until the properties are set.
        /// </summary>
        public Dm_Caphoc(string _Caphocid , string _Tencaphoc , string _Ghichu , bool _Ischangeable)
        {
            this._Caphocid = _Caphocid;
            this._Tencaphoc = _Tencaphoc;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Caphocid
        {
            set

            { _Caphocid = value; }
            get
            { return _Caphocid; }
        }
        public string Tencaphoc
        {
            set

            { _Tencaphoc = value; }
            get
            { return _Tencaphoc; }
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
