using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
    public partial class GlobalControl
    {
        /// <summary>
        /// 当前图纸(新建或打开的图纸)
        /// </summary>
        public VisioImage gVisioImage = new VisioImage();

        /// <summary>
        /// 当前图纸的页面信息
        /// </summary>
        public VisioPageInfo gVisioPageInfo;
    }
}
