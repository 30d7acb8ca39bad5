/*
 * Tests FrmSetDatabase on the test run's config file. Its boxes start from the stored connection,
 * a failing connection is refused without writing the file, Test only checks the connection, and
 * Save writes a working one. The file's text is kept first and written back in finally.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.UI;
using MELNEMEX.Framework.Commons;
using Xunit;

namespace EDNMS.Tests
{
    [Collection("Settings")]
    public class FrmSetDatabaseTests
    {
        [Fact]
        public void SavesATestedConnectionToTheConfigAndRefusesAFailingOne()
        {
            // OpenExeConfiguration(None) opens the test run's own config (EDNMS.Tests.dll.config): kept and put back.
            string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string original = File.ReadAllText(configFile);
            try
            {
                using (FrmSetDatabase frm = new FrmSetDatabase())
                {
                    frm.Show();
                    Control server = frm.Controls.Find("txtServer", true)[0], port = frm.Controls.Find("txtPort", true)[0];
                    // The boxes show the parts of the stored connection string.
                    Assert.Equal("127.0.0.1", server.Text);
                    Assert.Equal("3407", port.Text);
                    Assert.Equal("dbo", frm.Controls.Find("txtDatabase", true)[0].Text);
                    Assert.Equal("root", frm.Controls.Find("txtUserID", true)[0].Text);

                    // Port 1 makes the connection fail, so Save shows the failure, leaves the file
                    // as it was and keeps the form open.
                    port.Text = "1";
                    Assert.StartsWith("数据库连接失败", Assert.Single(UiTest.Modal(() => UiTest.Call(frm, "btnSave_Click"))));
                    Assert.Equal(original, File.ReadAllText(configFile));
                    Assert.Equal(DialogResult.None, frm.DialogResult);

                    port.Text = "3407";
                    server.Text = "localhost";
                    Assert.Equal(new[] { "数据库连接成功！" }, UiTest.Modal(() => UiTest.Call(frm, "btnTest_Click")));
                    Assert.Equal(original, File.ReadAllText(configFile));
                    Assert.Equal(new[] { "数据库连接设置已保存，请重新启动系统！" }, UiTest.Modal(() => UiTest.Call(frm, "btnSave_Click")));
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
                // Read anew from the file, not from the settings already loaded.
                string saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
                    .ConnectionStrings.ConnectionStrings["SDEConnection"].ConnectionString;
                Assert.Contains("Server=localhost;Port=3407;", saved);
                Assert.Contains("Database=dbo", saved);
                Assert.True(DBHelper.TestConnection(saved));
                // The test expects AppConfig still to give the old server in this run, in line
                // with the message asking for a restart.
                Assert.Contains("Server=127.0.0.1", new AppConfig().GetConnectionString("SDEConnection"));
            }
            finally
            {
                File.WriteAllText(configFile, original);
            }
        }
    }
}
