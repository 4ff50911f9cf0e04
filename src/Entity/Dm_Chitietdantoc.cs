/*
 * Carries one Dm_Chitietdantoc row as five settable properties over protected fields, with no
 * validation anywhere. Fk_Dantocid is a plain string like the others and is not checked here. A
 * new instance starts with null strings and Ischangeable false.
 */
namespace GalnoTix.Entity
{
    /// <summary>
    /// This class handles the Entity table: Dm_Chitietdantoc
    /// </summary>
    public class Dm_Chitietdantoc
    {
        #region Private attributes

        /// <summary>
        /// The fields are protected, so a derived class can change them directly without going
        /// through the setters.
        /// </summary>
        protected string _Chitietdantocid;
        protected string _Tenchitietdantoc;
        protected string _Fk_Dantocid;
        protected string _Ghichu;
        protected bool _Ischangeable;

        #endregion

        #region Constructors

        public Dm_Chitietdantoc()
        {
        }

        /// <summary>
        /// Four of the five arguments are strings, so swapping two of them still compiles and
        /// stores each value in the wrong property.
        /// </summary>
        public Dm_Chitietdantoc(string _Chitietdantocid, string _Tenchitietdantoc, string _Fk_Dantocid, string _Ghichu, bool _Ischangeable)
        {
            this.Chitietdantocid = _Chitietdantocid;
            this.Tenchitietdantoc = _Tenchitietdantoc;
            this.Fk_Dantocid = _Fk_Dantocid;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }

        #endregion

        #region Defind Property

        public string Chitietdantocid
        {
            get { return _Chitietdantocid; }
            set { _Chitietdantocid = value; }
        }

        public string Tenchitietdantoc
        {
            get { return _Tenchitietdantoc; }
            set { _Tenchitietdantoc = value; }
        }

        public string Fk_Dantocid
        {
            get { return _Fk_Dantocid; }
            set { _Fk_Dantocid = value; }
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

    } // End class Dm_Chitietdantoc
} // End namespace
