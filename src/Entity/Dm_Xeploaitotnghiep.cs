/*
 * Carries one Dm_Xeploaitotnghiep record as four mutable values with no checks. The parameterless
 * constructor leaves the three strings null and Ischangeable false.
 */
namespace GalnoTix.Entity
{
	public class Dm_Xeploaitotnghiep
	{
	     protected string _Xeploaitotnghiepid;
	     protected string _Tenxeploaitotnghiep;
	     protected string _Ghichu;
	     protected bool _Ischangeable;
		public Dm_Xeploaitotnghiep()
		{
		}
		/// <summary>
		/// Each underscore name is the parameter shadowing the field of the same name, so the
		/// assignments run through the setters, and passing null keeps null.
		/// </summary>
		public Dm_Xeploaitotnghiep(string _Xeploaitotnghiepid,string _Tenxeploaitotnghiep,string _Ghichu,bool _Ischangeable)
		{
			 this.Xeploaitotnghiepid = _Xeploaitotnghiepid;
			 this.Tenxeploaitotnghiep = _Tenxeploaitotnghiep;
			 this.Ghichu = _Ghichu;
			 this.Ischangeable = _Ischangeable;
		}
		public string Xeploaitotnghiepid
		{
			get{ return _Xeploaitotnghiepid;}
			set{ _Xeploaitotnghiepid = value;}
		}
		public string Tenxeploaitotnghiep
		{
			get{ return _Tenxeploaitotnghiep;}
			set{ _Tenxeploaitotnghiep = value;}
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
