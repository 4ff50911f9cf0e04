using System;
namespace GalnoTix.Entity
{
    /// <summary>
    /// DTO for 'Dm_Nhomnghephothong'
    /// </summary>
    public class Dm_Nhomnghephothong
    {
        #region Private Members

        /// <summary>
        /// The primary key, which must be unique and set before saving.
        /// </summary>
        protected string _Nhomnghephothongid;
        protected string _Tennhomnghephothong;
        protected string _Ghichu;
        /// <summary>
        /// Defaults to false and cannot hold a database null.
        /// </summary>
        protected bool _Ischangeable;
        #endregion
        #region Public Constructors

        /// <summary>
        /// All strings are null and Ischangeable is false until they are set.
        /// </summary>
        public Dm_Nhomnghephothong() { }

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize an instance of the <see cref="Dm_Nhomnghephothong"/> class.
        /// </summary>
        /// <param name="_Tennhomnghephothong">Record "Tennhomnghephothong" in table as value of  member</param>
        /// <param name="_Ghichu">Record "Ghichu" in table as value of  member</param>
        public Dm_Nhomnghephothong(string _Nhomnghephothongid, string _Tennhomnghephothong, string _Ghichu, bool _Ischangeable)
        {
            // Assignment goes through the public setters, the same path that object-initializer
            // code uses.
            Nhomnghephothongid = _Nhomnghephothongid;
            Tennhomnghephothong = _Tennhomnghephothong;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Nullable Field.
        /// Record "Nhomnghephothongid" as Primary Key in table and value of public properties 'Nhomnghephothongid'.
        /// </summary>
        /// <remarks>AllowDBNull = true</remarks>
        public string Nhomnghephothongid
        {

            // Returns null if the id was never assigned.
            get { return this._Nhomnghephothongid; }

            set { this._Nhomnghephothongid = value; }
        }

        /// <summary>
        /// Allow null record and value of public properties 'Tennhomnghephothong'.
        /// So, _Tennhomnghephothong will be null (in C# also set null) in your database if member has value 'System.DBNull.Value' 
        /// Record "Tennhomnghephothong" in table and value of public properties 'Tennhomnghephothong'.
        /// </summary>
        /// <remarks>AllowDBNull = true</remarks>
        public string Tennhomnghephothong
        {
            get { return this._Tennhomnghephothong; }

            set { this._Tennhomnghephothong = value; }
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
