// 代替文档服务器客户端库 com.ixmevio.common.RPC 的 RPCUtil：把文件上传到设置 FileStore 指定的目录（代替文件服务器）
using System;
using System.IO;
using Budget.Properties.Properties;

namespace com.ixmevio.common.RPC
{
    /// <summary>
    /// 文件上传
    /// </summary>
    public static class RPCUtil
    {
        /// <summary>
        /// 经 FuClient 异步把本地文件以 PUT 复制为 FileStore 目录下名为 FuUUID 的文件
        /// </summary>
        public static void rpcUploadFileAsync(FileUploader fileUploader)
        {
            string strTarget = storePath(fileUploader.FuUUID.Trim());
            Directory.CreateDirectory(Path.GetDirectoryName(strTarget));
            fileUploader.FuClient.Headers.Set("uuid", fileUploader.FuUUID.Trim());
            fileUploader.FuClient.UploadFileAsync(new Uri(strTarget), "PUT", fileUploader.FuLocalFilePath);
        }

        /// <summary>
        /// 文件编号对应的存放路径（FileStore 为相对路径时相对当前目录）
        /// </summary>
        internal static string storePath(string strUuid)
        {
            return Path.Combine(Path.GetFullPath(Settings.Default.FileStore), strUuid);
        }
    }
}
