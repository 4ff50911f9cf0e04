namespace GalnoTix.Entity
{
    #region Using

    using System.Data.SqlClient;

    #endregion

    /// <summary>
    /// Lớp mô tả các thuộc tính của bảng 'Dm_Lopdacbiet' trong cơ sở dữ liệu
    /// </summary>
    public class Dm_Lopdacbiet
    {
        #region Constructors

        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public Dm_Lopdacbiet() { }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Dm_Lopdacbiet(string _Lopdacbietid, string _Tenlopdacbiet, string _Ghichu, bool _Ischangeable)
        {
            // Each value goes through its property setter; nothing is checked or trimmed.
            Lopdacbietid = _Lopdacbietid;
            Tenlopdacbiet = _Tenlopdacbiet;
            Ghichu = _Ghichu;
            // Ischangeable is stored as given; this class does not enforce what it allows.
            Ischangeable = _Ischangeable;
        }

        #endregion

        #region Các thuộc tính

        protected string _Lopdacbietid;
        protected string _Tenlopdacbiet;
        protected string _Ghichu;
        protected bool _Ischangeable;

        /// <summary>
        /// The id is a string, so any format the database accepts passes through unchanged.
        /// </summary>
        public string Lopdacbietid
        {
            get { return _Lopdacbietid; }
            set { _Lopdacbietid = value; }
        }
        public string Tenlopdacbiet
        {
            get { return _Tenlopdacbiet; }
            set { _Tenlopdacbiet = value; }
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
