/*
 * Holds Nguongochocsinhid, Tennguongochocsinh and Ghichu as strings plus an Ischangeable bool.
 * Each property stores and returns its protected field without checks, and subclasses can reach
 * the fields directly.
 */
namespace GalnoTix.Entity
{
    public class Dm_Nguongochocsinh
    {
        protected string _Nguongochocsinhid;
        protected string _Tennguongochocsinh;
        protected string _Ghichu;
        protected bool _Ischangeable;

        /// <summary>
        /// Leaves every string null and Ischangeable false until the properties are set.
        /// </summary>
        public Dm_Nguongochocsinh()
        { }

        /// <summary>
        /// Parameters follow field order, and each value is stored unchanged through its property.
        /// </summary>
        public Dm_Nguongochocsinh(string _Nguongochocsinhid, string _Tennguongochocsinh, string _Ghichu, bool _Ischangeable)
        {
            this.Nguongochocsinhid = _Nguongochocsinhid;
            this.Tennguongochocsinh = _Tennguongochocsinh;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }

        #region "Properties"

        public string Nguongochocsinhid
        {
            get { return _Nguongochocsinhid; }
            set { _Nguongochocsinhid = value; }
        }

        public string Tennguongochocsinh
        {
            get { return _Tennguongochocsinh; }
            set { _Tennguongochocsinh = value; }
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
