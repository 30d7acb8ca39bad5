/*
 * Pairs a substation ID with its name as two virtual string properties that read as empty strings
 * until set.
 */
namespace MELNEMEX.EDNMS.Entity
{
    public class SubstationInfo
    {
        /// <summary>
        /// Starts as "" rather than null, but an assigned null is kept as null.
        /// </summary>
        private string _StationID = "";
        /// <summary>
        /// 变电站ID
        /// </summary>
        public virtual string StationID
        {
            get { return _StationID; }
            set { _StationID = value; }
        }

        private string _StationName = "";
        /// <summary>
        /// 变电站名称
        /// </summary>
        public virtual string StationName
        {
            get { return _StationName; }
            set { _StationName = value; }
        }
    }
}
