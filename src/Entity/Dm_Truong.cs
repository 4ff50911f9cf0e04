/*
 * Carries one Dm_Truong record as twenty-six mutable values: eighteen strings, three floats and
 * five bools. The class only stores and returns what it is given, with no validation and no
 * defaults beyond the language's own. The parameterless constructor therefore leaves every string
 * null, every float 0 and every bool false. Filling it either goes member by member through the
 * setters or all at once through the long constructor.
 */
namespace GalnoTix.Entity
{
	public class Dm_Truong
	{
	     /// <summary>
	     /// Fields are protected, so a subclass can set them directly and skip the property
	     /// setters.
	     /// </summary>
	     protected string _Truongid;
	     protected string _Fk_Nhomcaphocid;
	     protected string _Fk_Hethonggiaoducid;
	     protected string _Truongchuyenbietid;
	     protected string _Fk_Loaihinhtruongid;
	     protected string _Fk_Donviid;
	     protected string _Tentruong;
	     protected string _Diachi;
	     protected string _Dienthoai;
	     protected string _Fax;
	     protected string _Email;
	     protected string _Fk_Loailopnhoid;
	     protected string _Fk_Hangtruongid;
	     protected bool _Trangthai;
	     protected string _Website;
	     protected string _Hieutruong;
	     protected string _Fk_Tinhid;
	     protected string _Fk_Quanhuyenid;
	     protected string _Fk_Phuongxaid;
	     /// <summary>
	     /// Single-precision fields keep about seven significant digits. Whole numbers up to
	     /// 16,777,216 are exact, while a value such as 105.123456 is rounded when stored.
	     /// </summary>
	     protected float _Toadox;
	     protected float _Toadoy;
	     protected float _Namthanhlap;
	     protected bool _Thanhthi;
	     protected bool _Clcao;
	     protected bool _Dbkk;
	     protected bool _Biengioi;
		public Dm_Truong()
		{
		}
		/// <summary>
		/// Arguments are positional and eighteen of them are strings, so swapping two adjacent
		/// strings, say Fk_Tinhid and Fk_Quanhuyenid, still compiles and silently stores each in
		/// the other's member. In the body each underscore name is the parameter hiding the field,
		/// so values go through the setters.
		/// </summary>
		public Dm_Truong(string _Truongid,string _Fk_Nhomcaphocid,string _Fk_Hethonggiaoducid,string _Truongchuyenbietid,string _Fk_Loaihinhtruongid,string _Fk_Donviid,string _Tentruong,string _Diachi,string _Dienthoai,string _Fax,string _Email,string _Fk_Loailopnhoid,string _Fk_Hangtruongid,bool _Trangthai,string _Website,string _Hieutruong,string _Fk_Tinhid,string _Fk_Quanhuyenid,string _Fk_Phuongxaid,float _Toadox,float _Toadoy,float _Namthanhlap,bool _Thanhthi,bool _Clcao,bool _Dbkk,bool _Biengioi)
		{
			 this.Truongid = _Truongid;
			 this.Fk_Nhomcaphocid = _Fk_Nhomcaphocid;
			 this.Fk_Hethonggiaoducid = _Fk_Hethonggiaoducid;
			 this.Truongchuyenbietid = _Truongchuyenbietid;
			 this.Fk_Loaihinhtruongid = _Fk_Loaihinhtruongid;
			 this.Fk_Donviid = _Fk_Donviid;
			 this.Tentruong = _Tentruong;
			 this.Diachi = _Diachi;
			 this.Dienthoai = _Dienthoai;
			 this.Fax = _Fax;
			 this.Email = _Email;
			 this.Fk_Loailopnhoid = _Fk_Loailopnhoid;
			 this.Fk_Hangtruongid = _Fk_Hangtruongid;
			 this.Trangthai = _Trangthai;
			 this.Website = _Website;
			 this.Hieutruong = _Hieutruong;
			 this.Fk_Tinhid = _Fk_Tinhid;
			 this.Fk_Quanhuyenid = _Fk_Quanhuyenid;
			 this.Fk_Phuongxaid = _Fk_Phuongxaid;
			 this.Toadox = _Toadox;
			 this.Toadoy = _Toadoy;
			 this.Namthanhlap = _Namthanhlap;
			 this.Thanhthi = _Thanhthi;
			 this.Clcao = _Clcao;
			 this.Dbkk = _Dbkk;
			 this.Biengioi = _Biengioi;
		}
		public string Truongid
		{
			get{ return _Truongid;}
			set{ _Truongid = value;}
		}
		public string Fk_Nhomcaphocid
		{
			get{ return _Fk_Nhomcaphocid;}
			set{ _Fk_Nhomcaphocid = value;}
		}
		public string Fk_Hethonggiaoducid
		{
			get{ return _Fk_Hethonggiaoducid;}
			set{ _Fk_Hethonggiaoducid = value;}
		}
		/// <summary>
		/// This member is named without the Fk_ prefix that its neighbouring members carry, so any
		/// binding or lookup by name must use this exact spelling.
		/// </summary>
		public string Truongchuyenbietid
		{
			get{ return _Truongchuyenbietid;}
			set{ _Truongchuyenbietid = value;}
		}
		public string Fk_Loaihinhtruongid
		{
			get{ return _Fk_Loaihinhtruongid;}
			set{ _Fk_Loaihinhtruongid = value;}
		}
		public string Fk_Donviid
		{
			get{ return _Fk_Donviid;}
			set{ _Fk_Donviid = value;}
		}
		public string Tentruong
		{
			get{ return _Tentruong;}
			set{ _Tentruong = value;}
		}
		public string Diachi
		{
			get{ return _Diachi;}
			set{ _Diachi = value;}
		}
		public string Dienthoai
		{
			get{ return _Dienthoai;}
			set{ _Dienthoai = value;}
		}
		public string Fax
		{
			get{ return _Fax;}
			set{ _Fax = value;}
		}
		public string Email
		{
			get{ return _Email;}
			set{ _Email = value;}
		}
		public string Fk_Loailopnhoid
		{
			get{ return _Fk_Loailopnhoid;}
			set{ _Fk_Loailopnhoid = value;}
		}
		public string Fk_Hangtruongid
		{
			get{ return _Fk_Hangtruongid;}
			set{ _Fk_Hangtruongid = value;}
		}
		/// <summary>
		/// Trangthai defaults to false, so a Dm_Truong built with the parameterless constructor
		/// reads as false here until it is set.
		/// </summary>
		public bool Trangthai
		{
			get{ return _Trangthai;}
			set{ _Trangthai = value;}
		}
		public string Website
		{
			get{ return _Website;}
			set{ _Website = value;}
		}
		public string Hieutruong
		{
			get{ return _Hieutruong;}
			set{ _Hieutruong = value;}
		}
		public string Fk_Tinhid
		{
			get{ return _Fk_Tinhid;}
			set{ _Fk_Tinhid = value;}
		}
		public string Fk_Quanhuyenid
		{
			get{ return _Fk_Quanhuyenid;}
			set{ _Fk_Quanhuyenid = value;}
		}
		public string Fk_Phuongxaid
		{
			get{ return _Fk_Phuongxaid;}
			set{ _Fk_Phuongxaid = value;}
		}
		/// <summary>
		/// Toadox and Toadoy are independent values. Nothing here keeps them in step, so setting
		/// one leaves the other at its previous value or the default 0.
		/// </summary>
		public float Toadox
		{
			get{ return _Toadox;}
			set{ _Toadox = value;}
		}
		public float Toadoy
		{
			get{ return _Toadoy;}
			set{ _Toadoy = value;}
		}
		public float Namthanhlap
		{
			get{ return _Namthanhlap;}
			set{ _Namthanhlap = value;}
		}
		public bool Thanhthi
		{
			get{ return _Thanhthi;}
			set{ _Thanhthi = value;}
		}
		public bool Clcao
		{
			get{ return _Clcao;}
			set{ _Clcao = value;}
		}
		public bool Dbkk
		{
			get{ return _Dbkk;}
			set{ _Dbkk = value;}
		}
		public bool Biengioi
		{
			get{ return _Biengioi;}
			set{ _Biengioi = value;}
		}
	}
}
