/*
 * Holds one Dm_Hangtruong record as plain data: four protected fields, each exposed by a public
 * property that only stores and returns the value. Null, empty or repeated keys are accepted
 * without any check, and derived classes can assign the fields directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Hangtruong
    ///-----------------------------------------------
    public class Dm_Hangtruong
    {
        #region attribute members
        protected string _Hangtruongid;
        protected string _Tenhangtruong;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Hangtruong()
        {
        }
        /// <summary>
        /// Assigns the four arguments to the fields in order. The empty constructor leaves the
        /// strings null and Ischangeable false until the properties are set.
        /// </summary>
        public Dm_Hangtruong(string _Hangtruongid , string _Tenhangtruong , string _Ghichu , bool _Ischangeable)
        {
            this._Hangtruongid = _Hangtruongid;
            this._Tenhangtruong = _Tenhangtruong;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Hangtruongid
        {
            set

            { _Hangtruongid = value; }
            get
            { return _Hangtruongid; }
        }
        public string Tenhangtruong
        {
            set

            { _Tenhangtruong = value; }
            get
            { return _Tenhangtruong; }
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
