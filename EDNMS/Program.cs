/*
 * Starts the app on an STA thread: it turns on visual styles and the default text rendering, which
 * has to happen before any window is created, and then hands control to Portal.StartLogin.
 */
using System;
using System.Windows.Forms;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 程序入口
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点: 登录, 登录成功后运行主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Portal.StartLogin();
        }
    }
}
