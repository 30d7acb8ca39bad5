/*
 * Serializable line-segment record with the same fields as PowerCutRelationInfo except DeviceType.
 * The constructor sets Length to zero and every string to empty, and ID and PID stay at zero.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// Every property type here (int, decimal, string) is itself serializable, so the attribute
    /// covers the whole object.
    /// </summary>
    [Serializable]
    public class RelationInfo
    {
        /// <summary>
        /// 线段ID
        /// </summary>
        public int ID { get; set; }
       
        /// <summary>
        /// 起点节点ID
        /// </summary>
        public int PID { get; set; }

        /// <summary>
        /// 连接符id
        /// </summary>
        public string ModelId { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public decimal Length { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 登录IP
        /// </summary>
        public string LoginIP { get; set; }

        public string GUID { set; get; }

        /// <summary>
        /// Undescribed here, but like the other strings it starts empty rather than null.
        /// </summary>
        public string BelongTo { get; set; }


        public RelationInfo()
        {
            Length = 0;
            Type = string.Empty;
            LoginIP = string.Empty;
            ModelId = string.Empty;
            GUID = string.Empty;
            BelongTo = string.Empty;
        }
    }
}
