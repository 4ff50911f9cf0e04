/*
 * Holds one row of the Dm_Loaihinhtruong table as four plain properties, each a get/set over a
 * protected backing field with no checks. The four-argument constructor fills them all at once;
 * the default constructor leaves the strings null and Ischangeable false until they are set one by
 * one.
 */
namespace GalnoTix.Entity
{
    #region Using

    using System.Data.SqlClient;

    #endregion

    /// <summary>
    /// Lớp mô tả các thuộc tính của bảng 'Dm_Loaihinhtruong' trong cơ sở dữ liệu
    /// </summary>
    public class Dm_Loaihinhtruong
    {
        #region Constructors

        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public Dm_Loaihinhtruong() { }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Dm_Loaihinhtruong(string _Loaihinhtruongid, string _Tenloaihinhtruong, string _Ghichu, bool _Ischangeable)
        {
            // Assigns through the properties, so any value, null included, is stored unchanged.
            Loaihinhtruongid = _Loaihinhtruongid;
            Tenloaihinhtruong = _Tenloaihinhtruong;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;
        }

        #endregion

        #region Các thuộc tính

        /// <summary>
        /// Protected so derived classes can use the values directly without the properties.
        /// </summary>
        protected string _Loaihinhtruongid;
        protected string _Tenloaihinhtruong;
        protected string _Ghichu;
        protected bool _Ischangeable;

        public string Loaihinhtruongid
        {
            get { return _Loaihinhtruongid; }
            set { _Loaihinhtruongid = value; }
        }
        public string Tenloaihinhtruong
        {
            get { return _Tenloaihinhtruong; }
            set { _Tenloaihinhtruong = value; }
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
