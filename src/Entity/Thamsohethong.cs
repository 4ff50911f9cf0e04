/*
 * Holds a Thamsohethong record made of five strings: Donvisudungid, Tendonvisudung, Hockyid,
 * Namhocid and Maychu. Each is kept in a protected field behind a property that neither checks nor
 * changes the value, and the parameterless constructor leaves all five null.
 */
namespace GalnoTix.Entity
{
    public class Thamsohethong
    {
        protected string _Donvisudungid; 
		protected string _Tendonvisudung; 
		protected string _Hockyid; 
		protected string _Namhocid;
        protected string _Maychu;

        public Thamsohethong()
		{
		}

        /// <summary>
        /// Each parameter hides the field of the same name, so all five values go in through the
        /// properties; assigning to the underscored names here would only change the parameters.
        /// </summary>
        public Thamsohethong(string _Donvisudungid, string _Tendonvisudung, string _Hockyid, string _Namhocid, string _Maychu)
		{
			Donvisudungid = _Donvisudungid;
			Tendonvisudung = _Tendonvisudung;
			Hockyid = _Hockyid;
			Namhocid = _Namhocid;
            Maychu = _Maychu;
		}
		
		public string Donvisudungid
        {
            set { _Donvisudungid = value; }
            get { return _Donvisudungid; }
        }
		
		public string Tendonvisudung
        {
            set { _Tendonvisudung = value; }
            get { return _Tendonvisudung; }
        }
		
		public string Hockyid
        {
            set { _Hockyid = value; }
            get { return _Hockyid; }
        }
		
		public string Namhocid
        {
            set { _Namhocid = value; }
            get { return _Namhocid; }
        }

        public string Maychu
        {
            set { _Maychu = value; }
            get { return _Maychu; }
        }
    }
}
