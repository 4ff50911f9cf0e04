/*
 * Holds two string ids, Fk_Monhocid and Fk_Banhocid, plus an Ischangeable flag, with no id field
 * of its own. Each property reads and writes its protected backing field directly, with no checks.
 */
namespace GalnoTix.Entity
{
    public class Dm_Chitietbanhoc
    {
        protected string _Fk_Monhocid;
        protected string _Fk_Banhocid;
        protected bool _Ischangeable;

        public Dm_Chitietbanhoc()
        { }

        /// <summary>
        /// Assigns through the properties, which only store the value, so null strings are kept as
        /// given.
        /// </summary>
        public Dm_Chitietbanhoc(string _Fk_Monhocid, string _Fk_Banhocid, bool _Ischangeable)
        {
            this.Fk_Monhocid = _Fk_Monhocid;
            this.Fk_Banhocid = _Fk_Banhocid;
            this.Ischangeable = _Ischangeable;
        }

        #region "Properties"

        public string Fk_Monhocid
        {
            get { return _Fk_Monhocid; }
            set { _Fk_Monhocid = value; }
        }

        public string Fk_Banhocid
        {
            get { return _Fk_Banhocid; }
            set { _Fk_Banhocid = value; }
        }

        public bool Ischangeable
        {
            get { return _Ischangeable; }
            set { _Ischangeable = value; }
        }

        #endregion
    }
}
