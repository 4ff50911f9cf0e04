/*
 * Data holder for a Dm_Danhhieu row: an id, a name, a note and an Ischangeable flag, each exposed
 * as a public property over a protected field. The parameterless constructor leaves the strings
 * null and the flag false, and the four-argument one fills all four through the property setters.
 */
using System;
namespace  GalnoTix.Entity
{
    public class Dm_Danhhieu
    {
        #region Basic property

        /// <summary>
        /// The fields are protected, so subclasses can read and write them without going through
        /// the properties.
        /// </summary>
        protected String _Danhhieuid;
        protected String _Tendanhhieu;
        protected String _Ghichu;
        protected Boolean _Ischangeable;
        
        //Dòng lệnh xây dựng hàm tạo
        public Dm_Danhhieu()
        {
            
        }

                //Dòng lệnh xây dựng hàm tạo
        public Dm_Danhhieu(String _Danhhieuid, String _Tendanhhieu, String _Ghichu, Boolean _Ischangeable)
        {
            this.Danhhieuid = _Danhhieuid;
            this.Tendanhhieu = _Tendanhhieu;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }

        /// <summary>
        /// Primary Key of table Dm_Danhhieu
        /// </summary>
        public String Danhhieuid
        {
            get { return _Danhhieuid; }
            set { _Danhhieuid= value; }
        }
        public String Tendanhhieu
        {
            get { return _Tendanhhieu; }
            set { _Tendanhhieu = value; }
        }
        public String Ghichu
        {
            get { return _Ghichu; }
            set { _Ghichu = value; }
        }
        public Boolean Ischangeable
        {
            get { return _Ischangeable; }
            set { _Ischangeable = value; }
        }

        #endregion
    }
}
