/*
 * Exposes four application-scoped string settings through one synchronized instance, Default. Each
 * property reads and writes the base indexer under its own name. The DefaultSettingValue attribute
 * gives the value used when the configuration supplies none.
 */
namespace Budget.Properties.Properties
{
    /// <summary>
    /// 程序设置：登录用户、数据库连接、文件服务器目录、文档服务器地址（读自 Enterprise.exe.config）
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used. Synchronized wraps the instance so access
        /// from several threads is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>登录用户（登录窗体未重建，由此设置代替）</summary>
        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("")]
        public string UserID
        {
            get { return ((string)(this["UserID"])); }
            set { this["UserID"] = value; }
        }

        /// <summary>数据库连接串</summary>
        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("Host=localhost;Database=media08;Username=media;Password=media")]
        public string ConnectionString
        {
            get { return ((string)(this["ConnectionString"])); }
            set { this["ConnectionString"] = value; }
        }

        /// <summary>代替文件服务器的目录</summary>
        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("filestore")]
        public string FileStore
        {
            get { return ((string)(this["FileStore"])); }
            set { this["FileStore"] = value; }
        }

        /// <summary>文档服务器地址（协议与主机部分）</summary>
        [System.Configuration.ApplicationScopedSetting()]
        [System.Configuration.DefaultSettingValue("http://localhost:8089")]
        public string DocServer
        {
            get { return ((string)(this["DocServer"])); }
            set { this["DocServer"] = value; }
        }
    }
}
