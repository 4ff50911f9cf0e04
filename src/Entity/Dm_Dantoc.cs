/*
 * Holds one Dm_Dantoc record as four get/set properties over protected fields: id, name, note and
 * Ischangeable, with no validation.
 */
namespace GalnoTix.Entity
{
	/// <summary>
	/// Represents a Dm_Dantoc
	/// </summary>
	public class Dm_Dantoc
	{
        #region Khai báo properties
		protected string _Dantocid;
		protected string _Tendantoc;
		protected string _Ghichu;
		protected bool _Ischangeable;
        #endregion
        #region Hàm khởi tạo
		public Dm_Dantoc()
		{
		}
		/// <summary>
		/// The parameters shadow the fields' names, so the body assigns through the properties; a
		/// bare _Dantocid here would mean the parameter.
		/// </summary>
		public Dm_Dantoc( string _Dantocid, string _Tendantoc, string _Ghichu, bool _Ischangeable)
		{
			Dantocid = _Dantocid;
			Tendantoc = _Tendantoc;
			Ghichu = _Ghichu;
			Ischangeable = _Ischangeable;
		}
        #endregion
        public string Dantocid
		{ 
			get { return _Dantocid; }
			set { _Dantocid = value;}
		}
		public string Tendantoc
		{ 
			get { return _Tendantoc; }
			set { _Tendantoc = value;}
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
