using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Budget.MediaSystem.Connection.USubModel;
using Budget.MediaSystem.MediaSummary;
using PelsaVia.Connection.USubModel;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Attention (tracked industry) to client industry, checked-contact counts, client picker.
    /// </summary>
    public class AttentionTests
    {
        /// <summary>Clicks a grid cell as the mouse does (focus, then down, up, click at its centre).</summary>
        static void Click(DataGridView g, int col, int row)
        {
            // The cell must be on screen: for a cell that is not displayed this rectangle is empty
            // and the click lands at the grid's top-left corner.
            Rectangle r = g.GetCellDisplayRectangle(col, row, false);
            var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            g.Focus();
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { e });
            // Lets the messages and handlers queued by the click run before the caller checks the
            // grid.
            Application.DoEvents();
        }

        /// <summary>Runs act, closing every modal dialog (message box) it opens; waits until one has closed
        /// when wait is set. Returns how many were closed.</summary>
        static int Dialogs(Action act, bool wait = false)
        {
            int n = 0;
            using (var t = new Timer { Interval = 50 })
            {
                t.Tick += delegate
                {
                    // The modal forms are copied first because closing one changes OpenForms
                    // during the enumeration.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { f.Close(); n++; }
                };
                t.Start();
                act();
                // For actions that return before their message box shows, such as a background
                // save; without this the count could be zero.
                if (wait) Db.WaitFor(() => n > 0);
                // About 100 ms of pumping so ticks already due still close late dialogs before the
                // count is read.
                for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            }
            return n;
        }

        /// <summary>
        /// Searches nested controls too; a missing name throws IndexOutOfRangeException rather than
        /// returning null.
        /// </summary>
        static DataGridView Grid(Control c, string name) { return (DataGridView)c.Controls.Find(name, true)[0]; }

        static Form Host(Control c)
        {
            // Shown and docked so the grids are laid out; Click needs real cell rectangles.
            var f = new Form { ClientSize = new Size(1100, 700) };
            c.Dock = DockStyle.Fill;
            f.Controls.Add(c);
            f.Show();
            return f;
        }

        /// <summary>Opens UAttentionToClient on industries 1 汽车, 2 金融 and client industries I01, I02.</summary>
        static Form OpenAttention(out UAttentionToClient uc, string links = "")
        {
            Db.Clear("ctabattention", "tabindustry", "ctabclienttoattention");
            Db.Exec("insert into ctabattention(id,attention) values(1,'汽车'),(2,'金融')");
            // Three industries go in, but the wait below expects two client rows, so the 'N' row
            // is not listed.
            Db.Exec("insert into tabindustry values('N','无'),('I01','汽车制造'),('I02','银行保险')");
            if (links != "") Db.Exec("insert into ctabclienttoattention(attentionid,clientid) values" + links);
            uc = new UAttentionToClient();
            Form f = Host(uc);
            // A lambda cannot capture an out parameter, so the wait uses this copy.
            UAttentionToClient u = uc;
            Db.WaitFor(() => Grid(u, "DGAttention").Rows.Count == 2 && Grid(u, "DGClient").Rows.Count == 2);
            return f;
        }

        /// <summary>Clicks a name cell and waits for the link list it loads.</summary>
        static DataGridView LoadLinks(UAttentionToClient uc, string grid, int row)
        {
            DataGridView dgInfo = Grid(uc, "DGInfoList");
            object old = dgInfo.DataSource;
            // Column 2 holds the name; the new DataSource reference is how the reload is detected.
            Click(Grid(uc, grid), 2, row);
            Db.WaitFor(() => dgInfo.DataSource != old);
            return dgInfo;
        }

        [Fact]
        public void BindsAnIndustryToTwoClientIndustriesAndUnbindsTheTickedLink()
        {
            UAttentionToClient uc;
            using (OpenAttention(out uc))
            {
                Click(Grid(uc, "DGAttention"), 0, 0);
                Click(Grid(uc, "DGClient"), 0, 0);
                Click(Grid(uc, "DGClient"), 0, 1);
                Dialogs(() => ((Button)uc.Controls.Find("btnBind", true)[0]).PerformClick(), true);

                DataGridView dg = LoadLinks(uc, "DGAttention", 0);
                Assert.Equal(2, dg.Rows.Count);
                // tick both, untick the second (same industry): the first link goes
                Click(dg, 0, 0);
                Click(dg, 0, 1);
                Click(dg, 0, 1);
                // Row 1 stays ticked off, so its link must be the one left after 解绑.
                string strKeep = dg.Rows[1].Cells["ClientID"].Value.ToString();
                // Exactly one message box is expected from unbinding.
                Assert.Equal(1, Dialogs(() => ((Button)uc.Controls.Find("btnFree", true)[0]).PerformClick()));
                Assert.Equal(new[] { strKeep }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ClientID"].Value.ToString()));

                dg = LoadLinks(uc, "DGAttention", 0);
                Assert.Equal(new[] { strKeep }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ClientID"].Value.ToString()));
                Assert.Equal("汽车", dg.Rows[0].Cells["AttentionName"].Value);

                // untie the other link too, bind both again: 解绑 with nothing ticked unties nothing
                Click(dg, 0, 0);
                Dialogs(() => ((Button)uc.Controls.Find("btnFree", true)[0]).PerformClick());
                Dialogs(() => ((Button)uc.Controls.Find("btnBind", true)[0]).PerformClick(), true);
                Dialogs(() => ((Button)uc.Controls.Find("btnFree", true)[0]).PerformClick());
                Assert.Equal(2, LoadLinks(uc, "DGAttention", 0).Rows.Count);
            }
        }

        [Fact]
        public void BindingALinkedPairAgainAddsNoSecondLink()
        {
            UAttentionToClient uc;
            using (OpenAttention(out uc, "(2,'I02')"))
            {
                Click(Grid(uc, "DGAttention"), 0, 1);
                Click(Grid(uc, "DGClient"), 0, 1);
                Dialogs(() => ((Button)uc.Controls.Find("btnBind", true)[0]).PerformClick(), true);
                // Row 1 is I02; the pair (2,'I02') was already seeded, so a second bind must leave
                // one link.
                Assert.Equal(1, LoadLinks(uc, "DGClient", 1).Rows.Count);
            }
        }

        [Fact]
        public void ReloadingTheLinkListDropsItsTicks()
        {
            UAttentionToClient uc;
            using (OpenAttention(out uc, "(1,'I01'),(2,'I02')"))
            {
                // Ticks row 0 in I01's list; loading I02's list next must drop that tick, so 解绑
                // removes nothing.
                Click(LoadLinks(uc, "DGClient", 0), 0, 0);
                LoadLinks(uc, "DGClient", 1);
                Dialogs(() => ((Button)uc.Controls.Find("btnFree", true)[0]).PerformClick());
                // I01 still has its single link.
                Assert.Single(LoadLinks(uc, "DGClient", 0).Rows.Cast<DataGridViewRow>());
            }
        }

        [Fact]
        public void ListsStaffWithTheirCheckedContactsInTheDateRange()
        {
            Db.Clear("ctabresource_person", "tabmember", "taborgan");
            Db.Exec("insert into taborgan(id,name) values('D1','媒介部')");
            Db.Exec("insert into tabmember(id,name,deptid) values('u1','张三','D1'),('u2','李四','D1'),('u3','王五','D1')");
            // In 2024-03-01..2024-04-01 张三 has a and b checked (c is unchecked, d is in May): 2;
            // 李四 has e: 1; 王五's only row is in 2023, so he is not listed.
            Db.Exec("insert into ctabresource_person(resourcename,ischeckflag,update_id,update_time) values" +
                "('a',1,'u1','2024-03-05'),('b',1,'u1','2024-03-20'),('c',0,'u1','2024-03-06'),('d',1,'u1','2024-05-01')," +
                "('e',1,'u2','2024-03-10'),('f',1,'u3','2023-12-01')");
            var uc = new FrmManagerResourceChecked { _DSTime = "2024-03-01", _DETime = "2024-04-01" };
            using (Host(uc))
            {
                DataGridView dg = Grid(uc, "DGEventList");
                var rows = dg.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells["Name"].Value.ToString(), r => Convert.ToInt32(r.Cells["Numbers"].Value));
                Assert.Equal(2, rows.Count);
                Assert.Equal(2, rows["张三"]);
                Assert.Equal(1, rows["李四"]);
                Assert.False(dg.Columns["Update_id"].Visible);
            }
        }

        [Fact]
        public void PicksClientsByTickingThem()
        {
            Db.Clear("tabclient");
            Db.Exec("insert into tabclient(id,name,fullname) values('C01','甲汽车','甲汽车公司'),('C02','乙银行','乙银行公司'),('C03','丙药业','丙药业集团')");
            using (var frm = new FrmChooseClient())
            {
                frm.arrayList.Add(new[] { "C02", "乙银行" });
                frm.Show();
                DataGridView dg = Grid(frm, "DGClient");
                // C02 is already in arrayList, so its row opens ticked.
                Assert.Equal(true, dg.Rows[1].Cells["checkBox"].Value);
                int iDialogs = Dialogs(() =>
                {
                    // Ticks C01 and C03, then unticks C02, leaving C01 and C03 in the list.
                    Click(dg, 0, 0);
                    Click(dg, 0, 2);
                    Click(dg, 0, 1);
                });
                Assert.Equal(0, iDialogs);
                Assert.Equal(new[] { "C01", "C03" }, frm.arrayList.Cast<string[]>().Select(a => a[0]).OrderBy(s => s));
                Assert.Equal(new object[] { true, false, true }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["checkBox"].Value));
            }
        }
    }
}
