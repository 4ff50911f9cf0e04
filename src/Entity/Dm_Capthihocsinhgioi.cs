/*
 * Holds one record of four values, an ID, a name, a note and a changeable flag, as plain
 * properties over protected backing fields. Subclasses can reach those fields directly.
 */
namespace GalnoTix.Entity
{
    public class Dm_Capthihocsinhgioi
    {
        #region Private Members

        protected string _Capthihocsinhgioiid;
        protected string _Tencapthihocsinhgioi;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion
        #region Constructors

        public Dm_Capthihocsinhgioi() { }

        /// <summary>
        /// The parameters have the same names as the protected fields and hide them here, so each
        /// value is stored through its property. Assigning to the bare name would change only the
        /// parameter. The parameterless constructor leaves the strings null and Ischangeable false.
        /// </summary>
        public Dm_Capthihocsinhgioi(string _Capthihocsinhgioiid, string _Tencapthihocsinhgioi, string _Ghichu, bool _Ischangeable)
        {
            this.Capthihocsinhgioiid = _Capthihocsinhgioiid;
            this.Tencapthihocsinhgioi = _Tencapthihocsinhgioi;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
         }

        #endregion
        #region Public Properties

       
        public string Capthihocsinhgioiid
        {
            get { return _Capthihocsinhgioiid; }
            set { _Capthihocsinhgioiid = value; }
        }
       
        public string Tencapthihocsinhgioi
        {
            get { return _Tencapthihocsinhgioi; }
            set { _Tencapthihocsinhgioi = value; }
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
