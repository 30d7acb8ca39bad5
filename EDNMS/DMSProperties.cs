namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 设备图元的属性单元格名称
    /// </summary>
    public class DMSProperties
    {
        /// <summary>
        /// 设备名称
        /// </summary>
        public const string DeviceName = "Prop.DeviceName";

        /// <summary>
        /// 设备ID(图元的设备GUID)
        /// </summary>
        public const string DeviceID = "Prop.EquipGuid";

        /// <summary>
        /// 设备类型
        /// </summary>
        public const string DeviceType = "Prop.Type";

        /// <summary>
        /// 设备别名
        /// </summary>
        public const string DeviceAlias = "Prop.DeviceAlias";

        /// <summary>
        /// 图元ID
        /// </summary>
        public const string ShapeID = "Prop.ShapeID";

        /// <summary>
        /// 开关状态: 1 合, 其它 分
        /// </summary>
        public const string SwitchStatus = "Prop.SwitchStatus";

        /// <summary>
        /// 杆塔名称
        /// </summary>
        public const string TowerName = "Prop.TowerName";

        /// <summary>
        /// 扩展属性
        /// </summary>
        public const string ExtensionProperty = "Prop.ExtensionProperty";

        /// <summary>
        /// 页面的停电计划方式: 小于1 不输入时间, 1 停电, 2 复电
        /// </summary>
        public const string PowerPlanType = "User.PowerPlanType";
    }
}
