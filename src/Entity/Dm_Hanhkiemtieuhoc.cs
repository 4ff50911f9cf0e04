/*
 * Holds one Dm_Hanhkiemtieuhoc record as an id, a name, a Ghichu text and an Ischangeable flag,
 * each in a protected field behind a get/set property that performs no validation.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Hanhkiemtieuhoc
    ///-----------------------------------------------
    public class Dm_Hanhkiemtieuhoc
    {
        #region attribute members
        protected string _Hanhkiemtieuhocid;
        protected string _Tenhanhkiemtieuhoc;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        /// <summary>
        /// The parameterless constructor leaves all three strings null and Ischangeable false, and
        /// callers fill them through the properties.
        /// </summary>
        public Dm_Hanhkiemtieuhoc()
        {
        }
        /// <summary>
        /// Parameter names match the fields, so this. selects the field; dropping it would leave
        /// the fields unset.
        /// </summary>
        public Dm_Hanhkiemtieuhoc( string _Hanhkiemtieuhocid , string _Tenhanhkiemtieuhoc , string _Ghichu , bool _Ischangeable)
        {
            this._Hanhkiemtieuhocid = _Hanhkiemtieuhocid;
            this._Tenhanhkiemtieuhoc = _Tenhanhkiemtieuhoc;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Hanhkiemtieuhocid
        {
            set

            { _Hanhkiemtieuhocid = value; }
            get
            { return _Hanhkiemtieuhocid; }
        }
        public string Tenhanhkiemtieuhoc
        {
            set

            { _Tenhanhkiemtieuhoc = value; }
            get
            { return _Tenhanhkiemtieuhoc; }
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
