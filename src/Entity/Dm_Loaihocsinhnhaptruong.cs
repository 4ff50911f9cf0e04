/*
 * Holds one Dm_Loaihocsinhnhaptruong record as plain data: four protected fields, each behind a
 * public property whose setter and getter only store and return the value. Nothing validates the
 * id, the name or the note, so null and empty strings are kept as given, and subclasses can assign
 * the fields directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Loaihocsinhnhaptruong
    ///-----------------------------------------------
    public class Dm_Loaihocsinhnhaptruong
    {
        #region attribute members
        protected string _Loaihocsinhnhaptruongid;
        protected string _Tenloaihocsinhnhaptruong;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion 
        #region constructers
        public Dm_Loaihocsinhnhaptruong()
        {
        }
        /// <summary>
        /// Copies the four arguments into the fields in order. The parameterless constructor leaves
        /// every string null and Ischangeable false until the properties are set.
        /// </summary>
        public Dm_Loaihocsinhnhaptruong(string _Loaihocsinhnhaptruongid , string _Tenloaihocsinhnhaptruong , string _Ghichu , bool _Ischangeable)
        {
            this._Loaihocsinhnhaptruongid = _Loaihocsinhnhaptruongid;
            this._Tenloaihocsinhnhaptruong = _Tenloaihocsinhnhaptruong;
            this._Ghichu = _Ghichu;
            this._Ischangeable = _Ischangeable;
        }
        #endregion 
        #region public properties
        public string Loaihocsinhnhaptruongid
        {
            set

            { _Loaihocsinhnhaptruongid = value; }
            get
            { return _Loaihocsinhnhaptruongid; }
        }
        public string Tenloaihocsinhnhaptruong
        {
            set

            { _Tenloaihocsinhnhaptruong = value; }
            get
            { return _Tenloaihocsinhnhaptruong; }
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
