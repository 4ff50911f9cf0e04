/*
 * Holds one Dm_Ngaytrongtuan record as four pass-through properties, id, name, note and
 * Ischangeable, each backed by a protected field and set without checks.
 */
namespace GalnoTix.Entity
{
	/// <summary>
	/// Represents a Dm_Ngaytrongtuan
	/// </summary>
	public class Dm_Ngaytrongtuan
	{
        #region Khai báo properties
		protected string _Ngaytrongtuanid;
		protected string _Tenngaytrongtuan;
		protected string _Ghichu;
		protected bool _Ischangeable;
        #endregion
        #region Hàm khởi tạo
		public Dm_Ngaytrongtuan()
		{
		}
		/// <summary>
		/// Sets all four values through the properties, because the parameters hide the same-named
		/// fields; omitted values stay null, or false for the flag, only with the parameterless
		/// constructor.
		/// </summary>
		public Dm_Ngaytrongtuan( string _Ngaytrongtuanid, string _Tenngaytrongtuan, string _Ghichu, bool _Ischangeable)
		{
			Ngaytrongtuanid = _Ngaytrongtuanid;
			Tenngaytrongtuan = _Tenngaytrongtuan;
			Ghichu = _Ghichu;
			Ischangeable = _Ischangeable;
		}
        #endregion
        public string Ngaytrongtuanid
		{ 
			get { return _Ngaytrongtuanid; }
			set { _Ngaytrongtuanid = value;}
		}
		public string Tenngaytrongtuan
		{ 
			get { return _Tenngaytrongtuan; }
			set { _Tenngaytrongtuan = value;}
		}
		public string Ghichu
		{ 
			get { return _Ghichu; }
			set { _Ghichu = value;}
		}
		public bool Ischangeable
		{ 
			get { return _Ischangeable; }
			set { _Ischangeable = value;}
		}
	}
}
