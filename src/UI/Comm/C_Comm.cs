/*
 * Holds process-wide static state: the logged-in user read from the Budget settings, and untyped
 * lists for the chosen contacts and media. An instance method returns the machine's first
 * non-loopback IPv4 address.
 */
using System.Collections;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace UI.Comm
{
    /// <summary>
    /// 公共信息：登录用户、选中的联系人和媒体、本机IP
    /// </summary>
    public class C_Comm
    {
        /// <summary>登录用户ID</summary>
        public static string UserID = Budget.Properties.Properties.Settings.Default.UserID;
        /// <summary>登录帐号ID</summary>
        public static string UserLoginID = Budget.Properties.Properties.Settings.Default.UserID;
        /// <summary>选中的联系人（ReporterInfo）</summary>
        public static ArrayList ArrayListReporter = new ArrayList();
        /// <summary>选中的媒体（MediaInfo）</summary>
        public static ArrayList ArrayListOrganization = new ArrayList();

        /// <summary>
        /// 选中的联系人
        /// </summary>
        public class ReporterInfo
        {
            public string strReporterID;
            public string strReporterName;
            public string strSex;
            public string strMobile;
            public string strNumber;
            public string strDuty;
            public string strDepartment;
            public string strAlignment;
        }

        /// <summary>
        /// 选中的媒体
        /// </summary>
        public class MediaInfo
        {
            public string MediaID;
            public string MediaName;
        }

        /// <summary>
        /// 读取本机IP（第一个非回环的IPv4地址）
        /// </summary>
        public string funReaderLocalIpString()
        {
            foreach (NetworkInterface objNI in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation objIP in objNI.GetIPProperties().UnicastAddresses)
                {
                    if (objIP.Address.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(objIP.Address))
                    {
                        return objIP.Address.ToString();
                    }
                }
            }
            return "127.0.0.1";
        }
    }
}
