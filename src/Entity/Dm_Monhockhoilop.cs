/*
 * Plain data holder for three strings and four boolean flags, each kept in a protected field
 * behind a get/set property with no checks, so null or empty strings are stored as given.
 */
namespace GalnoTix.Entity
{
    public class Dm_Monhockhoilop
    {
        protected string _Fk_Monhocid; protected string _Fk_Khoilopid; protected bool _Cachchodiem; protected string _Hockyhoc; protected bool _Islophochocsinh; protected bool _Ischangeable; protected bool _Istongket;
        public Dm_Monhockhoilop() { }
        /// <summary>
        /// The argument list puts _Istongket before _Ischangeable, while the fields and the body's
        /// assignments use the other order; each value is assigned by name and reaches its matching
        /// property, but callers passing positional arguments must follow the parameter order shown
        /// here.
        /// </summary>
        public Dm_Monhockhoilop(string _Fk_Monhocid, string _Fk_Khoilopid, bool _Cachchodiem, string _Hockyhoc, bool _Islophochocsinh, bool _Istongket, bool _Ischangeable)
               { Fk_Monhocid = _Fk_Monhocid; Fk_Khoilopid = _Fk_Khoilopid; Cachchodiem = _Cachchodiem; Hockyhoc = _Hockyhoc; Islophochocsinh = _Islophochocsinh; Ischangeable = _Ischangeable; Istongket = _Istongket; }
        public string Fk_Monhocid { get { return _Fk_Monhocid; } set { _Fk_Monhocid = value; } }
        public string Fk_Khoilopid { get { return _Fk_Khoilopid; } set { _Fk_Khoilopid = value; } }
        public bool Cachchodiem { get { return _Cachchodiem; } set { _Cachchodiem = value; } }
        public string Hockyhoc { get { return _Hockyhoc; } set { _Hockyhoc = value; } }
        public bool Islophochocsinh { get { return _Islophochocsinh; } set { _Islophochocsinh = value; } }
        public bool Ischangeable { get { return _Ischangeable; } set { _Ischangeable = value; } }
        public bool Istongket { get { return _Istongket; } set { _Istongket = value; } }
    }
}
