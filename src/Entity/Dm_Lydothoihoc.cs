namespace GalnoTix.Entity
{
    #region Using

    using System.Data.SqlClient;

    #endregion

    /// <summary>
    /// Lớp mô tả các thuộc tính của bảng 'Dm_Lydothoihoc' trong cơ sở dữ liệu
    /// </summary>
    public class Dm_Lydothoihoc
    {
        #region Constructors

        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public Dm_Lydothoihoc() { }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Dm_Lydothoihoc(string _Lydothoihocid, string _Tenlydothoihoc, string _Ghichu, bool _Ischangeable)
        {
            // Each value goes through its property setter; nothing is checked or trimmed.
            Lydothoihocid = _Lydothoihocid;
            Tenlydothoihoc = _Tenlydothoihoc;
            Ghichu = _Ghichu;
            // Ischangeable is stored as given; this class does not enforce what it allows.
            Ischangeable = _Ischangeable;
        }

        #endregion

        #region Các thuộc tính

        protected string _Lydothoihocid;
        protected string _Tenlydothoihoc;
        protected string _Ghichu;
        protected bool _Ischangeable;

        /// <summary>
        /// The id is a string, so any format the database accepts passes through unchanged.
        /// </summary>
        public string Lydothoihocid
        {
            get { return _Lydothoihocid; }
            set { _Lydothoihocid = value; }
        }
        public string Tenlydothoihoc
        {
            get { return _Tenlydothoihoc; }
            set { _Tenlydothoihoc = value; }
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
