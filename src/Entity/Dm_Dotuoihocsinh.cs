/*
 * Holds one record of ID, name, note and changeable flag. Dm_DotuoihocsinhDAO fills it from each
 * reader row and sends these same four properties as procedure parameters.
 */
namespace GalnoTix.Entity
{
    public class Dm_Dotuoihocsinh
    {
        #region Private Members

        protected string _Dotuoihocsinhid;
        protected string _Tendotuoihocsinh;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion
        #region Constructors

        public Dm_Dotuoihocsinh() { }

        /// <summary>
        /// The parameters hide the same-named protected fields, so assignment goes through the
        /// properties. Writing to the bare name would change only the parameter. The parameterless
        /// constructor leaves the strings null and Ischangeable false.
        /// </summary>
        public Dm_Dotuoihocsinh(string _Dotuoihocsinhid, string _Tendotuoihocsinh, string _Ghichu, bool _Ischangeable)
        {
            this.Dotuoihocsinhid = _Dotuoihocsinhid;
            this.Tendotuoihocsinh = _Tendotuoihocsinh;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
         }

        #endregion
        #region Public Properties

       
        public string Dotuoihocsinhid
        {
            get { return _Dotuoihocsinhid; }
            set { _Dotuoihocsinhid = value; }
        }
       
        public string Tendotuoihocsinh
        {
            get { return _Tendotuoihocsinh; }
            set { _Tendotuoihocsinh = value; }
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
