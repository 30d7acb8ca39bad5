/*
 * Plain serializable data holder pairing a VisioID string and an integer LogTime with two decimal
 * amounts, ElectDegree and NoElectDegree. Each property just reads or writes its own private field
 * with no checks or conversion.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// Serializable lets the runtime's formatters copy the private fields, so renaming or retyping
    /// them changes the serialized form.
    /// </summary>
    [Serializable]
    public class DegreeParameterInfo
    {
        #region Member Variables

        private string _VisioID;
        private int _LogTime;
        private decimal _ElectDegree;
        private decimal _NoElectDegree;

        #endregion

        #region Constructors
        public DegreeParameterInfo() { }
        #endregion

        #region Public Properties

        public virtual string VisioID
        {
            get { return _VisioID; }
            set { _VisioID = value; }
        }

        public virtual int LogTime
        {
            get { return _LogTime; }
            set { _LogTime = value; }
        }

        public virtual decimal ElectDegree
        {
            get { return _ElectDegree; }
            set { _ElectDegree = value; }
        }

        public virtual decimal NoElectDegree
        {
            get { return _NoElectDegree; }
            set { _NoElectDegree = value; }
        }
        #endregion
    }
}
