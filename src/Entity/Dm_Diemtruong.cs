/*
 * Holds one Dm_Diemtruong record as plain data: seven protected fields, five strings and two
 * floats, each behind a public property whose setter and getter only store and return the value.
 * No range or null check is made anywhere, so negative or zero Dientich and Khoangcach values and
 * null keys are kept as given. Fk_Truongid is an ordinary string like the others, and subclasses
 * can write every field directly.
 */
namespace GalnoTix.Entity
{
    /// Describe of class or the name of tables in database: Dm_Diemtruong
    ///-----------------------------------------------
    public class Dm_Diemtruong
    {
        #region attribute members
        protected string _Diemtruongid;
        protected string _Fk_Truongid;
        protected string _Tendiemtruong;
        protected float _Dientich;
        protected float _Khoangcach;
        protected string _Diachi;
        protected string _Ghichu;
        #endregion 
        #region constructers
        public Dm_Diemtruong()
        {
        }
        /// <summary>
        /// Copies all seven arguments into the fields in order. An instance built with the empty
        /// constructor instead keeps null strings and 0 for both float fields until its properties
        /// are set.
        /// </summary>
        public Dm_Diemtruong(string _Diemtruongid , string _Fk_Truongid , string _Tendiemtruong , float _Dientich , float _Khoangcach , string _Diachi , string _Ghichu)
        {
            this._Diemtruongid = _Diemtruongid;
            this._Fk_Truongid = _Fk_Truongid;
            this._Tendiemtruong = _Tendiemtruong;
            this._Dientich = _Dientich;
            this._Khoangcach = _Khoangcach;
            this._Diachi = _Diachi;
            this._Ghichu = _Ghichu;
        }
        #endregion 
        #region public properties
        public string Diemtruongid
        {
            set

            { _Diemtruongid = value; }
            get
            { return _Diemtruongid; }
        }
        public string Fk_Truongid
        {
            set

            { _Fk_Truongid = value; }
            get
            { return _Fk_Truongid; }
        }
        public string Tendiemtruong
        {
            set

            { _Tendiemtruong = value; }
            get
            { return _Tendiemtruong; }
        }
        public float Dientich
        {
            set

            { _Dientich = value; }
            get
            { return _Dientich; }
        }
        public float Khoangcach
        {
            set

            { _Khoangcach = value; }
            get
            { return _Khoangcach; }
        }
        public string Diachi
        {
            set

            { _Diachi = value; }
            get
            { return _Diachi; }
        }
        public string Ghichu
        {
            set

            { _Ghichu = value; }
            get
            { return _Ghichu; }
        }
        #endregion 
    }
}
