/*
 * Data holder for a Dm_Hengoaingu row, carrying an id, a name, a note and an Ischangeable flag as
 * public properties over protected fields. A new instance made with the parameterless constructor
 * has null strings and a false flag, while the four-argument constructor sets all four values
 * through the setters.
 */
using System;
namespace  GalnoTix.Entity
{
    public class Dm_Hengoaingu
    {
        #region Basic property

        protected String _Hengoainguid;
        protected String _Tenhengoaingu;
        protected String _Ghichu;
        protected Boolean _Ischangeable;
        
        //Dòng lệnh xây dựng hàm tạo
        public Dm_Hengoaingu()
        {
            
        }

                //Dòng lệnh xây dựng hàm tạo
        public Dm_Hengoaingu(String _Hengoainguid, String _Tenhengoaingu, String _Ghichu, Boolean _Ischangeable)
        {
            // Assignments go through the properties rather than the fields, so any code placed in
            // a setter also runs here.
            this.Hengoainguid = _Hengoainguid;
            this.Tenhengoaingu = _Tenhengoaingu;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }

        /// <summary>
        /// Primary Key of table Dm_Hengoaingu
        /// </summary>
        public String Hengoainguid
        {
            get { return _Hengoainguid; }
            set { _Hengoainguid= value; }
        }
        public String Tenhengoaingu
        {
            get { return _Tenhengoaingu; }
            set { _Tenhengoaingu = value; }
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
