/*
 * Login dialog: btnOK_Click passes the trimmed user name and the untrimmed password to
 * LoginBLL.Login and closes with OK only when a user comes back, so callers read LoginUser after
 * ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.Security.UI
{
    /// <summary>
    /// 系统登录: 用户名和密码
    /// </summary>
    public partial class FrmLogin : Form
    {
        private LoginBLL loginBll = new LoginBLL();
        /// <summary>
        /// Null until a login succeeds; a failed attempt overwrites any earlier value with null.
        /// </summary>
        private LoginUser loginUser;

        public FrmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 登录成功的用户
        /// </summary>
        public LoginUser LoginUser
        {
            get { return loginUser; }
        }

        /// <summary>
        /// 核对用户名和密码, 正确时关闭窗体(OK)
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            loginUser = loginBll.Login(txtLoginName.Text.Trim(), txtPassword.Text);
            if (loginUser == null)
            {
                MessageUtil.ShowWarning("用户名或密码不正确，请重新输入！");
                // Only the password is selected for retyping; the user name is kept.
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
