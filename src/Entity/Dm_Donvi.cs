/*
 * Holds one row of the Dm_Donvi table as nine string properties, each a get/set over a protected
 * backing field with no validation, trimming or format check. The nine-argument constructor fills
 * every property in parameter order, while the default constructor leaves all of them null, so
 * callers that build an object empty must set each value they need themselves.
 */
namespace GalnoTix.Entity
{
    #region Using

    using System.Data.SqlClient;

    #endregion

    /// <summary>
    /// Lớp mô tả các thuộc tính của bảng 'Dm_Donvi' trong cơ sở dữ liệu
    /// </summary>
    public class Dm_Donvi
    {
        #region Constructors

        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public Dm_Donvi() { }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Dm_Donvi(string _Donviid, string _Fk_Matinhid, 
                        string _Fk_Capquanlyid, string _Tendonvi, string _Diachi, string _Dienthoai, 
                        string _Fax, string _Email,  string _Macha)
        {
            // All parameters are strings, so swapping two arguments, say Diachi and Dienthoai,
            // still compiles and silently stores each value in the other property.
            Donviid = _Donviid;
            Fk_Matinhid = _Fk_Matinhid;
            Fk_Capquanlyid = _Fk_Capquanlyid;
            Tendonvi = _Tendonvi;
            Diachi = _Diachi;
            Dienthoai = _Dienthoai;
            Fax = _Fax;
            Email = _Email;
            Macha = _Macha;
        }

        #endregion

        #region Các thuộc tính

        /// <summary>
        /// Protected so derived classes can read and write the values without going through the
        /// properties.
        /// </summary>
        protected string _Donviid;
        protected string _Fk_Matinhid;
        protected string _Fk_Capquanlyid;
        protected string _Tendonvi;
        protected string _Diachi;
        protected string _Dienthoai;
        protected string _Fax;
        protected string _Email;
        protected string _Macha;

        /// <summary>
        /// Like every setter here, it accepts any string, including null or an empty value.
        /// </summary>
        public string Donviid
        {
            get { return _Donviid; }
            set { _Donviid = value; }
        }

        public string Fk_Matinhid
        {
            get { return _Fk_Matinhid; }
            set { _Fk_Matinhid = value; }
        }

        public string Fk_Capquanlyid
        {
            get { return _Fk_Capquanlyid; }
            set { _Fk_Capquanlyid = value; }
        }

        public string Tendonvi
        {
            get { return _Tendonvi; }
            set { _Tendonvi = value; }
        }

        public string Diachi
        {
            get { return _Diachi; }
            set { _Diachi = value; }
        }

        public string Dienthoai
        {
            get { return _Dienthoai; }
            set { _Dienthoai = value; }
        }

        public string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        public string Macha
        {
            get { return _Macha; }
            set { _Macha = value; }
        }
        #endregion
    }
}
