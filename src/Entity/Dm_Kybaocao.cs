/*
 * Holds a Dm_Kybaocao record in four pass-through properties, id, name, note and Ischangeable,
 * over protected fields.
 */
namespace GalnoTix.Entity
{
	public class Dm_Kybaocao
	{
        #region Khai báo properties
		protected string _Kybaocaoid;
		protected string _Tenkybaocao;
		protected string _Ghichu;
		protected bool _Ischangeable;
        #endregion
        #region Hàm khởi tạo
		public Dm_Kybaocao()
		{
		}
		/// <summary>
		/// Parameter names match the fields, so assignment goes through the properties; the empty
		/// constructor leaves strings null and the flag false.
		/// </summary>
		public Dm_Kybaocao( string _Kybaocaoid, string _Tenkybaocao, string _Ghichu, bool _Ischangeable)
		{
			Kybaocaoid = _Kybaocaoid;
			Tenkybaocao = _Tenkybaocao;
			Ghichu = _Ghichu;
			Ischangeable = _Ischangeable;
		}
        #endregion
        public string Kybaocaoid
		{ 
			get { return _Kybaocaoid; }
			set { _Kybaocaoid = value;}
		}
		public string Tenkybaocao
		{ 
			get { return _Tenkybaocao; }
			set { _Tenkybaocao = value;}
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
