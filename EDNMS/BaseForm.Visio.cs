/*
 * Gives forms derived from BaseForm the main dialog's Visio application, read through Portal.gc on
 * each access.
 */
namespace MELNEMEX.EDNMS.UI
{
    public partial class BaseForm
    {
        /// <summary>
        /// 主窗口的Visio应用实例
        /// </summary>
        [System.CLSCompliant(false)]
        public Microsoft.Office.Interop.Visio.Application VisApplication
        {
            get { return Portal.gc.MainDialog.VisApplication; }
        }
    }
}
