/*
 * Stores a Dm_Nganhhoc record in four protected fields, three strings and one bool, exposed as
 * get/set properties that only read or write the field.
 */
namespace GalnoTix.Entity
{
    public class Dm_Nganhhoc
    {
        protected string _Nganhhocid;
        protected string _Tennganhhoc;
        protected string _Ghichu;
        protected bool _Ischangeable;

        public Dm_Nganhhoc()
        {
        }

        /// <summary>
        /// Parameter names shadow the fields here, so assigning through the properties is what
        /// actually fills the fields; the parameterless constructor leaves the strings null and
        /// Ischangeable false.
        /// </summary>
        public Dm_Nganhhoc(string _Nganhhocid, string _Tennganhhoc, string _Ghichu, bool _Ischangeable)
        {
            Nganhhocid = _Nganhhocid;
            Tennganhhoc = _Tennganhhoc;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;

        }

        public string Nganhhocid
        {
            set { _Nganhhocid = value; }
            get { return _Nganhhocid; }
        }

        public string Tennganhhoc
        {
            set { _Tennganhhoc = value; }
            get { return _Tennganhhoc; }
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
