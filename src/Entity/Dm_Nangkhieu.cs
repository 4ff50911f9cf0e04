/*
 * Holds one Dm_Nangkhieu record as plain data: four protected fields, each reached through a
 * public property that only stores and returns the value. No validation is done, so null strings
 * pass through unchanged, and subclasses can set the fields without the properties.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Nangkhieu
    ///-----------------------------------------------
    public class Dm_Nangkhieu
    {
        #region attribute members
        protected string _Nangkhieuid;
        protected string _Tennangkhieu;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Nangkhieu()
        {
        }
        /// <summary>
        /// Stores the four arguments in the matching fields in order. With the empty constructor
        /// the strings stay null and Ischangeable stays false until they are assigned.
        /// </summary>
        public Dm_Nangkhieu(string _Nangkhieuid , string _Tennangkhieu , string _Ghichu , bool _Ischangeable)
        {
            this._Nangkhieuid = _Nangkhieuid;
            this._Tennangkhieu = _Tennangkhieu;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Nangkhieuid
        {
            set

            { _Nangkhieuid = value; }
            get
            { return _Nangkhieuid; }
        }
        public string Tennangkhieu
        {
            set

            { _Tennangkhieu = value; }
            get
            { return _Tennangkhieu; }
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
