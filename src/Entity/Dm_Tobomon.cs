using System;
namespace GalnoTix.Entity
{
    /// <summary>
    /// DTO for table 'Dm_Tobomon'
    /// </summary>
    public class Dm_Tobomon
    {
        #region Private Members

        /// <summary>
        /// The id is the primary key, so it must be unique and set before the record is saved.
        /// </summary>
        protected string _Tobomonid;
        protected string _Tentobomon;
        protected string _Ghichu;
        /// <summary>
        /// Since this is a bool it cannot hold null, so a new instance starts as false and a null
        /// in the column cannot be shown here.
        /// </summary>
        protected bool _Ischangeable;
        #endregion
        #region Public Constructors

        /// <summary>
        /// Leaves all strings null and Ischangeable false until the setters fill them in.
        /// </summary>
        public Dm_Tobomon() { }

        #endregion

        #region Constructors

        /// <summary>
        /// Initialize an instance of the <see cref="Dm_Tobomon"/> class.
        /// </summary>
        /// <param name="_Tentobomon">Record "Tentobomon" in table as value of  member</param>
        /// <param name="_Ghichu">Record "Ghichu" in table as value of  member</param>
        public Dm_Tobomon(string _Tobomonid, string _Tentobomon, string _Ghichu, bool _Ischangeable)
        {
            // Values go through the public setters, so any logic later added to a setter also
            // applies when this constructor is used.
            Tobomonid = _Tobomonid;
            Tentobomon = _Tentobomon;
            Ghichu = _Ghichu;
            Ischangeable = _Ischangeable;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Nullable Field.
        /// Record "Tobomonid" as Primary Key in table and value of public properties 'Tobomonid'.
        /// </summary>
        /// <remarks>AllowDBNull = true</remarks>
        public string Tobomonid
        {
            
            // Returns null when the id was never set.
            get { return this._Tobomonid;}

            set { this._Tobomonid = value;}
        }

        /// <summary>
        /// Allow null record and value of public properties 'Tentobomon'.
        /// So, _Tentobomon will be null (in C# also set null) in your database if member has value 'System.DBNull.Value' 
        /// Record "Tentobomon" in table and value of public properties 'Tentobomon'.
        /// </summary>
        /// <remarks>AllowDBNull = true</remarks>
        public string Tentobomon
        {
            get { return this._Tentobomon; }

            set { this._Tentobomon = value; }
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
