/*
 * Serializable record of one change made to a shape. It holds an int ID and a GUID string, the
 * shape name, operation type and operator, a DateTime LogDate, the VisioID and TableName it refers
 * to, the equipment type and the shape's old colour. Every property passes straight through to its
 * private field, with no validation and no defaults beyond those of the field types.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
    [Serializable]
    public class EmendLogInfo
    {
        #region Member Variables
        
        private int _ID;
        private string _GUID;
        private string _ShapeName;
        private string _OperationType;
        private string _Operator;
        private DateTime _LogDate;
        private string _VisioID;
        private string _TableName;
        private string _EquipmentType;
        private string _ShapeOldColor;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves ID at 0, LogDate at DateTime.MinValue and every string at null until the caller
        /// assigns them.
        /// </summary>
        public EmendLogInfo() { }

        #endregion

        #region Public Properties

        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public virtual string ShapeName
        {
            get { return _ShapeName; }
            set { _ShapeName = value; }
        }

        public virtual string OperationType
        {
            get { return _OperationType; }
            set { _OperationType = value; }
        }

        public virtual string Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        public virtual DateTime LogDate
        {
            get { return _LogDate; }
            set { _LogDate = value; }
        }

        public virtual string VisioID
        {
            get { return _VisioID; }
            set { _VisioID = value; }
        }

        public virtual string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        public virtual string EquipmentType
        {
            get { return _EquipmentType; }
            set { _EquipmentType = value; }
        }

        /// <summary>
        /// Unlike the other properties, this one is not virtual, so a derived type cannot override
        /// it.
        /// </summary>
        public string ShapeOldColor
        {
            get
            {
                return _ShapeOldColor;
            }
            set
            {
                _ShapeOldColor = value;
            }
        }

    
        #endregion
    }
}
