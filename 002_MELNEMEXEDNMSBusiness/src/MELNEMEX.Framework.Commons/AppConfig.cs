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
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            return settings == null ? string.Empty : settings.ConnectionString;
        }

        /// <summary>
        /// 生产厂家
        /// </summary>
        public string Manufacturer
        {
            get { return ConfigurationManager.AppSettings["Manufacturer"] ?? string.Empty; }
        }
    }
}
