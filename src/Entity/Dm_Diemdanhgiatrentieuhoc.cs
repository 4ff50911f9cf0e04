/*
 * Carries one Dm_Diemdanhgiatrentieuhoc record in four properties, id, name, note and
 * Ischangeable. Each passes straight through to a protected field that subclasses may also set
 * directly.
 */
namespace GalnoTix.Entity
{
	public class Dm_Diemdanhgiatrentieuhoc
	{
        #region Khai báo properties
		protected string _Diemdanhgiatrentieuhocid;
		protected string _Tendiemdanhgiatrentieuhoc;
		protected string _Ghichu;
		protected bool _Ischangeable;
        #endregion
        #region Hàm khởi tạo
		public Dm_Diemdanhgiatrentieuhoc()
		{
		}
		/// <summary>
		/// Fills all four properties in one call; the parameterless constructor leaves the strings
		/// null and Ischangeable false.
		/// </summary>
		public Dm_Diemdanhgiatrentieuhoc( string _Diemdanhgiatrentieuhocid, string _Tendiemdanhgiatrentieuhoc, string _Ghichu, bool _Ischangeable)
		{
			Diemdanhgiatrentieuhocid = _Diemdanhgiatrentieuhocid;
			Tendiemdanhgiatrentieuhoc = _Tendiemdanhgiatrentieuhoc;
			Ghichu = _Ghichu;
			Ischangeable = _Ischangeable;
		}
        #endregion
        public string Diemdanhgiatrentieuhocid
		{ 
			get { return _Diemdanhgiatrentieuhocid; }
			set { _Diemdanhgiatrentieuhocid = value;}
		}
		public string Tendiemdanhgiatrentieuhoc
		{ 
			get { return _Tendiemdanhgiatrentieuhoc; }
			set { _Tendiemdanhgiatrentieuhoc = value;}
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
