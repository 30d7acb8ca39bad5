namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 拓扑树。设备静态数据。设备表名相关信息
    /// </summary>
    public class EquipmentStaticInfo : PowerCutRelationInfo
    {
        /// <summary>
        /// 该供电点下挂设备树节点个数
        /// </summary>
        private int count;

        /// <summary>
        /// 该供电点下挂设备树节点个数属性
        /// </summary>
        public int Count
        {
            // Starts at 0, so an unset count looks the same as a count of zero nodes.
            set { count = value; }
            get { return count; }
        }
    }
}
