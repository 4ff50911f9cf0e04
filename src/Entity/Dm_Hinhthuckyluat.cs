/*
 * Data holder for a Dm_Hinhthuckyluat row, holding an id, a name, a note and an Ischangeable flag,
 * each a public property backed by a protected field. With the parameterless constructor the
 * strings start as null and the flag as false, and the four-argument constructor assigns all four
 * through the property setters.
 */
using System;
namespace  GalnoTix.Entity
{
    public class Dm_Hinhthuckyluat
    {
        #region Basic property

        /// <summary>
        /// Being protected, these fields are reachable from subclasses directly, bypassing the
        /// property accessors.
        /// </summary>
        protected String _Hinhthuckyluatid;
        protected String _Tenhinhthuckyluat;
        protected String _Ghichu;
        protected Boolean _Ischangeable;

        //Dòng lệnh xây dựng hàm tạo
        public Dm_Hinhthuckyluat()
        {

        }

        //Dòng lệnh xây dựng hàm tạo
        public Dm_Hinhthuckyluat(String _Hinhthuckyluatid, String _Tenhinhthuckyluat, String _Ghichu, Boolean _Ischangeable)
        {
            this.Hinhthuckyluatid = _Hinhthuckyluatid;
            this.Tenhinhthuckyluat = _Tenhinhthuckyluat;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
        }

        /// <summary>
        /// Primary Key of table Dm_Hinhthuckyluat
        /// </summary>
        public String Hinhthuckyluatid
        {
            get { return _Hinhthuckyluatid; }
            set { _Hinhthuckyluatid = value; }
        }
        public String Tenhinhthuckyluat
        {
            get { return _Tenhinhthuckyluat; }
            set { _Tenhinhthuckyluat = value; }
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
