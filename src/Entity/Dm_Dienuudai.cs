/*
 * Plain data holder for one record: an id, a name, a note and a changeable flag, each a get/set
 * property over a protected field with no checks.
 */
namespace GalnoTix.Entity
{
    /// <summary>Describe fields of Dm_Dienuudai 
    /// </summary>
    public class Dm_Dienuudai
    {
        #region  Fields
        /// <summary>
        /// Protected, so a derived class can read or set these without going through the
        /// properties.
        /// </summary>
        protected string _Dienuudaiid;
        protected string _Tendienuudai;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion

        #region  Constructors
        public Dm_Dienuudai()
        {
        }

        /// <summary>
        /// The parameters share the fields' names and hide them in this body, so each line copies
        /// an argument in through the matching property.
        /// </summary>
        public Dm_Dienuudai(string _Dienuudaiid, string _Tendienuudai
            , string _Ghichu, bool _Ischangeable
            )
        {
            this.Dienuudaiid = _Dienuudaiid;
            this.Tendienuudai = _Tendienuudai;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }
        #endregion

        #region  Properties
        public string Dienuudaiid
        {
            get { return _Dienuudaiid; }
            set { _Dienuudaiid = value; }
        }
        public string Tendienuudai
        {
            get { return _Tendienuudai; }
            set { _Tendienuudai = value; }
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
