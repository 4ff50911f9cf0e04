/*
 * Holds one Dm_Phuongxa row: six strings, two flags and one single-precision number, each a
 * protected field behind a plain get/set property with no checks. Until they are set, the strings
 * are null, the flags false and Hspckvuc 0.
 */
namespace GalnoTix.Entity
{	 /// <summary>
	 /// This class handles the Entity table: Dm_Phuongxa
	 /// </summary>
	 public class Dm_Phuongxa
	 {
		#region Private attributes
		
						protected string _Fk_Tinhid;
										protected string _Fk_Quanhuyenid;
										protected string _Phuongxaid;
										protected string _Vungdialyid;
										protected string _Tenphuongxa;
										protected string _Tenphuongxa_Vt;
										protected bool _Khokhan;
										protected bool _Biengioi;
										/// <summary>
										/// A float is single precision, so a value such as 0.7 is
										/// stored as the nearest float, about 0.699999988, and can
										/// differ slightly from a double or decimal source.
										/// </summary>
										protected float _Hspckvuc;
							
		#endregion
		#region Constructors

		public Dm_Phuongxa()
		{
		}
		/// <summary>
		/// Nine positional arguments, six of them strings, must arrive in field order from
		/// Fk_Tinhid to Hspckvuc; the compiler cannot catch two swapped string arguments.
		/// </summary>
		public Dm_Phuongxa(string _Fk_Tinhid, string _Fk_Quanhuyenid, string _Phuongxaid, string _Vungdialyid, string _Tenphuongxa, string _Tenphuongxa_Vt, bool _Khokhan, bool _Biengioi, float _Hspckvuc)
		{
			this.Fk_Tinhid = _Fk_Tinhid;
			this.Fk_Quanhuyenid = _Fk_Quanhuyenid;
			this.Phuongxaid = _Phuongxaid;
			this.Vungdialyid = _Vungdialyid;
			this.Tenphuongxa = _Tenphuongxa;
			this.Tenphuongxa_Vt = _Tenphuongxa_Vt;
			this.Khokhan = _Khokhan;
			this.Biengioi = _Biengioi;
			this.Hspckvuc = _Hspckvuc;
		}
		#endregion

		#region Defind Property

		/// <summary>
		/// Fk_Tinhid, Fk_Quanhuyenid and Phuongxaid are independent strings, and nothing here
		/// checks them against each other.
		/// </summary>
		public string Fk_Tinhid
		{
			get { return _Fk_Tinhid; }
			set {  _Fk_Tinhid = value;  }
		}
		public string Fk_Quanhuyenid
		{
			get { return _Fk_Quanhuyenid; }
			set {  _Fk_Quanhuyenid = value;  }
		}
		public string Phuongxaid
		{
			get { return _Phuongxaid; }
			set {  _Phuongxaid = value;  }
		}
		public string Vungdialyid
		{
			get { return _Vungdialyid; }
			set {  _Vungdialyid = value;  }
		}
		public string Tenphuongxa
		{
			get { return _Tenphuongxa; }
			set {  _Tenphuongxa = value;  }
		}
		public string Tenphuongxa_Vt
		{
			get { return _Tenphuongxa_Vt; }
			set {  _Tenphuongxa_Vt = value;  }
		}
		public bool Khokhan
		{
			get { return _Khokhan; }
			set {  _Khokhan = value;  }
		}
		public bool Biengioi
		{
			get { return _Biengioi; }
			set {  _Biengioi = value;  }
		}
		public float Hspckvuc
		{
			get { return _Hspckvuc; }
			set {  _Hspckvuc = value;  }
		}
		#endregion 

     } // End class Dm_Phuongxa
} // End namespace
