namespace MELNEMEX.EDNMS.Utility
{
    /// <summary>
    /// 界面提示信息
    /// </summary>
    public class UIMessageDef
    {
        /// <summary>
        /// 当前图纸已修改
        /// </summary>
        public const string UI_FileChange = "是否保存对当前图纸的修改？";

        /// <summary>
        /// 区域(变电站)已经存在
        /// </summary>
        public const string UI_RegionExist = "该区域已经存在。";

        /// <summary>
        /// 刷新全部网孔图前提示保存设计资源
        /// </summary>
        public const string UI_RefreshAllMash = "当前系统存在设计资源未提交修改，是否先保存现在的设计资源，继续刷新全部网孔图？";
    }
}
