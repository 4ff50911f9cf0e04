/*
 * Carries one Dm_Buoihoc record as four plain values. Nothing is validated, so null or empty
 * strings pass through unchanged.
 */
namespace GalnoTix.Entity
{
	public class Dm_Buoihoc
	{
	     protected string _Buoihocid;
	     protected string _Tenbuoihoc;
	     protected string _Ghichu;
	     protected bool _Ischangeable;
		public Dm_Buoihoc()
		{
		}
		/// <summary>
		/// Inside this constructor each underscore name is the parameter, which hides the field, so
		/// values reach the fields through the property setters.
		/// </summary>
		public Dm_Buoihoc(string _Buoihocid,string _Tenbuoihoc,string _Ghichu,bool _Ischangeable)
		{
			 this.Buoihocid = _Buoihocid;
			 this.Tenbuoihoc = _Tenbuoihoc;
			 this.Ghichu = _Ghichu;
			 this.Ischangeable = _Ischangeable;
		}
		public string Buoihocid
		{
			get{ return _Buoihocid;}
			set{ _Buoihocid = value;}
		}
		public string Tenbuoihoc
		{
			get{ return _Tenbuoihoc;}
			set{ _Tenbuoihoc = value;}
		}
		public string Ghichu
		{
			get{ return _Ghichu;}
			set{ _Ghichu = value;}
		}
		public bool Ischangeable
		{
			get{ return _Ischangeable;}
			set{ _Ischangeable = value;}
		}
	}
}
