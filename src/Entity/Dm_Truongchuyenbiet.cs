/*
 * Data holder for one record: an id, a name, a note and a changeable flag, exposed through
 * unchecked get/set properties over protected fields.
 */
namespace GalnoTix.Entity
{
    /// <summary>Describe fields of Dm_Truongchuyenbiet 
    /// </summary>
    public class Dm_Truongchuyenbiet
    {
        #region  Fields
        /// <summary>
        /// Protected, so subclasses can bypass the properties and use these fields directly.
        /// </summary>
        protected string _Truongchuyenbietid;
        protected string _Tentruongchuyenbiet;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion

        #region  Constructors
        /// <summary>
        /// Leaves the three strings null and the flag false.
        /// </summary>
        public Dm_Truongchuyenbiet()
        {
        }

        /// <summary>
        /// Each parameter shares and hides a field's name, so every line reads the argument and
        /// saves it through the matching property.
        /// </summary>
        public Dm_Truongchuyenbiet(string _Truongchuyenbietid, string _Tentruongchuyenbiet
            , string _Ghichu, bool _Ischangeable
            )
        {
            this.Truongchuyenbietid = _Truongchuyenbietid;
            this.Tentruongchuyenbiet = _Tentruongchuyenbiet;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }
        #endregion

        #region  Properties
        public string Truongchuyenbietid
        {
            get { return _Truongchuyenbietid; }
            set { _Truongchuyenbietid = value; }
        }
        public string Tentruongchuyenbiet
        {
            get { return _Tentruongchuyenbiet; }
            set { _Tentruongchuyenbiet = value; }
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
