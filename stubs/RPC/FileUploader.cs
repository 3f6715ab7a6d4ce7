// 代替文档服务器客户端库 com.ixmevio.common.RPC 的 FileUploader：一次上传的文件信息与所用的 WebClient
using System.Net;

namespace com.ixmevio.common.RPC
{
    /// <summary>
    /// 上传文件的描述信息；FuClient 完成上传后由调用方的 UploadFileCompleted 处理
    /// </summary>
    public class FileUploader
    {
        /// <summary>完成码在 FuClient.Headers 中的键</summary>
        public const string CODE_COMPLETE = "CODE_COMPLETE";
        public const int CODE_FAILED = 0;
        public const int CODE_FINISHED = 1;
        /// <summary>完成码对应的描述</summary>
        public static readonly string[] COMPLETE_VALUE = { "上传失败", "上传完成" };

        public WebClient FuClient { get; } = new WebClient();
        public bool BDoEditOperation { get; set; }
        public string FuLocalFilePath { get; set; }
        public string FuUUID { get; set; }
        public string FuDocName { get; set; }
        public string FuFileExt { get; set; }
        public string FuDocSize { get; set; }
        public string FuOwner { get; set; }
        public string FuMemo { get; set; }
        public string Xingzhi { get; set; }
        public string ExtType1 { get; set; }
        public string ExtType2 { get; set; }
        public string ExtType3 { get; set; }
        public string ExtType4 { get; set; }
        public string ExtType5 { get; set; }
        public string ExtType6 { get; set; }
        public string ExtType7 { get; set; }
        public string ExtType8 { get; set; }
        public string ExtType9 { get; set; }
        public string ExtType10 { get; set; }
        public string ExtType11 { get; set; }
        public string ExtType12 { get; set; }
    }
}
