/*
 * Keeps a Dm_Tinhtranghonnhan record as three strings and one bool. Each value is in a protected
 * field behind a plain property, and nothing checks or converts values on the way in or out.
 */
namespace GalnoTix.Entity
{
    public class Dm_Tinhtranghonnhan
    {
        protected string _Tinhtranghonnhanid;
        protected string _Tentinhtranghonnhan;
        protected string _Ghichu;
        protected bool _Ischangeable;

        /// <summary>
        /// Leaves every string null and Ischangeable false until the properties are set.
        /// </summary>
        public Dm_Tinhtranghonnhan()
        {
        }

        /// <summary>
        /// The parameters hide the like-named fields, so the body writes through the properties; a
        /// direct field assignment would only copy each parameter onto itself.
        /// </summary>
        public Dm_Tinhtranghonnhan(string _Tinhtranghonnhanid, string _Tentinhtranghonnhan, string _Ghichu, bool _Ischangeable)
        {
            Tinhtranghonnhanid = _Tinhtranghonnhanid;
            Tentinhtranghonnhan = _Tentinhtranghonnhan;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;

        }

        public string Tinhtranghonnhanid
        {
            set { _Tinhtranghonnhanid = value; }
            get { return _Tinhtranghonnhanid; }
        }

        public string Tentinhtranghonnhan
        {
            set { _Tentinhtranghonnhan = value; }
            get { return _Tentinhtranghonnhan; }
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
