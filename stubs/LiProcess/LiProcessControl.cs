// 替代外部库 LiProcessUserControl（带后台操作的用户控件基类）：只含调用方用到的成员。
using System.Windows.Forms;
using LiProcessWindow;

namespace LiProcessUserControl
{
    /// <summary>
    /// 用户控件基类：RunOperation 在后台线程执行操作，结束后在界面线程调用 callBackWork。
    /// </summary>
    public class LiProcessControl : UserControl
    {
        /// <summary>
        /// 后台执行的操作
        /// </summary>
        public delegate void LiProcess();

        /// <summary>
        /// 异步执行操作，立即返回
        /// </summary>
        protected void RunOperation(LiProcess process)
        {
            LiProcessRunner.Run(this, process.Invoke, callBackWork);
        }

        /// <summary>
        /// 操作结束后在界面线程调用
        /// </summary>
        protected virtual void callBackWork()
        {
        }
    }
}
