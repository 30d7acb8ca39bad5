/*
 * Supplies Portal's partial RunMainForm: it shows the splash screen, keeps the new main window in
 * the shared gc.MainDialog field, then runs it.
 */
using System.Windows.Forms;
using MELNEMEX.EDNMS.UI.SplashScreen;
using MELNEMEX.EDNMS.UI.UIHelper;

namespace MELNEMEX.EDNMS.UI
{
    public static partial class Portal
    {
        /// <summary>
        /// 显示启动画面(主窗口加载完后关闭), 运行主窗口
        /// </summary>
        static partial void RunMainForm()
        {
            Splasher.Show(typeof(FrmSplash));
            // Assigned before Application.Run, which blocks until this window closes.
            gc.MainDialog = new MainForm();
            Application.Run(gc.MainDialog);
        }
    }

    public partial class GlobalControl
    {
        /// <summary>
        /// 主窗口
        /// </summary>
        public MainForm MainDialog;
    }
}
