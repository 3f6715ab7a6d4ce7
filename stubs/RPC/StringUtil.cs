// 代替文档服务器客户端库 com.ixmevio.lannetia.client.Utils 的 StringUtil
namespace com.ixmevio.lannetia.client.Utils
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public static class StringUtil
    {
        /// <summary>
        /// 空串或 null 时返回默认值
        /// </summary>
        public static string nullFilter(string strValue, string strDefault)
        {
            return string.IsNullOrEmpty(strValue) ? strDefault : strValue;
        }
    }
}
