/*
 * Static helpers that split a comma list into trimmed names, make an eight-character uppercase
 * code from a new GUID, and mail an HTML message with one attachment. When no SMTP host is
 * configured, the mail is written to a local folder.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace PelsaVia.Tools.Class
{
    /// <summary>
    /// 公共工具：字段串拆分、审批口令生成、带附件邮件发送
    /// </summary>
    public class ClassUtil
    {
        #region 字段串拆分
        /// <summary>
        /// 把逗号分隔的字段串拆成字段名数组（去掉空格），作为查询结果的列名
        /// </summary>
        public static string[] ConvertStringToArray(string strValue)
        {
            // Empty segments are kept: "a, ,b" yields "a", "" and "b".
            string[] arrField = strValue.Split(',');
            for (int i = 0; i < arrField.Length; i++)
            {
                arrField[i] = arrField[i].Trim();
            }
            return arrField;
        }
        #endregion

        #region 审批口令
        /// <summary>
        /// 生成新的申请单口令（8位，动态认证口令及导出文件密码）
        /// </summary>
        public static string funCreateAuditID()
        {
            // Format "N" gives 32 hex digits with no hyphens, and only the first 8 are kept.
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }
        #endregion

        #region 发送邮件
        /// <summary>
        /// 发送带附件的邮件；未配置邮件服务器时存入程序目录下的 mail 文件夹
        /// </summary>
        /// <param name="strContent">邮件正文（HTML）</param>
        /// <param name="strToEmail">收件人地址</param>
        /// <param name="strAffixPath">附件路径</param>
        public static void funSendAutidIDAndAffix(string strContent, string strToEmail, string strAffixPath)
        {
            using (MailMessage objMail = new MailMessage("media-system@mail.example", strToEmail, "媒介资源导出", strContent))
            {
                objMail.IsBodyHtml = true;
                objMail.SubjectEncoding = objMail.BodyEncoding = Encoding.UTF8;
                objMail.Attachments.Add(new Attachment(strAffixPath));
                SmtpClient objSmtp = new SmtpClient();
                // The parameterless SmtpClient takes its host from the application configuration.
                // With none set, the message is saved as a file in a mail folder beside the
                // executable, which is created if absent.
                if (string.IsNullOrEmpty(objSmtp.Host))
                {
                    objSmtp.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    objSmtp.PickupDirectoryLocation = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail")).FullName;
                }
                objSmtp.Send(objMail);
            }
        }
        #endregion
    }
}
