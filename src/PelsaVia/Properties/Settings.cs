/*
 * Exposes one shared settings object whose UserID reads and writes straight through to the Budget
 * settings, so both namespaces see the same logged-in user.
 */
namespace PelsaVia.Properties
{
    /// <summary>
    /// PelsaVia 命名空间的设置：与 Budget 的设置读同一个登录用户
    /// </summary>
    internal sealed class Settings
    {
        private static Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public string UserID
        {
            get { return Budget.Properties.Properties.Settings.Default.UserID; }
            set { Budget.Properties.Properties.Settings.Default.UserID = value; }
        }
    }
}
