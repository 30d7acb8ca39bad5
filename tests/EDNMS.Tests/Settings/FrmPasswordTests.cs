/*
 * Tests FrmPassword against the user table with a user made for the test. Mismatched new passwords
 * and a wrong old one are refused with their messages and leave the password as it was, and after
 * a correct change only the new password signs in. The signed-in user is swapped in and restored
 * in finally.
 */
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using MELNEMEX.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace EDNMS.Tests
{
    [Collection("Settings")]
    public class FrmPasswordTests
    {
        private readonly LoginBLL loginBll = new LoginBLL();

        private static void Execute(string sql)
        {
            // Runs a statement on the default database of the Enterprise Library configuration.
            Database db = DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand(sql));
        }

        /// <summary>
        /// Fills the three password boxes, clicks OK and returns the one message it shows.
        /// </summary>
        private static string Change(FrmPassword frm, string oldPassword, string newPassword, string confirm)
        {
            frm.Controls["txtOldPassword"].Text = oldPassword;
            frm.Controls["txtNewPassword"].Text = newPassword;
            frm.Controls["txtConfirmPassword"].Text = confirm;
            return Assert.Single(UiTest.Modal(() => UiTest.Call(frm, "btnOK_Click")));
        }

        [Fact]
        public void ChangesTheSignedInUsersPasswordOnlyWithTheOldOneAndTwoEqualNewOnes()
        {
            // A user of its own, so the admin sign-in of the other tests stays as it is.
            Execute("REPLACE INTO T_SYS_USER (LoginName, UserName, Password) VALUES ('pwuser', '改密码', SHA2('old', 256))");
            LoginUser signedIn = Portal.gc.gLoginUser;
            // The form changes the password of the signed-in user.
            Portal.gc.gLoginUser = loginBll.Login("pwuser", "old");
            try
            {
                using (FrmPassword frm = new FrmPassword())
                {
                    frm.Show();
                    Assert.Equal("两次输入的新密码不一致，请重新输入！", Change(frm, "old", "new1", "new2"));
                    Assert.Equal("原密码不正确，请重新输入！", Change(frm, "wrong", "new", "new"));
                    Assert.NotNull(loginBll.Login("pwuser", "old"));
                    // A refused change leaves the form open.
                    Assert.Equal(DialogResult.None, frm.DialogResult);

                    Assert.Equal("密码修改成功！", Change(frm, "old", "new", "new"));
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
                Assert.Null(loginBll.Login("pwuser", "old"));
                Assert.Equal("改密码", loginBll.Login("pwuser", "new").UserName);

                // the same password stored again is salted anew: another stored value, and it still signs in
                string stored = (string)DeviceTableDALTests.Scalar("SELECT Password FROM T_SYS_USER WHERE LoginName = 'pwuser'");
                // Stored again through LoginBLL with the same old and new password.
                Assert.True(loginBll.ChangePassword("pwuser", "new", "new"));
                Assert.NotEqual(stored, DeviceTableDALTests.Scalar("SELECT Password FROM T_SYS_USER WHERE LoginName = 'pwuser'"));
                Assert.NotNull(loginBll.Login("pwuser", "new"));
            }
            finally
            {
                Portal.gc.gLoginUser = signedIn;
                // Removes the test user whatever the outcome.
                Execute("DELETE FROM T_SYS_USER WHERE LoginName = 'pwuser'");
            }
        }
    }
}
