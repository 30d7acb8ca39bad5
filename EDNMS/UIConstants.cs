namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 软件产品信息
    /// </summary>
    public class UIConstants
    {
        /// <summary>
        /// 注册信息所在的注册表项(HKEY_CURRENT_USER下)
        /// </summary>
        public const string SoftwareRegistryKey = @"Software\MELNEMEX\EDNMS";

        /// <summary>
        /// 产品名称
        /// </summary>
        public const string SoftwareProductName = "EDNMS 配电网络图形管理系统";

        /// <summary>
        /// 产品版本
        /// </summary>
        public const string SoftwareVersion = "2.1";
    }
}
