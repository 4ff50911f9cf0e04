/*
 * Holds a Dm_Tongiao record in four protected fields, three strings and one bool, each exposed
 * through a property with no checks.
 */
namespace GalnoTix.Entity
{
    public class Dm_Tongiao
    {
        protected string _Tongiaoid;
        protected string _Tentongiao;
        protected string _Ghichu;
        protected bool _Ischangeable;

        public Dm_Tongiao()
        {
        }

        /// <summary>
        /// Because the parameters shadow the fields of the same names, values are assigned through
        /// the properties so that they reach the fields.
        /// </summary>
        public Dm_Tongiao(string _Tongiaoid, string _Tentongiao, string _Ghichu, bool _Ischangeable)
        {
            Tongiaoid = _Tongiaoid;
            Tentongiao = _Tentongiao;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;

        }

        public string Tongiaoid
        {
            set { _Tongiaoid = value; }
            get { return _Tongiaoid; }
        }

        public string Tentongiao
        {
            set { _Tentongiao = value; }
            get { return _Tentongiao; }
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
