namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 营销用到的图元属性单元格名称
    /// </summary>
    public class MarketProperties
    {
        /// <summary>
        /// 图元GUID
        /// </summary>
        public const string ShapeGUID = "Prop.EquipGuid";
    }
}
