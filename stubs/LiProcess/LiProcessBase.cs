// 替代外部库 LiProcessWindow（带后台操作的窗体基类）：只含调用方用到的成员。
using System;
using System.Threading;
using System.Windows.Forms;

namespace LiProcessWindow
{
    /// <summary>
    /// 窗体基类：RunOperation 在后台线程执行操作，结束后在界面线程调用 callBackWork。
    /// </summary>
    public class LiProcessBase : Form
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

    /// <summary>
    /// 两个基类共用的后台执行逻辑
    /// </summary>
    internal static class LiProcessRunner
    {
        /// <summary>
        /// 在线程池执行 work，结束后投递回调用线程（界面线程）：出错先提示，控件未释放则调用 callBack。
        /// 用同步上下文投递，控件句柄尚未创建时也能回到界面线程。
        /// </summary>
        internal static void Run(Control owner, Action work, Action callBack)
        {
            SynchronizationContext ui = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try { work(); }
                catch (Exception ex) { error = ex; }
                ui.Post(delegate
                {
                    if (error != null) MessageBox.Show(error.Message, "操作出错");
                    if (!owner.IsDisposed) callBack();
                }, null);
            });
        }
    }
}
