/*
 * Stores one record's id, name, note and Ischangeable flag as plain properties over protected
 * fields. Nothing is validated on set, so empty or null ids are accepted here, and any check must
 * happen elsewhere.
 */
namespace GalnoTix.Entity
{
    public class Dm_Monhoc
    {
        protected string _Monhocid;
        protected string _Tenmonhoc;
        protected string _Ghichu;
        protected bool _Ischangeable;
        public Dm_Monhoc() { }
        /// <summary>
        /// The parameter names mirror the fields and hide them in this body, so writing through
        /// this.Monhocid and the other properties is what fills the fields.
        /// </summary>
        public Dm_Monhoc(string _Monhocid, string _Tenmonhoc, string _Ghichu, bool _Ischangeable)
        {
            this.Monhocid = _Monhocid;
            this.Tenmonhoc = _Tenmonhoc;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }
        public string Monhocid
        {
            get
            {
                return _Monhocid;
            }
            set
            {
                _Monhocid = value;
            }
        }
		public string Tenmonhoc
        {
            get
            {
                return _Tenmonhoc;
            }
            set
            {
                _Tenmonhoc = value;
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
