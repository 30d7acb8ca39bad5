namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 图纸树节点的类型, 与节点Tag中的图标序号一致
    /// </summary>
    public class NodeType
    {
        /// <summary>
        /// 变电站
        /// </summary>
        public const string SUBSTATION = "0";

        /// <summary>
        /// 图纸
        /// </summary>
        public const string VISIO = "1";

        /// <summary>
        /// 区域
        /// </summary>
        public const string REGION = "2";
    }
}
