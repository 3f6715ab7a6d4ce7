/*
 * UI tests for the contact lists: frequent, recent and looked-up contacts, maintenance records and
 * a contact's publications. Before each test the constructor empties the contact and communication
 * tables and seeds admin, one subdivision and two outlets. It also clears
 * C_Comm.ArrayListReporter, a static list that survives between tests. Contact links a person to
 * an outlet, and Communication adds a dated record with one amount per listed contact. Screens are
 * opened from the main menu and taken from panelMain. ClickCell closes the modal dialog that a
 * cell click opens, by polling from a timer that runs inside the dialog's own loop.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UI;
using UI.Comm;
using UI.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Looked-up, frequent and recent contacts, maintenance records, a contact's publications.</summary>
    public class ReporterListsTests
    {
        public ReporterListsTests()
        {
            Db.Clear("ctabresource_person", "ctabresource_organization", "ctaborganization", "mediasubdivision", "ctabcommunication",
                "ctabcommunication_event", "ctabresource_query", "ctabresource_publish");
            Db.Exec("insert into tabmember(id,name) values('admin','管理员') on conflict (id) do update set name='管理员'");
            Db.Exec("insert into mediasubdivision values('1','日报','报纸')");
            Db.Exec("insert into ctaborganization(organization_id,organizationcname,subdivision_id,publishareacity) values('101','北方日报','1','河北省'),('102','南方周刊','1','广东省')");
            // This static list holds the ticked contacts that the publication screen reads, so a
            // selection left by one test would change another.
            C_Comm.ArrayListReporter.Clear();
        }

        static void Contact(int id, string name, string media)
        {
            // Each contact gets the same mobile '139', which appears in the record dialog's text.
            Db.Exec("insert into ctabresource_person(resource_id,resourcename,mobile) values(@p0,@p1,'139')", id, name);
            Db.Exec("insert into ctabresource_organization(resourceid,organizationid) values(@p0,@p1)", id, media);
        }

        /// <summary>A communication of the type with the contacts, months ago, each at the amount.</summary>
        static void Communication(string id, string type, int months, decimal amount, params int[] contacts)
        {
            // The name is 事由 followed by the id, and insert_time lies the given number of months
            // before now. Only communication '1' is marked 已付, and every other one is 未付.
            Db.Exec("insert into ctabcommunication(communication_id,communication_name,type,mtype,memberid,insert_time,mark,invoice,status,currency) " +
                "values(@p0,'事由'||@p0,@p1,'宴请','admin',now()-make_interval(months=>@p2),'说明','有',case when @p0='1' then '已付' else '未付' end,'现金')", id, type, months);
            // One event row per contact, all at the same amount and all booked against outlet 101,
            // whatever outlet the contact belongs to.
            foreach (int c in contacts)
                Db.Exec("insert into ctabcommunication_event(communication_id,resource_id,organization_id,amount) values(@p0,@p1,'101',@p2)", id, c, amount);
        }

        static T Open<T>(FMainRoot frm, string text) where T : Control
        {
            frm.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Application.DoEvents();
            // The opened screen is taken as panelMain's first child control rather than found by
            // name.
            return (T)frm.Controls.Find("panelMain", false)[0].Controls[0];
        }

        static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Returns every row's cell value as text, in grid order.
        /// </summary>
        static string[] Column(DataGridView g, string name) { return g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value.ToString()).ToArray(); }

        /// <summary>Clicks the grid cell (the list's CellMouseClick); the dialog it opens is read by read and closed.</summary>
        static string ClickCell(Control u, int col, int row, Func<Form, string> read)
        {
            string text = null;
            // The timer is started before the click because the click handler shows a modal dialog
            // and returns only after it closes. Ticks run inside that modal loop, read the dialog
            // and close it. When no modal form appears, the result stays null.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal);
                    if (f != null) { text = read(f); f.Close(); }
                };
                timer.Start();
                Call(u, "DGClientList_CellMouseClick", null, new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            }
            return text;
        }

        [Fact]
        public void FrequentContactOpensRecordAndOutletAndIsCountedAsLookedUp()
        {
            Contact(1, "张三", "101");
            Contact(2, "李四", "102");
            // 李四 is in both records (2 records, 100 + 300 = 400), while 张三 is only in the first (1
            // record, 100). Record 2 is 8 months old, and both contacts show 1 under M3.
            Communication("1", "event", 1, 100, 1, 2);
            Communication("2", "maint", 8, 300, 2);
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UKeeperOften u = Open<UKeeperOften>(frm, "常用记者");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                Assert.Equal(new[] { "李四", "张三" }, Column(grid, "ReporterName"));
                Assert.Equal(new[] { "2", "1" }, Column(grid, "TAmount"));
                Assert.Equal(new[] { "1", "1" }, Column(grid, "M3"));
                Assert.Equal(new[] { "400.00", "100.00" }, Column(grid, "Total"));
                Assert.Equal("联系人", grid.Columns["ReporterName"].HeaderText);
                Assert.False(grid.Columns["ReporterID"].Visible);
                // A non-numeric jump target leaves the list on page 1.
                Find<TextBox>(u, "txtJunmPage").Text = "x";
                Call(u, "linkButtonJump_LinkClicked", null, null);
                Assert.Equal("第1页", Find<Label>(u, "labCurrentPage").Text);
                // Column 1 opens the contact's record, read from its name, outlet and mobile
                // fields. Column 2 opens the outlet view, identified by its title.
                Assert.Equal("李四 南方周刊 139", ClickCell(u, 1, 0, f => string.Join(" ", new[] { "txtReporterName", "txtMediaCName", "txtMobile" }.Select(n => Find<TextBox>(f, n).Text))));
                Assert.Equal("查看媒体", ClickCell(u, 2, 1, f => f.Text));
                // More clicks before the query list: in all, row 0 (李四) is clicked twice in column
                // 1, and row 1 (张三) once in column 1 and once in column 2. The query list then
                // shows RCount 2 and 1.
                ClickCell(u, 1, 1, f => "");
                ClickCell(u, 1, 0, f => "");
                UReporterQuery q = Open<UReporterQuery>(frm, "记者查询");
                DataGridView g = Find<DataGridView>(q, "DGClientList");
                Assert.Equal(new[] { "李四", "张三" }, Column(g, "ReporterName"));
                Assert.Equal(new[] { "2", "1" }, Column(g, "RCount"));
                Assert.Equal("共2条记录", Find<Label>(q, "labTotalNumber").Text);
            }
        }

        [Fact]
        public void RecentContactsPageKeepingTheirColumns()
        {
            // 25 contacts share one communication. At 20 rows per page that gives 2 pages, and the
            // last page shows 5 rows starting at 联系人21.
            for (int i = 1; i <= 25; i++) Contact(i, "联系人" + i.ToString("00"), "101");
            Communication("1", "event", 1, 10, Enumerable.Range(1, 25).ToArray());
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UReporterLaster u = Open<UReporterLaster>(frm, "最近记者");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                Assert.Equal("共2页", Find<Label>(u, "labPageNumber").Text);
                Assert.Equal(20, grid.Rows.Count);
                Call(u, "linkButtonLast_LinkClicked", null, null);
                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal("联系人21", grid.Rows[0].Cells["ReporterName"].Value);
                Assert.False(grid.Columns["MediaID"].Visible);
                Assert.Equal("媒体名称", grid.Columns["MediaCName"].HeaderText);
            }
        }

        [Fact]
        public void MaintenanceRecordsFilterByTypeAndInvoice()
        {
            Contact(1, "张三", "101");
            // Two maint records and one event record. Record 2 is changed to a gift (礼品) with no
            // invoice, and the event record does not appear in the list.
            Communication("1", "maint", 1, 300, 1);
            Communication("2", "maint", 2, 50, 1);
            Communication("3", "event", 1, 80, 1);
            Db.Exec("update ctabcommunication set mtype='礼品',invoice='无' where communication_id='2'");
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UReporterMaintain u = Open<UReporterMaintain>(frm, "记者维护");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                grid.Refresh();
                Application.DoEvents();
                Assert.Equal(new[] { "事由1", "事由2" }, Column(grid, "MReason"));
                Assert.Equal(new[] { "300.00", "50.00" }, Column(grid, "Charge"));
                Assert.Equal("管理员", grid.Rows[0].Cells["UserName"].Value);
                // The text filter 礼 matches only record 2's type.
                Find<TextBox>(u, "txtItem").Text = "礼";
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal(new[] { "事由2" }, Column(grid, "MReason"));
                Assert.Equal("维护事由", grid.Columns["MReason"].HeaderText);
                Find<TextBox>(u, "txtItem").Text = "";
                // With the text cleared, the second comboBox entry leaves only record 1, the one
                // with an invoice.
                Find<ComboBox>(u, "comBoxType").SelectedIndex = 1;
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal(new[] { "事由1" }, Column(grid, "MReason"));
            }
        }

        [Fact]
        public void PublicationsOfTheTickedContactAreListed()
        {
            Contact(1, "张三", "101");
            Contact(2, "李四", "101");
            // Contact 1 has two publications and contact 2 has one.
            Db.Exec("insert into ctabresource_publish(resourceid,publishtitle,publishcount,status,mode) values(1,'新品评测',2,'已付','策划'),(1,'行业专栏',0,'未付','专栏'),(2,'市场报告',1,'已付','策划')");
            // Marking 张三 as the ticked contact is what limits the publication screen to his two
            // titles.
            C_Comm.ArrayListReporter.Add(new C_Comm.ReporterInfo { strReporterID = "1", strReporterName = "张三" });
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                frm.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "记者发稿").PerformClick();
                Application.DoEvents();
                // The menu opens FReporterPublish as a separate window, so it is found among the
                // open forms and disposed at the end.
                using (FReporterPublish f = Application.OpenForms.OfType<FReporterPublish>().Single())
                {
                    UReporterPublish u = (UReporterPublish)f.Controls[0];
                    DataGridView grid = Find<DataGridView>(u, "DGClientList");
                    Assert.Equal(new[] { "新品评测", "行业专栏" }, Column(grid, "PublishTitle"));
                    // The second entry of comBoxAttention leaves only 新品评测, the paid one of 张三's
                    // two publications.
                    Find<ComboBox>(u, "comBoxAttention").SelectedIndex = 1;
                    Find<Button>(u, "button1").PerformClick();
                    Assert.Equal(new[] { "新品评测" }, Column(grid, "PublishTitle"));
                    Assert.Equal("发表次数", grid.Columns["PublishCount"].HeaderText);
                }
            }
        }
    }
}
