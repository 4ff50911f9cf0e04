/*
 * Carries one record's id, name, note and Ischangeable flag through plain get/set properties over
 * protected fields. The setters store any value without checking it. An instance made with the
 * parameterless constructor starts with null strings and Ischangeable false.
 */
namespace GalnoTix.Entity
{
    public class Dm_Hanhkiemtrentieuhoc
    {
        protected string _Hanhkiemtrentieuhocid;
        protected string _Tenhanhkiemtrentieuhoc;
        protected string _Ghichu;
        /// <summary>
        /// Protected, so a subclass can change the flag directly without going through the
        /// Ischangeable setter.
        /// </summary>
        protected bool _Ischangeable;
        public Dm_Hanhkiemtrentieuhoc() { }
        /// <summary>
        /// Each parameter hides the field of the same name here, so assignment goes through the
        /// properties prefixed with this., which write the backing fields.
        /// </summary>
        public Dm_Hanhkiemtrentieuhoc(string _Hanhkiemtrentieuhocid, string _Tenhanhkiemtrentieuhoc, string _Ghichu, bool _Ischangeable)
        {
            this.Hanhkiemtrentieuhocid = _Hanhkiemtrentieuhocid;
            this.Tenhanhkiemtrentieuhoc = _Tenhanhkiemtrentieuhoc;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }
        public string Hanhkiemtrentieuhocid
        {
            get
            {
                return _Hanhkiemtrentieuhocid;
            }
            set
            {
                _Hanhkiemtrentieuhocid = value;
            }
        }
		public string Tenhanhkiemtrentieuhoc
        {
            get
            {
                return _Tenhanhkiemtrentieuhoc;
            }
            set
            {
                _Tenhanhkiemtrentieuhoc = value;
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
