/*
 * Holds one Dm_Hocky record as seven strings and one bool: Hockyid, two ids with an Fk_ prefix,
 * Tenhocky, Ngaybatdau, Ngayketthuc and Ghichu, plus Ischangeable. Properties store and return
 * values with no validation. The fields are protected, so subclasses can set them without going
 * through the properties.
 */
namespace GalnoTix.Entity
{
    public class Dm_Hocky
    {
        protected string _Hockyid;
        protected string _Fk_Hockyid;
        protected string _Fk_Namhocid;
        protected string _Tenhocky;
        /// <summary>
        /// Ngaybatdau and Ngayketthuc are plain strings, so no parsing or ordering check happens
        /// here.
        /// </summary>
        protected string _Ngaybatdau;
        protected string _Ngayketthuc;
        protected string _Ghichu;
        protected bool _Ischangeable;

        public Dm_Hocky()
        { }

        /// <summary>
        /// Parameter order differs from field order: the two Fk_ ids come first, then Hockyid. All
        /// three are strings, so swapping them by mistake still compiles.
        /// </summary>
        public Dm_Hocky(string _FK_Hockyid, string _FK_Namhocid, string _Hockyid, string _Tenhocky, string _Ngaybatdau, string _Ngayketthuc, string _Ghichu, bool _Ischangeable)
        {
            this.Fk_Hockyid = _FK_Hockyid;
            this.Fk_Namhocid = _FK_Namhocid;
            this.Hockyid = _Hockyid;
            this.Tenhocky = _Tenhocky;
            this.Ngaybatdau = _Ngaybatdau;
            this.Ngayketthuc = _Ngayketthuc;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }

        #region "Properties"

        public string Fk_Hockyid
        {
            get { return _Fk_Hockyid; }
            set { _Fk_Hockyid = value; }
        }

        public string Fk_Namhocid
        {
            get { return _Fk_Namhocid; }
            set { _Fk_Namhocid = value; }
        }

        public string Hockyid
        {
            get { return _Hockyid; }
            set { _Hockyid = value; }
        }

        public string Tenhocky
        {
            get { return _Tenhocky; }
            set { _Tenhocky = value; }
        }

        public string Ngaybatdau
        {
            get { return _Ngaybatdau; }
            set { _Ngaybatdau = value; }
        }

        public string Ngayketthuc
        {
            get { return _Ngayketthuc; }
            set { _Ngayketthuc = value; }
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
