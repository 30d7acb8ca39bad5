/*
 * Changes the logged-in user's password. The confirmation must match the new password before
 * LoginBLL.ChangePassword is called with the current login name, and a false result is reported as
 * a wrong old password.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.UI;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.Security
{
    /// <summary>
    /// 修改密码: 登录者输入原密码和两次新密码
    /// </summary>
    public partial class FrmPassword : Form
    {
        private LoginBLL loginBll = new LoginBLL();

        public FrmPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 两次输入的新密码一致且原密码正确时, 修改登录者的密码并关闭窗体(OK)
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // This check runs before LoginBLL is called, so a mismatch never reaches it; the
            // comparison is exact, including case and spaces.
            if (txtNewPassword.Text != txtConfirmPassword.Text)
            {
                MessageUtil.ShowWarning("两次输入的新密码不一致，请重新输入！");
                txtConfirmPassword.SelectAll();
                txtConfirmPassword.Focus();
                return;
            }
            if (!loginBll.ChangePassword(Portal.gc.gLoginUser.LoginName, txtOldPassword.Text, txtNewPassword.Text))
            {
                MessageUtil.ShowWarning("原密码不正确，请重新输入！");
                txtOldPassword.SelectAll();
                txtOldPassword.Focus();
                return;
            }
            MessageUtil.ShowTips("密码修改成功！");
            // Setting DialogResult closes the modal dialog; both failure paths return without it,
            // so the dialog stays open for another try.
            this.DialogResult = DialogResult.OK;
        }
    }
}
