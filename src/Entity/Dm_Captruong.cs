/*
 * Holds one record made of an id, a name, a note and an Ischangeable flag. Each value sits behind
 * a property that reads and writes a protected backing field with no checks, so null, empty or
 * duplicate values are stored exactly as given.
 */
namespace GalnoTix.Entity
{
    public class Dm_Captruong
    {
        protected string _Captruongid;
        protected string _Tencaptruong;
        protected string _Ghichu;
        protected bool _Ischangeable;
        public Dm_Captruong() { }
        /// <summary>
        /// The parameters share the field names and hide them inside this body, so the
        /// this.-prefixed properties are what store each value.
        /// </summary>
        public Dm_Captruong(string _Captruongid, string _Tencaptruong, string _Ghichu, bool _Ischangeable)
        {
            this.Captruongid = _Captruongid;
            this.Tencaptruong = _Tencaptruong;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }
        public string Captruongid
        {
            get
            {
                return _Captruongid;
            }
            set
            {
                _Captruongid = value;
            }
        }
		public string Tencaptruong
        {
            get
            {
                return _Tencaptruong;
            }
            set
            {
                _Tencaptruong = value;
            }
        }
		public string Ghichu
        {
            get
            {
                return _Ghichu;
            }
            set
            {
                _Ghichu = value;
            }
        }
		public bool Ischangeable
        {
            get
            {
                return _Ischangeable;
            }
            set
            {
                _Ischangeable = value;
            }
        }
    }
}
