/*
 * Serializable record of one line-loss calculation. Every new instance gets its own GUID string as
 * ID and its construction time as AddTime. The string fields start non-null, so unset text is
 * never null.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
    [Serializable]
    public class LossHistoryInfo
    {
        #region Model
        /// <summary>
        /// Each construction draws a new GUID, so two fresh objects differ in ID unless one is
        /// assigned.
        /// </summary>
        private string _id = Guid.NewGuid().ToString();
        private string _visioid = "";
        private double _lineloss = 0d;
        private string _lossrate = "";
        /// <summary>
        /// This is the local time at construction, not when the record is stored, so set AddTime
        /// explicitly to record another moment.
        /// </summary>
        private DateTime _addtime = DateTime.Now;
        private string _operator = "";
        private string calculateType = string.Empty;
        public virtual string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public virtual string VisioID
        {
            set { _visioid = value; }
            get { return _visioid; }
        }
        public virtual double LineLoss
        {
            set { _lineloss = value; }
            get { return _lineloss; }
        }
        public virtual string LossRate
        {
            set { _lossrate = value; }
            get { return _lossrate; }
        }
        public virtual DateTime AddTime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        public virtual string Operator
        {
            set { _operator = value; }
            get { return _operator; }
        }
        public virtual string CalculateType
        {
            set { calculateType = value; }
            get { return calculateType; }
        }
        #endregion Model
    }
}
