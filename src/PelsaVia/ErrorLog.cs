/*
 * Appends each exception, stamped with local time and its full ToString text (message plus stack
 * trace), to error.log beside the executable, and optionally shows the message in a dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PelsaVia
{
    /// <summary>
    /// 错误日志：把异常连同时间追加到程序目录下的 error.log
    /// </summary>
    public class ErrorLog
    {
        /// <summary>
        /// 记录异常
        /// </summary>
        /// <param name="bShowMessage">是否同时弹出提示</param>
        /// <param name="ex">异常</param>
        public static void ErrorRoutine(bool bShowMessage, Exception ex)
        {
            // AppendAllText creates the file on first use, and each entry takes one timestamped
            // line.
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "error.log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex + Environment.NewLine);
            if (bShowMessage)
            {
                MessageBox.Show(ex.Message, "错误");
            }
        }
    }
}
