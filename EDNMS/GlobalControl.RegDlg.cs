/*
 * Shows the dialog from RegDlg.Instance() modally, blocking until it closes.
 */
namespace MELNEMEX.EDNMS.UI
{
    public partial class GlobalControl
    {
        /// <summary>
        /// 显示系统注册窗体
        /// </summary>
        public void ShowRegDlg()
        {
            RegDlg.Instance().ShowDialog();
        }
    }
}
