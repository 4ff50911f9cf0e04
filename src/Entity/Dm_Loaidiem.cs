using System;
namespace GalnoTix.Entity
{
    /// <summary>
    /// DTO for table 'Loaidiem'
    /// </summary>
    public class Dm_Loaidiem
    {
        #region Private Members

        /// <summary>
        /// The primary key, which must be unique and set before saving.
        /// </summary>
        protected string _Loaidiemid;
        /// <summary>
        /// The doc comment marks this name as non-nullable, but nothing here enforces it.
        /// </summary>
        protected string _Tenloaidiem;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion
        #region Public Constructors

        /// <summary>
        /// All fields are left null, or false for Ischangeable.
        /// </summary>
        public Dm_Loaidiem() { }
        
        #endregion

        #region Constructors

        /// <summary>
        /// Initialize an instance of the <see cref="Dm_Loaidiem"/> class.
        /// </summary>
        /// <param name="_Tenloaidiem">Record "Tenloaidiem" in table as value of  member</param>
        /// <param name="_Ghichu">Record "Ghichu" in table as value of  member</param>
        public Dm_Loaidiem(string _Loaidiemid, string _Tenloaidiem, string _Ghichu, bool _Ischangeable)
        {
            // Assignment goes through the setters with no checks.
            Loaidiemid = _Loaidiemid;
            Tenloaidiem = _Tenloaidiem;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Nullable Field.
        /// Record "Loaidiemid" as Primary Key in table and value of public properties 'Loaidiemid'.
        /// </summary>
        /// <remarks>AllowDBNull = true</remarks>
        public string Loaidiemid
        {

            get { return this._Loaidiemid; }

            set { this._Loaidiemid = value; }
        }

        /// <summary>
        /// Non-nullable field.
        /// Record "Tenloaidiem" in table and value of public properties 'Tenloaidiem'.
        /// </summary>
        public string Tenloaidiem
        {
            get { return this._Tenloaidiem; }

            set { this._Tenloaidiem = value; }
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
