/*
 * Holds one Dm_Chuyencan record as three strings and one bool. Each value sits in a protected
 * field behind a property whose getter and setter do no checking, so subclasses can also reach the
 * fields directly.
 */
namespace GalnoTix.Entity
{
    public class Dm_Chuyencan
    {
        protected string _Chuyencanid;
        protected string _Tenchuyencan;
        protected string _Ghichu;
        protected bool _Ischangeable;

        public Dm_Chuyencan()
        {
        }

        /// <summary>
        /// The parameters have the same names as the fields and hide them, so values are stored
        /// through the properties; writing _Chuyencanid = _Chuyencanid here would only reassign the
        /// parameter.
        /// </summary>
        public Dm_Chuyencan(string _Chuyencanid, string _Tenchuyencan, string _Ghichu, bool _Ischangeable)
        {
            Chuyencanid = _Chuyencanid;
            Tenchuyencan = _Tenchuyencan;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;

        }

        public string Chuyencanid
        {
            set { _Chuyencanid = value; }
            get { return _Chuyencanid; }
        }

        public string Tenchuyencan
        {
            set { _Tenchuyencan = value; }
            get { return _Tenchuyencan; }
        }

        public string Ghichu
        {
            set { _Ghichu = value; }
            get { return _Ghichu; }
        }

        public bool Ischangeable
        {
            set { _Ischangeable = value; }
            get { return _Ischangeable; }
        }
    }
}
