/*
 * Tests login, authorization and registration against the configured database. LoginBLL.Login
 * returns a LoginUser for a matching name and password and null otherwise; the password match is
 * case-sensitive. GlobalControl.SignIn sets the user whose functions HasAuthorized checks, and a
 * later SignIn replaces that user. The second test inserts a temporary user and one granted
 * function with raw SQL, and removes both in a finally block.
 */
using System.Reflection;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using MELNEMEX.Security.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace EDNMS.Tests
{
    public class GlobalControlTests
    {
        private readonly LoginBLL loginBll = new LoginBLL();

        /// <summary>
        /// Runs one SQL statement on the default database from the Enterprise Library
        /// configuration, for setup and cleanup rows.
        /// </summary>
        private static void Execute(string sql)
        {
            Database db = DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand(sql));
        }

        [Fact]
        public void LoginChecksThePassword()
        {
            LoginUser admin = loginBll.Login("admin", "admin");
            Assert.Equal("admin", admin.LoginName);
            Assert.Equal("系统管理员", admin.UserName);
            Assert.Null(loginBll.Login("admin", "Admin"));
            Assert.Null(loginBll.Login("nobody", "admin"));

            using (FrmLogin frm = new FrmLogin())
            {
                frm.Show();
                // The surrounding spaces still log in, so the name is trimmed before it is
                // checked.
                frm.Controls["txtLoginName"].Text = " admin ";
                frm.Controls["txtPassword"].Text = "admin";
                ((Button)frm.Controls["btnOK"]).PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal("admin", frm.LoginUser.LoginName);
            }
        }

        [Fact]
        public void AdministratorHoldsEveryCheckedFunctionAndOtherUsersOnlyTheirOwn()
        {
            GlobalControl gc = new GlobalControl();
            // Before any SignIn there is no user, so even a listed function is refused.
            Assert.False(gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_NEW_IMAGE));

            gc.SignIn(loginBll.Login("admin", "admin"));
            // Each public static field of AuthorizationConst is read as a function name. The
            // administrator must hold every one, and the field's name labels a failing assertion.
            foreach (FieldInfo field in typeof(AuthorizationConst).GetFields())
            {
                Assert.True(gc.HasAuthorized((string)field.GetValue(null)), field.Name);
            }
            // Function names fetched from the string table by id are checked the same way, with
            // the id as the failure label.
            foreach (int id in new int[] { 25634, 25664, 25700, 25736, 25794 })
            {
                Assert.True(gc.HasAuthorized(StringTable.GetText(id)), id.ToString());
            }
            Assert.True(gc.HasAuthorized("Visio/Save"));
            Assert.True(gc.HasAuthorized("unreadable_18616"));
            Assert.False(gc.HasAuthorized("NoSuch/Function"));

            // REPLACE INTO overwrites a row left behind by an earlier run instead of failing on
            // it. The database itself hashes the password with SHA2 at 256 bits.
            Execute("REPLACE INTO T_SYS_USER (LoginName, UserName, Password) VALUES ('saver', '保存员', SHA2('pw', 256))");
            Execute("REPLACE INTO T_SYS_USER_FUNCTION (LoginName, FunctionID) VALUES ('saver', 'Visio/Save')");
            try
            {
                // Signing in as the new user replaces the administrator, so afterwards only its
                // one granted function passes.
                gc.SignIn(loginBll.Login("saver", "pw"));
                Assert.Equal("保存员", gc.gLoginUser.UserName);
                Assert.True(gc.HasAuthorized("Visio/Save"));
                Assert.False(gc.HasAuthorized(AuthorizationConst.IMAGE_MANAGE_DEL_IMAGE));
                Assert.False(gc.HasAuthorized("unreadable_18616"));
            }
            finally
            {
                Execute("DELETE FROM T_SYS_USER_FUNCTION WHERE LoginName = 'saver'");
                Execute("DELETE FROM T_SYS_USER WHERE LoginName = 'saver'");
            }
        }

        [Fact]
        public void RegisterRefusesEveryCode()
        {
            GlobalControl gc = new GlobalControl();
            Assert.False(gc.bRegisted);
            // The codes include an empty string and the machine's own hardware number; Register
            // returns false for each, and bRegisted stays false.
            foreach (string code in new string[] { "", "admin", gc.GetHardNumber(), "0000-0000-0000-0000" })
            {
                Assert.False(gc.Register(code));
            }
            Assert.False(gc.bRegisted);
        }
    }
}
