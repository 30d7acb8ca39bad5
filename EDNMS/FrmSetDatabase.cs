/*
 * Edits the MySQL connection string named SDEConnection in the program's configuration file.
 * Loading splits the stored string into five fields. Test and save both call TestConnectionString,
 * which lays the edited fields over the stored string so its other options are kept, and returns
 * the result only if DBHelper reports a working connection. Save then writes that string back to
 * the exe configuration and closes the dialog with OK. Neither button writes anything when the
 * test fails.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.Framework.Commons;
using MySqlConnector;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 设置库: 显示程序配置文件中的数据库连接(SDEConnection), 测试后保存
    /// </summary>
    public partial class FrmSetDatabase : BaseForm
    {
        /// <summary>
        /// 配置文件中数据库连接字符串的名称
        /// </summary>
        private const string ConnectionName = "SDEConnection";

        public FrmSetDatabase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示配置文件中的连接设置
        /// </summary>
        private void FrmSetDatabase_Load(object sender, EventArgs e)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(new AppConfig().GetConnectionString(ConnectionName));
            txtServer.Text = builder.Server;
            txtPort.Text = builder.Port.ToString();
            txtDatabase.Text = builder.Database;
            txtUserID.Text = builder.UserID;
            // The password is shown in full but masked by PasswordChar.
            txtPassword.Text = builder.Password;
        }

        /// <summary>
        /// 按界面上的设置组成连接字符串(其余选项照配置文件)并测试连接
        /// </summary>
        /// <returns>连接成功时为连接字符串; 连接失败时提示(设置本身有误时带上原因), 返回null</returns>
        private string TestConnectionString()
        {
            // Stays empty when the test simply returns false, so the warning then carries no
            // reason.
            string error = string.Empty;
            try
            {
                MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(new AppConfig().GetConnectionString(ConnectionName));
                builder.Server = txtServer.Text.Trim();
                // uint.Parse throws on empty, non-numeric, negative or too-large text, for example
                // "abc". The catch turns that into the warning together with the exception
                // message.
                builder.Port = uint.Parse(txtPort.Text.Trim());
                builder.Database = txtDatabase.Text.Trim();
                builder.UserID = txtUserID.Text.Trim();
                // The password is not trimmed, so leading and trailing spaces are kept.
                builder.Password = txtPassword.Text;
                // ConnectionString is rebuilt from the builder, so it includes the edited fields.
                if (DBHelper.TestConnection(builder.ConnectionString))
                {
                    return builder.ConnectionString;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            MessageUtil.ShowWarning("数据库连接失败，请检查连接设置！\r\n" + error);
            return null;
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (TestConnectionString() != null)
            {
                MessageUtil.ShowTips("数据库连接成功！");
            }
        }

        /// <summary>
        /// 测试通过后把连接字符串保存到程序的配置文件(重新启动系统后生效)
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string connectionString = TestConnectionString();
            if (connectionString == null)
            {
                return;
            }
            // ConfigurationUserLevel.None opens the configuration file of the running exe rather
            // than a per-user file.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.ConnectionStrings.ConnectionStrings[ConnectionName].ConnectionString = connectionString;
            // Modified mode writes only the settings that changed.
            config.Save(ConfigurationSaveMode.Modified);
            MessageUtil.ShowTips("数据库连接设置已保存，请重新启动系统！");
            // Setting DialogResult closes a modal form, which happens only after a successful test
            // and save.
            this.DialogResult = DialogResult.OK;
        }
    }
}
