/*
 * Holds Namhocid, Tennamhoc and Ghichu as strings plus an Ischangeable bool. The properties pass
 * values straight to protected fields, so nulls and empty strings are accepted.
 */
namespace GalnoTix.Entity
{
    public class Dm_Namhoc
    {
        protected string _Namhocid;
        protected string _Tennamhoc;
        protected string _Ghichu;
        protected bool _Ischangeable;

        public Dm_Namhoc()
        { }

        /// <summary>
        /// Parameters follow field order and are assigned through the properties.
        /// </summary>
        public Dm_Namhoc(string _Namhocid, string _Tennamhoc, string _Ghichu, bool _Ischangeable)
        {
            this.Namhocid = _Namhocid;
            this.Tennamhoc = _Tennamhoc;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }

        #region "Properties"

        public string Namhocid
        {
            get { return _Namhocid; }
            set { _Namhocid = value; }
        }

        public string Tennamhoc
        {
            get { return _Tennamhoc; }
            set { _Tennamhoc = value; }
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
