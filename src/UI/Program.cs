using System;
using System.Windows.Forms;
using Budget.Properties.Properties;

namespace UI
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。登录窗体未重建：登录用户取自设置 UserID。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception that reaches the message loop is shown as on .NET: Ignore goes on, Abort ends the program.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                    Application.Exit();
            };
            UI.Comm.C_Comm.UserID = Settings.Default.UserID;
            UI.Comm.C_Comm.UserLoginID = Settings.Default.UserID;
            Application.Run(new FMainRoot());
        }
    }
}
