/*
 * Holds one record of four values, an ID, a name, a note and a changeable flag, as plain
 * properties over protected backing fields. Subclasses can reach those fields directly.
 */
namespace GalnoTix.Entity
{
    public class Dm_Diemdanhgiatieuhoc
    {
        #region Private Members

        protected string _Diemdanhgiatieuhocid;
        protected string _Tendiemdanhgiatieuhoc;
        protected string _Ghichu;
        protected bool _Ischangeable;
        #endregion
        #region Constructors

        public Dm_Diemdanhgiatieuhoc() { }

        /// <summary>
        /// Inside this body the parameter names hide the fields of the same name, so values go in
        /// through the properties. Assigning to the bare name would change only the parameter. The
        /// parameterless constructor leaves the strings null and Ischangeable false.
        /// </summary>
        public Dm_Diemdanhgiatieuhoc(string _Diemdanhgiatieuhocid, string _Tendiemdanhgiatieuhoc, string _Ghichu, bool _Ischangeable)
        {
            this.Diemdanhgiatieuhocid = _Diemdanhgiatieuhocid;
            this.Tendiemdanhgiatieuhoc = _Tendiemdanhgiatieuhoc;
            this.Ghichu = _Ghichu;
            this.Ischangeable = _Ischangeable;
         }

        #endregion
        #region Public Properties

       
        public string Diemdanhgiatieuhocid
        {
            get { return _Diemdanhgiatieuhocid; }
            set { _Diemdanhgiatieuhocid = value; }
        }
       
        public string Tendiemdanhgiatieuhoc
        {
            get { return _Tendiemdanhgiatieuhoc; }
            set { _Tendiemdanhgiatieuhoc = value; }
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
