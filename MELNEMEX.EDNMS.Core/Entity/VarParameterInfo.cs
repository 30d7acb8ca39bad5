/*
 * Serializable record that pairs a VisioID and an ID string with six decimal readings, using plain
 * get/set properties. Each field is initialized to an empty string or zero, so a new instance
 * returns no null strings and needs no setup before being read or serialized. Every property is
 * virtual, so a subclass can override any of them.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
    [Serializable]
    public class VarParameterInfo
    {

        private string _id = "";

        /// <summary>
        /// Decimal keeps values such as 220.5 exact, avoiding binary floating-point rounding.
        /// </summary>
        private decimal _averageVoltage = 0;

        private decimal _dailyElectDegree = 0;

        private decimal _dailyNoElectDegree = 0;

        private decimal _maxCurrentValue = 0;

        private decimal _minCurrentValue = 0;

        private decimal _averageCurrentValue = 0;

        /// <summary>
        /// Starts empty like _id; nothing here checks that a VisioID has been assigned.
        /// </summary>
        private string _visioID = "";

        public virtual string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual decimal AverageVoltage
        {
            get { return _averageVoltage; }
            set { _averageVoltage = value; }
        }

        public virtual decimal DailyElectDegree
        {
            get { return _dailyElectDegree; }
            set { _dailyElectDegree = value; }
        }

        public virtual decimal DailyNoElectDegree
        {
            get { return _dailyNoElectDegree; }
            set { _dailyNoElectDegree = value; }
        }

        public virtual decimal MaxCurrentValue
        {
            get { return _maxCurrentValue; }
            set { _maxCurrentValue = value; }
        }

        public virtual decimal MinCurrentValue
        {
            get { return _minCurrentValue; }
            set { _minCurrentValue = value; }
        }

        public virtual decimal AverageCurrentValue
        {
            get { return _averageCurrentValue; }
            set { _averageCurrentValue = value; }
        }

        public virtual string VisioID
        {
            get { return _visioID; }
            set { _visioID = value; }
        }
    }
}
