/*
 * Plain data holder for three strings and one boolean flag, each kept in a protected field behind
 * a get/set property; the four-argument constructor assigns through the properties, so each
 * argument lands in the field of the same name.
 */
namespace GalnoTix.Entity
{
    public class Dm_Dienuutien
    {
        protected string _Dienuutienid; protected string _Tendienuutien; protected string _Ghichu; protected bool _Ischangeable;
        public Dm_Dienuutien() { }
        public Dm_Dienuutien( string _Dienuutienid, string _Tendienuutien, string _Ghichu, bool _Ischangeable)
               { Dienuutienid = _Dienuutienid; Tendienuutien = _Tendienuutien; Ghichu = _Ghichu; Ischangeable = _Ischangeable; }
        public string Dienuutienid { get { return _Dienuutienid; } set { _Dienuutienid = value; } }
        public string Tendienuutien { get { return _Tendienuutien; } set { _Tendienuutien = value; } }
        public string Ghichu { get { return _Ghichu; } set { _Ghichu = value; } }
        public bool Ischangeable { get { return _Ischangeable; } set { _Ischangeable = value; } }
    }
}
