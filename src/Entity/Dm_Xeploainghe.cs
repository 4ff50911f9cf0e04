/*
 * Carries one Dm_Xeploainghe record as four mutable values. It stores and returns exactly what it
 * is given, null strings included.
 */
namespace GalnoTix.Entity
{
	public class Dm_Xeploainghe
	{
	     protected string _Xeploaingheid;
	     protected string _Tenxeploainghe;
	     protected string _Ghichu;
	     protected bool _Ischangeable;
		public Dm_Xeploainghe()
		{
		}
		/// <summary>
		/// The underscore names in this body are the parameters, which hide the protected fields,
		/// so each value is stored through its property setter.
		/// </summary>
		public Dm_Xeploainghe(string _Xeploaingheid,string _Tenxeploainghe,string _Ghichu,bool _Ischangeable)
		{
			 this.Xeploaingheid = _Xeploaingheid;
			 this.Tenxeploainghe = _Tenxeploainghe;
			 this.Ghichu = _Ghichu;
			 this.Ischangeable = _Ischangeable;
		}
		public string Xeploaingheid
		{
			get{ return _Xeploaingheid;}
			set{ _Xeploaingheid = value;}
		}
		public string Tenxeploainghe
		{
			get{ return _Tenxeploainghe;}
			set{ _Tenxeploainghe = value;}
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
