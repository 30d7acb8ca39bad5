/*
 * Reads connection strings and appSettings from the executable's configuration, returning empty
 * strings rather than null for missing entries.
 */
using System.Configuration;

namespace MELNEMEX.Framework.Commons
{
    /// <summary>
    /// 程序配置文件(App.config)的读取
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        /// <param name="name">连接字符串名称</param>
        public string GetConnectionString(string name)
        {
            // Connection strings come from ConfigurationManager's loaded copy, so unlike
            // AppConfigGet they are not read from the file again.
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            return settings == null ? string.Empty : settings.ConnectionString;
        }

        /// <summary>
        /// 读取appSettings的配置项(每次从配置文件读, 程序改过的设置即时生效), 没有该项时返回空字符串
        /// </summary>
        /// <param name="keyName">配置项名称</param>
        public string AppConfigGet(string keyName)
        {
            // Each property below goes through this method, so every property access reads the
            // file again.
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[keyName];
            return setting == null ? string.Empty : setting.Value;
        }

        /// <summary>
        /// 生产厂家
        /// </summary>
        public string Manufacturer
        {
            get { return AppConfigGet("Manufacturer"); }
        }

        /// <summary>
        /// 提示框的标题
        /// </summary>
        public string AppMsgboxTitle
        {
            get { return AppConfigGet("AppMsgboxTitle"); }
        }

        /// <summary>
        /// 使用单位
        /// </summary>
        public string AppUnit
        {
            get { return AppConfigGet("AppUnit"); }
        }
    }
}
