/*
 * Data holder for one record with an id, a name, a note and a bool flag; every property only reads
 * or writes its protected field.
 */
namespace GalnoTix.Entity
{
    /// <summary>Describe fields of Dm_Nghenghiep 
    /// </summary>
    public class Dm_Nghenghiep
    {
        #region  Fields
        /// <summary>
        /// Protected backing fields, which subclasses can reach directly, bypassing the properties.
        /// </summary>
        protected string _Nghenghiepid;
        protected string _Tennghenghiep;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion

        #region  Constructors
        /// <summary>
        /// Leaves all three strings null and Ischangeable false until they are set.
        /// </summary>
        public Dm_Nghenghiep()
        {
        }

        /// <summary>
        /// Each parameter hides the field of the same name, so the body reads the argument and
        /// stores it through the property.
        /// </summary>
        public Dm_Nghenghiep(string _Nghenghiepid, string _Tennghenghiep
            , string _Ghichu, bool _Ischangeable
            )
        {
            this.Nghenghiepid = _Nghenghiepid;
            this.Tennghenghiep = _Tennghenghiep;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }
        #endregion

        #region  Properties
        public string Nghenghiepid
        {
            get { return _Nghenghiepid; }
            set { _Nghenghiepid = value; }
        }
        public string Tennghenghiep
        {
            get { return _Tennghenghiep; }
            set { _Tennghenghiep = value; }
        }
        public string Ghichu
        {
            get { return _Ghichu; }
            set { _Ghichu = value; }
        }
        public bool Ischangeable
        {
            get { return _Ischangeable; }
            set { _Ischangeable = value; }
        }
        #endregion
    }
}
