/*
 * Holds one row of the Dm_Chucvudoanthe table as four plain properties, each a get/set over a
 * protected backing field with no validation or conversion. An object is either filled by the
 * four-argument constructor or created empty and set property by property; nothing here touches
 * the database.
 */
namespace GalnoTix.Entity
{
    #region Using

    using System.Data.SqlClient;

    #endregion

    /// <summary>
    /// Lớp mô tả các thuộc tính của bảng 'Dm_Chucvudoanthe' trong cơ sở dữ liệu
    /// </summary>
    public class Dm_Chucvudoanthe
    {
        #region Constructors

        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public Dm_Chucvudoanthe() { }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Dm_Chucvudoanthe(string _Chucvudoantheid, string _Tenchucvudoanthe, string _Ghichu, bool _Ischangeable)
        {
            // Values are stored exactly as passed, null and empty strings included.
            Chucvudoantheid = _Chucvudoantheid;
            Tenchucvudoanthe = _Tenchucvudoanthe;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;
        }

        #endregion

        #region Các thuộc tính

        /// <summary>
        /// Protected so derived classes can reach the values directly; after the default
        /// constructor the strings stay null and Ischangeable stays false.
        /// </summary>
        protected string _Chucvudoantheid;
        protected string _Tenchucvudoanthe;
        protected string _Ghichu;
        protected bool _Ischangeable;

        public string Chucvudoantheid
        {
            get { return _Chucvudoantheid; }
            set { _Chucvudoantheid = value; }
        }
        public string Tenchucvudoanthe
        {
            get { return _Tenchucvudoanthe; }
            set { _Tenchucvudoanthe = value; }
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
