using System;
namespace GalnoTix.Entity
{
    /// <summary>
    /// DTO for 'Dm_Monchuyen'
    /// </summary>
    public class Dm_Monchuyen
    {
        #region Private Members

        /// <summary>
        /// This subject id is the only key field in this type, so it identifies the record.
        /// </summary>
        protected string _Fk_Monhocid;
        protected string _Ghichu;
        /// <summary>
        /// Because this is a bool, a null in the column cannot be kept and the value defaults to
        /// false.
        /// </summary>
        protected bool _Ischangeable;
		#endregion
		#region Public Constructors

		/// <summary>
		/// Leaves Fk_Monhocid and Ghichu null.
		/// </summary>
		public Dm_Monchuyen() { }
		#endregion

		#region Constructors

		/// <summary>
		/// Initialize an instance of the <see cref="Dm_Monchuyen"/> class.
		/// </summary>
		/// <param name="_Ghichu">Record "Ghichu" in table as value of  member</param>
		public Dm_Monchuyen(string _Fk_Monhocid, string _Ghichu, bool _Ischangeable)
		{
            // Assignment goes through the setters, and no values are checked here.
            Fk_Monhocid = _Fk_Monhocid;
			Ghichu = _Ghichu;
			Ischangeable = _Ischangeable;
		}

		#endregion
		#region Public Properties

		/// <summary>
		/// Allow null record and value of public properties 'Fk_Monhocid'.
		/// So, _Fk_Monhocid will be null (in C# also set null) in your database if member has value 'System.DBNull.Value' 
		/// Record "Fk_Monhocid" in table and value of public properties 'Fk_Monhocid'.
		/// </summary>
		/// <remarks>AllowDBNull = true</remarks>
		public string Fk_Monhocid
		{
			get { return this._Fk_Monhocid; }

			set { this._Fk_Monhocid = value; }
		}

		/// <summary>
		/// Allow null record and value of public properties 'Ghichu'.
		/// So, _Ghichu will be null (in C# also set null) in your database if member has value 'System.DBNull.Value' 
		/// Record "Ghichu" in table and value of public properties 'Ghichu'.
		/// </summary>
		/// <remarks>AllowDBNull = true</remarks>
		public string Ghichu
		{
			get { return this._Ghichu; }

			set { this._Ghichu = value; }
		}

		/// <summary>
		/// Nullable Field.
		/// Record "Ischangeable" in table and value of public properties 'Ischangeable'.
		/// </summary>
		/// <remarks>AllowDBNull = true</remarks>
		public bool Ischangeable
		{
			get { return this._Ischangeable; }

			set { this._Ischangeable = value; }
		}
		#endregion
    }
}
