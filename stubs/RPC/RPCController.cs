// 代替文档服务器客户端库 com.ixmevio.common.RPC 的 RPCController：生成文件编号、登记文件信息（存于 FileStore 目录）
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;

namespace com.ixmevio.common.RPC
{
    /// <summary>
    /// 文档服务器的远程调用
    /// </summary>
    public static class RPCController
    {
        /// <summary>
        /// 取一个新的文件编号
        /// </summary>
        public static string getWriData(int iType)
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// 登记文件信息：strParam 为 "uuid=编号"；文件已上传时把信息写入 "编号.meta" 并返回 CODE_FINISHED，否则返回 CODE_FAILED
        /// </summary>
        public static string postRemoteData(int iType, string strParam, NameValueCollection nvc)
        {
            string strFile = RPCUtil.storePath(strParam.Substring(strParam.IndexOf('=') + 1));
            if (!File.Exists(strFile))
                return FileUploader.CODE_FAILED.ToString();
            File.WriteAllLines(strFile + ".meta", nvc.AllKeys.Select(k => k + "=" + nvc[k]));
            return FileUploader.CODE_FINISHED.ToString();
        }
    }
}
