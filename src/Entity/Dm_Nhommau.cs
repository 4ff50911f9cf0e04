/*
 * Carries one Dm_Nhommau record as four plain values with no checks. The parameterless constructor
 * leaves the three strings null and Ischangeable false.
 */
namespace GalnoTix.Entity
{
	public class Dm_Nhommau
	{
	     protected string _Nhommauid;
	     protected string _Tennhommau;
	     protected string _Ghichu;
	     protected bool _Ischangeable;
		public Dm_Nhommau()
		{
		}
		/// <summary>
		/// Each underscore name here is the parameter, not the protected field it hides. The
		/// protected fields themselves stay reachable from subclasses.
		/// </summary>
		public Dm_Nhommau(string _Nhommauid,string _Tennhommau,string _Ghichu,bool _Ischangeable)
		{
			 this.Nhommauid = _Nhommauid;
			 this.Tennhommau = _Tennhommau;
			 this.Ghichu = _Ghichu;
			 this.Ischangeable = _Ischangeable;
		}
		public string Nhommauid
		{
			get{ return _Nhommauid;}
			set{ _Nhommauid = value;}
		}
		public string Tennhommau
		{
			get{ return _Tennhommau;}
			set{ _Tennhommau = value;}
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
