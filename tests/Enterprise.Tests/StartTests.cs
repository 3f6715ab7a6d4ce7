/*
 * Opens the main form in a live message loop and checks that it becomes visible and exposes the
 * expected top-level menu.
 */
using System.Linq;
using System.Windows.Forms;
using UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsMenu()
        {
            // The using block disposes the form even when an assertion throws.
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                // Pumps pending window messages so the shown form settles before its state is
                // read.
                Application.DoEvents();
                Assert.True(frm.Visible);
                Assert.NotNull(frm.MainMenuStrip);
                // Only top-level items are compared, element by element, so their count, order and
                // exact texts must all match.
                Assert.Equal(new string[] { "联系人列表", "联系人列表（全部功能）", "新建联系人/事件", "媒体列表", "媒体选择", "撰稿人列表", "新增撰稿人", "记者查询", "常用记者", "最近记者", "记者维护", "记者发稿", "事件列表", "事件与交往", "跟踪行业绑定客户", "已标记记者管理", "选择客户分类" }, frm.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            }
        }
    }
}
