/*
 * Carries one Dm_Khuyettat record: three string properties and the bool Ischangeable. Each wraps a
 * protected field with no validation, so any value, null included, is accepted.
 */
namespace GalnoTix.Entity
{
    public class Dm_Khuyettat
    {
        protected string _Khuyettatid;
        protected string _Tenkhuyettat;
        protected string _Ghichu;
        protected bool _Ischangeable;

        public Dm_Khuyettat()
        {
        }

        /// <summary>
        /// Each parameter hides the field of the same name inside this constructor, which is why
        /// the assignments go through the properties rather than the fields.
        /// </summary>
        public Dm_Khuyettat(string _Khuyettatid, string _Tenkhuyettat, string _Ghichu, bool _Ischangeable)
        {
            Khuyettatid = _Khuyettatid;
            Tenkhuyettat = _Tenkhuyettat;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;

        }

        public string Khuyettatid
        {
            set { _Khuyettatid = value; }
            get { return _Khuyettatid; }
        }

        public string Tenkhuyettat
        {
            set { _Tenkhuyettat = value; }
            get { return _Tenkhuyettat; }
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
