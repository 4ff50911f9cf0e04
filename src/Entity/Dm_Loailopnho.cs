/*
 * Holds one record of four values, an ID, a name, a note and a changeable flag, as plain
 * properties over protected backing fields that subclasses can use directly.
 */
namespace GalnoTix.Entity
{
    public class Dm_Loailopnho
    {
        #region Private Members

        protected string _Loailopnhoid;
        protected string _Tenloailopnho;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion
        #region Constructors

        public Dm_Loailopnho() { }

        /// <summary>
        /// The parameters share the fields' names and hide them here, so values are stored through
        /// the properties. With the parameterless constructor, the strings stay null and
        /// Ischangeable stays false.
        /// </summary>
        public Dm_Loailopnho(string _Loailopnhoid, string _Tenloailopnho, string _Ghichu, bool _Ischangeable)
        {
            this.Loailopnhoid = _Loailopnhoid;
            this.Tenloailopnho = _Tenloailopnho;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
         }

        #endregion
        #region Public Properties

       
        public string Loailopnhoid
        {
            get { return _Loailopnhoid; }
            set { _Loailopnhoid = value; }
        }
       
        public string Tenloailopnho
        {
            get { return _Tenloailopnho; }
            set { _Tenloailopnho = value; }
        }
 
        public string Ghichu
        {
            get { return _Ghichu; }
            set { _Ghichu = value; }
        }
       
        public bool Ischangeable
        {
            get { return _Ischangeable; }
            set { _Ischangeable = value; }
        }

        #endregion 
    }
}   
