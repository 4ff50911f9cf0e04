using System;
namespace GalnoTix.Entity
{
    /// <summary>
    /// DTO for table 'SoTietChuanMonHoc'
    /// </summary>
    public class Dm_Sotietchuanmonhoc
    {
        #region Private Members

        /// <summary>
        /// This field and Fk_Khoilopid together name the row. Both must be set before saving.
        /// </summary>
        protected string _Fk_Monhocid;
        protected string _Fk_Khoilopid;
        /// <summary>
        /// The int fields default to 0, so an unset count cannot be told apart from a real zero.
        /// </summary>
        protected int _Sotuanhoc;
        protected int _Sotietchuan;
        protected int _Sotietchuannangcao;

        #endregion
        #region Public Constructors

        /// <summary>
        /// Leaves both keys null and all three counts at 0.
        /// </summary>
        public Dm_Sotietchuanmonhoc() { }
        #endregion

        #region Constructors

        /// <summary>
        /// Initialize an instance of the <see cref="Dm_Sotietchuanmonhoc"/> class.
        /// </summary>
        public Dm_Sotietchuanmonhoc(string _Fk_Monhocid, string _Fk_Khoilopid, int _Sotuanhoc, int _Sotietchuan, int _Sotietchuannangcao)
        {
            // Assignment goes through the setters. Nothing checks the ranges, so negative counts
            // are passed through unchanged.
            Fk_Monhocid = _Fk_Monhocid;
            Fk_Khoilopid = _Fk_Khoilopid;
            Sotuanhoc = _Sotuanhoc;
            Sotietchuan = _Sotietchuan;
            Sotietchuannangcao = _Sotietchuannangcao;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Allow null record and value of public properties 'Fk_Monhocid'.
        /// </summary>
        public string Fk_Monhocid
        {
            get { return this._Fk_Monhocid; }

            set { this._Fk_Monhocid = value; }
        }

        /// <summary>
        /// Allow null record and value of public properties 'Fk_Khoilopid'.
        /// So, _Fk_Khoilopid will be null (in C# also set null) in your database if member has value 'System.DBNull.Value' 
        /// Record "Fk_Khoilopid" in table and value of public properties 'Fk_Khoilopid'.
        /// </summary>
        /// <remarks>AllowDBNull = true</remarks>
        public string Fk_Khoilopid
        {
            get { return this._Fk_Khoilopid; }

            set { this._Fk_Khoilopid = value; }
        }

        /// <summary>
        /// Non-nullable field.
        /// Record "Sotuanhoc" in table and value of public properties 'Sotuanhoc'.
        /// </summary>
        public int Sotuanhoc
        {
            get { return this._Sotuanhoc; }

            set { this._Sotuanhoc = value; }
        }

        /// <summary>
        /// Non-nullable field.
        /// Record "Sotietchuan" in table and value of public properties 'Sotietchuan'.
        /// </summary>
        public int Sotietchuan
        {
            get { return this._Sotietchuan; }

            set { this._Sotietchuan = value; }
        }
        /// <summary>
        /// This count is kept separately from Sotietchuan. Neither value is derived from the other
        /// here.
        /// </summary>
        public int Sotietchuannangcao
        {
            get { return this._Sotietchuannangcao; }

            set { this._Sotietchuannangcao = value; }
        }
        #endregion
    }
}
