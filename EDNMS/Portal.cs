using System.Windows.Forms;
using MELNEMEX.Security.UI;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 程序的门户: 登录, 然后运行主窗口; 全局控制对象gc
    /// </summary>
    public static partial class Portal
    {
        /// <summary>
        /// 全局控制对象(登录者、权限和当前图纸)
        /// </summary>
        public static GlobalControl gc = new GlobalControl();

        /// <summary>
        /// 显示登录窗体, 登录成功后运行主窗口
        /// </summary>
        public static void StartLogin()
        {
            FrmLogin frmLogin = new FrmLogin();
            // Cancelling the login returns without running the main form.
            if (frmLogin.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // SignIn runs before RunMainForm, so gc already holds the user when MainForm loads.
            gc.SignIn(frmLogin.LoginUser);
            RunMainForm();
        }

        /// <summary>
        /// 运行主窗口(Portal.MainForm.cs)
        /// </summary>
        static partial void RunMainForm();
    }
}
