/*
 * Serializable data holder for a transformer model and two decimal loss values; its virtual
 * properties simply wrap private fields.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
    [Serializable]
    public class TransformerInfo
    {
        /// <summary>
        /// Model starts as an empty string rather than null, while both losses start at zero.
        /// </summary>
        private string _Model = "";
        private decimal _TieLoss = default;
        private decimal _TongLoss = default;

        public virtual string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        /// <summary>
        /// 线损
        /// </summary>
        public virtual decimal TieLoss
        {
            set { _TieLoss = value; }
            get { return _TieLoss; }
        }
        /// <summary>
        /// 台损
        /// </summary>
        public virtual decimal TongLoss
        {
            set { _TongLoss = value; }
            get { return _TongLoss; }
        }
    }
}
