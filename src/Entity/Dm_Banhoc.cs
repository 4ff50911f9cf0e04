/*
 * Holds one Dm_Banhoc row in four protected fields behind plain get/set properties that do no
 * checks; it is filled field by field or through the four-argument constructor.
 */
namespace GalnoTix.Entity
{	 /// <summary>
	 /// This class handles the Entity table: Dm_Banhoc
	 /// </summary>
	 public class Dm_Banhoc
	 {
		#region Private attributes
		
						protected string _Banhocid;
										protected string _Tenbanhoc;
										protected string _Ghichu;
										protected bool _Ischangeable;
							
		#endregion
		#region Constructors

		public Dm_Banhoc()
		{
		}
		/// <summary>
		/// The parameters reuse the fields' names and hide them, so the body assigns through the
		/// properties; any field not set stays null, or false for the bool.
		/// </summary>
		public Dm_Banhoc(string _Banhocid, string _Tenbanhoc, string _Ghichu, bool _Ischangeable)
		{
			this.Banhocid = _Banhocid;
			this.Tenbanhoc = _Tenbanhoc;
			this.Ghichu = _Ghichu;
			this.Ischangeable = _Ischangeable;
		}
		#endregion

		#region Defind Property

		public string Banhocid
		{
			get { return _Banhocid; }
			set {  _Banhocid = value;  }
		}
		public string Tenbanhoc
		{
			get { return _Tenbanhoc; }
			set {  _Tenbanhoc = value;  }
		}
		public string Ghichu
		{
			get { return _Ghichu; }
			set {  _Ghichu = value;  }
		}
		public bool Ischangeable
		{
			get { return _Ischangeable; }
			set {  _Ischangeable = value;  }
		}
		#endregion 

     } // End class Dm_Banhoc
} // End namespace
