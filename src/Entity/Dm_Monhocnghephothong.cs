/*
 * Holds one row of the Dm_Monhocnghephothong table as four plain get/set properties over protected
 * backing fields, with no validation or conversion. The four-argument constructor fills every
 * property; the default constructor leaves the three strings null and Ischangeable false, so an
 * empty object must be filled property by property.
 */
namespace GalnoTix.Entity
{
    #region Using

    using System.Data.SqlClient;

    #endregion

    /// <summary>
    /// Lớp mô tả các thuộc tính của bảng 'Dm_Monhocnghephothong' trong cơ sở dữ liệu
    /// </summary>
    public class Dm_Monhocnghephothong
    {
        #region Constructors

        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public Dm_Monhocnghephothong() { }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Dm_Monhocnghephothong(string _Monhocnghephothongid, string _Tenmonhocnghephothong, string _Ghichu, bool _Ischangeable)
        {
            // Each argument is stored as given; a null name or note stays null.
            Monhocnghephothongid = _Monhocnghephothongid;
            Tenmonhocnghephothong = _Tenmonhocnghephothong;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;
        }

        #endregion

        #region Các thuộc tính

        /// <summary>
        /// Protected so derived classes can reach the stored values directly.
        /// </summary>
        protected string _Monhocnghephothongid;
        protected string _Tenmonhocnghephothong;
        protected string _Ghichu;
        protected bool _Ischangeable;

        public string Monhocnghephothongid
        {
            get { return _Monhocnghephothongid; }
            set { _Monhocnghephothongid = value; }
        }
        public string Tenmonhocnghephothong
        {
            get { return _Tenmonhocnghephothong; }
            set { _Tenmonhocnghephothong = value; }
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
