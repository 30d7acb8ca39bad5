namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 线损计算方法(记入线损历史的计算类型)
    /// </summary>
    public class Constant
    {
        /// <summary>
        /// 平均电流法
        /// </summary>
        public const string PJDLCalculateType = "平均电流法";

        /// <summary>
        /// 均方根电流法
        /// </summary>
        public const string JFGCalculateType = "均方根电流法";
    }
}
