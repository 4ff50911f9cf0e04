using System;
namespace GalnoTix.Entity
{
    /// <summary>
    /// DTO for table 'Dm_Dangdoandoi'
    /// </summary>
    public class Dm_Dangdoandoi
    {
        #region Private Members

        /// <summary>
        /// The primary key, which must be unique and set before saving.
        /// </summary>
        protected string _Dangdoandoiid;
        /// <summary>
        /// Marked non-nullable in the doc comment, but the setter accepts null.
        /// </summary>
        protected string _Tendangdoandoi;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion
        #region Public Constructors

        /// <summary>
        /// All fields are left null, or false for Ischangeable.
        /// </summary>
        public Dm_Dangdoandoi() { }
        
        #endregion

        #region Constructors

        /// <summary>
        /// Initialize an instance of the <see cref="Dm_Dangdoandoi"/> class.
        /// </summary>
        /// <param name="_Tendangdoandoi">Record "Tendangdoandoi" in table as value of  member</param>
        /// <param name="_Ghichu">Record "Ghichu" in table as value of  member</param>
        public Dm_Dangdoandoi(string _Dangdoandoiid, string _Tendangdoandoi, string _Ghichu, bool _Ischangeable)
        {
            // Assignment goes through the setters with no checks.
            Dangdoandoiid = _Dangdoandoiid;
            Tendangdoandoi = _Tendangdoandoi;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Nullable Field.
        /// Record "Dangdoandoiid" as Primary Key in table and value of public properties 'Dangdoandoiid'.
        /// </summary>
        /// <remarks>AllowDBNull = true</remarks>
        public string Dangdoandoiid
        {

            get { return this._Dangdoandoiid; }

            set { this._Dangdoandoiid = value; }
        }

        /// <summary>
        /// Non-nullable field.
        /// Record "Tendangdoandoi" in table and value of public properties 'Tendangdoandoi'.
        /// </summary>
        public string Tendangdoandoi
        {
            get { return this._Tendangdoandoi; }

            set { this._Tendangdoandoi = value; }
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
