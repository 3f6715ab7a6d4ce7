/*
 * Drives the event list and the combined event-and-communication list through the main menu,
 * against data the constructor reseeds. xUnit builds a new instance for every test, so each test
 * starts from the same data. Private handlers are invoked directly through Call with null senders.
 * Dialogs runs an action while a timer records and closes the message boxes and detail windows it
 * opens, in the order they appear. The signed-in member comes from Settings.Default.UserID. The
 * last test skips the screens and calls DBAllInfoRead with a NameValueCollection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Budget.Properties.Properties;
using UI;
using UI.Comm;
using UI.DBWeb;
using UI.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Events and communications: UReporterEvent, UReporterEventAllInfo and their detail windows.</summary>
    public class EventsTests
    {
        /// <summary>
        /// Members admin (sees all) and m2; contacts 1, 2; outlets 1, 2; client 1001 (industry 1); communications 1 发布会或专访 (two contacts,
        /// project D001X1001A), 2 专题软文, 3 事件维护 by m2, 4 专题撰稿.
        /// </summary>
        public EventsTests()
        {
            // Set before any FMainRoot is built. The ordinary-member test changes it and puts it
            // back.
            Settings.Default.UserID = "admin";
            Db.Clear("tabmember", "tabindustry", "tabclient", "mediasubdivision", "ctaborganization", "ctabresource_person", "ctabcommunication", "ctabcommunication_event");
            // There are five event rows over four communications. Communication 1 has two contacts
            // at two outlets, so the event list counts 5 rows and the communication list gives it
            // PNum 2. remark holds the project code and amount the charge, which the last test's
            // filters match.
            Db.Exec("insert into tabmember(id,name,category) values('admin','管理员','11'),('m2','王五','3');" +
                "insert into tabindustry values('1','电子');insert into tabclient values('001','联想','联想集团','1');" +
                "insert into mediasubdivision values('1','日报','报纸');" +
                "insert into ctaborganization(organization_id,organizationcname,subdivision_id) values('1','经济日报','1'),('2','新浪网','1');" +
                "insert into ctabresource_person(resource_id,resourcename,mobile) values(1,'张三','139001'),(2,'李四','139002');" +
                "insert into ctabcommunication(communication_id,communication_name,mtype,memberid,insert_time,remark) values" +
                " ('1','新品发布会','发布会或专访','admin','2026-01-01','备注一'),('2','笔记本软文','专题软文','admin','2026-01-02',null)," +
                " ('3','春节走访','事件维护','m2','2026-01-03',null),('4','专题稿','专题撰稿','admin','2026-01-04',null);" +
                "insert into ctabcommunication_event(communication_id,resource_id,organization_id,remark,amount) values" +
                " ('1',1,'1','D001X1001A',5000),('1',2,'2','D001X1001A',3000),('2',1,'1','D002X2002B',1200),('3',2,'2',null,0),('4',1,'2',null,800)");
        }

        /// <summary>
        /// Searches all descendants and takes the first match. No match throws
        /// IndexOutOfRangeException, and a control of another type throws InvalidCastException.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        static void Call(object o, string method, params object[] args)
        {
            // Looks the method up by name only, so an overloaded handler would make GetMethod
            // throw AmbiguousMatchException. The tests pass null as the sender.
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        static string[] Column(DataGridView grid, string name)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
        }

        static T OpenFromMenu<T>(FMainRoot frm, string text) where T : Control
        {
            frm.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Application.DoEvents();
            // Relies on the control's Name being its type name.
            return Find<T>(frm, typeof(T).Name);
        }

        /// <summary>Runs action while a timer reads and closes the windows it opens (message boxes: their text; others: title and first grid column).</summary>
        static List<string> Dialogs(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Copied with ToArray because Close removes forms from OpenForms during the
                    // loop; the main window is never touched.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is FMainRoot)).ToArray())
                    {
                        // A message box is recorded by the text in its private msgbox_text field.
                        // Another window is recorded only once a direct child grid has rows, as
                        // its title plus the ResourceName column. A window without a filled grid
                        // is left open and checked again on the next tick.
                        if (f.GetType().Name == "MessageBoxForm")
                            texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        else if (f.Controls.OfType<DataGridView>().Any(g => g.Rows.Count > 0))
                            texts.Add(f.Text + ":" + string.Join(",", Column(f.Controls.OfType<DataGridView>().First(), "ResourceName")));
                        else
                            continue;
                        f.Close();
                    }
                };
                timer.Start();
                // Runs on the UI thread, and each modal window blocks it until the timer closes
                // that window, so texts keep the order the windows opened. The using disposes the
                // timer once the action returns.
                action();
            }
            return texts;
        }

        [Fact]
        public void EventListFiltersByPhoneAndPages()
        {
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UReporterEvent u = OpenFromMenu<UReporterEvent>(frm, "事件列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                // Five rows: one per event row, not one per communication.
                Assert.Equal("共5条记录", Find<Label>(u, "labTotalNumber").Text);
                Find<TextBox>(u, "txtRowNumber").Text = "2";
                Find<Button>(u, "button1").PerformClick();
                // 5 rows at 2 per page make pages of 2, 2 and 1.
                Assert.Equal("共3页", Find<Label>(u, "labPageNumber").Text);
                // Called with null arguments, this handler leaves a page holding just one row.
                Call(u, "linkButtonL_LinkClicked", null, null);
                Assert.Equal(new[] { "新品发布会" }, Column(grid, "EventTitle"));
                Assert.Equal("事件标题", grid.Columns["EventTitle"].HeaderText);
                Assert.False(grid.Columns["ID"].Visible);
                // Item C with 139002 searches by contact phone. Contact 2 is on communications 1
                // and 3, both at outlet 2.
                Find<ComboBox>(u, "comBoxItem").SelectedValue = "C";
                Find<TextBox>(u, "txtItem").Text = "139002";
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal(new[] { "春节走访", "新品发布会" }, Column(grid, "EventTitle"));
                Assert.Equal(new[] { "新浪网", "新浪网" }, Column(grid, "MediaCName"));
            }
        }

        [Fact]
        public void CommunicationListFiltersPagesAndSorts()
        {
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UReporterEventAllInfo u = OpenFromMenu<UReporterEventAllInfo>(frm, "事件与交往");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                // Four communications, one row each, in reverse seeding order; UserName joins the
                // member's name and id.
                Assert.Equal(new[] { "专题稿", "春节走访", "笔记本软文", "新品发布会" }, Column(grid, "EventName"));
                Assert.Equal(new[] { "管理员(admin)", "王五(m2)", "管理员(admin)", "管理员(admin)" }, Column(grid, "UserName"));
                // Row 3 is communication 1, which has two contacts.
                Assert.Equal("2", grid.Rows[3].Cells["PNum"].Value.ToString());
                Assert.False(grid.Columns["EventID"].Visible);
                // Three per page leaves one row for the last page.
                Find<TextBox>(u, "txtRowNumber").Text = "3";
                Call(u, "linkButtonLast_LinkClicked", null, null);
                Assert.Equal(new[] { "新品发布会" }, Column(grid, "EventName"));
                Assert.Equal("   交往名称", grid.Columns["EventName"].HeaderText);
                // 李 matches contact 2, who is on communications 1 and 3.
                Find<TextBox>(u, "txtLinkMan").Text = "李";
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal(new[] { "春节走访", "新品发布会" }, Column(grid, "EventName"));
                // A header click sorts by Type and marks that header with ↓, which flips the order
                // of the two rows.
                Call(u, "DGClientList_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(grid.Columns["Type"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(new[] { "新品发布会", "春节走访" }, Column(grid, "EventName"));
                Assert.Equal("类别 ↓", grid.Columns["Type"].HeaderText);
                Assert.Equal(new[] { "管理员(admin)", "王五(m2)" }, Column(grid, "UserName"));
                Find<TextBox>(u, "txtLinkMan").Text = "";
                // Amount 5000 occurs only on communication 1's first event row.
                Find<TextBox>(u, "txtAmount").Text = "5000";
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal(new[] { "新品发布会" }, Column(grid, "EventName"));
                // 筛选 keeps the sort and its arrow, so the next header click restores 类别 whole
                Assert.Equal("类别 ↓", grid.Columns["Type"].HeaderText);
                // Sorting by another column moves the arrow to that column's header.
                Call(u, "DGClientList_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(grid.Columns["EventName"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal("类别", grid.Columns["Type"].HeaderText);
                Assert.Equal("   交往名称 ↓", grid.Columns["EventName"].HeaderText);
                // a creator name that no user has finds nothing
                Find<TextBox>(u, "txtAmount").Text = "";
                Find<TextBox>(u, "txtCName").Text = "赵六";
                Find<Button>(u, "button1").PerformClick();
                Assert.Empty(grid.Rows);
            }
        }

        [Fact]
        public void DoubleClickOpensTheDetailWindowOfEachKind()
        {
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UReporterEventAllInfo u = OpenFromMenu<UReporterEventAllInfo>(frm, "事件与交往");
                List<string> texts = Dialogs(() =>
                {
                    // Rows 3 to 0 are communications 1 to 4. Each double-click in column 1 opens
                    // that kind's detail window, which Dialogs then closes. The expected list has
                    // no entry for row 0, the 专题撰稿 communication.
                    foreach (int row in new[] { 3, 2, 1, 0 })
                        Call(u, "DGClientList_CellMouseDoubleClick", null, new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                });
                Assert.Equal(new[] { "事件细节:张三,李四", "软文细节:张三", "维护细节:李四" }, texts);
            }
        }

        [Fact]
        public void BindReachesFBindingWithTheOutletsSelectedInTheOutletList()
        {
            // The outlet selection is static state on C_Comm and is emptied first, so the bind
            // item answers with a message box.
            C_Comm.ArrayListOrganization = new ArrayList();
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UReporterEventAllInfo u = OpenFromMenu<UReporterEventAllInfo>(frm, "事件与交往");
                ToolStripItem bind = Find<DataGridView>(u, "DGClientList").ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "绑定");
                Assert.Equal(new[] { "没有选中的信息" }, Dialogs(bind.PerformClick));
                // One outlet is chosen, and then the list is opened again before binding.
                C_Comm.ArrayListOrganization = new ArrayList { new C_Comm.MediaInfo { MediaID = "1", MediaName = "经济日报" } };
                u = OpenFromMenu<UReporterEventAllInfo>(frm, "事件与交往");
                // This time Dialogs records nothing, and FBinding stays open as a window owned by
                // the main form.
                Assert.Empty(Dialogs(Find<DataGridView>(u, "DGClientList").ContextMenuStrip.Items[0].PerformClick));
                FBinding fb = frm.OwnedForms.OfType<FBinding>().Single();
                // Lets FBinding finish loading before its grid, found among all descendants, is
                // read.
                Application.DoEvents();
                Assert.Equal(new[] { "经济日报" }, Column(Find<DataGridView>(fb, "DGInsitution"), "OrganizationName"));
                fb.Close();
            }
        }

        [Fact]
        public void OrdinaryMembersSeeOnlyTheirOwnCommunicationsWithoutRemarks()
        {
            // m2 has category '3' in the seed and owns only communication 3.
            Settings.Default.UserID = "m2";
            try
            {
                using (FMainRoot frm = new FMainRoot())
                {
                    frm.Show();
                    DataGridView grid = Find<DataGridView>(OpenFromMenu<UReporterEventAllInfo>(frm, "事件与交往"), "DGClientList");
                    Assert.Equal(new[] { "春节走访" }, Column(grid, "EventName"));
                    // The Remark column is hidden for this member.
                    Assert.False(grid.Columns["Remark"].Visible);
                }
            }
            finally { Settings.Default.UserID = "admin"; }
        }

        [Fact]
        public void TypeMaintenanceAlsoFindsEventMaintenanceAndClientAndAmountFiltersMatchTheProjects()
        {
            // Builds the query a screen would send: page 1 of 10 plus one ReporterList filter key.
            // It returns the EventName of each row.
            Func<string, string, string[]> names = (key, value) =>
            {
                NameValueCollection nv = new NameValueCollection { { "ReporterList.Page", "1" }, { "ReporterList.Count", "10" }, { "ReporterList." + key, value } };
                return new DBAllInfoRead().getNewReporterEventByEntity(nv).Rows.Cast<System.Data.DataRow>().Select(r => (string)r["EventName"]).ToArray();
            };
            Assert.Equal(new[] { "春节走访" }, names("Type", "维护"));
            // 1001 occurs in the project code D001X1001A on both of communication 1's event rows,
            // yet that communication is listed only once.
            Assert.Equal(new[] { "新品发布会" }, names("ClientID", "1001"));
            // A non-numeric charge finds nothing rather than failing.
            Assert.Empty(names("Charge", "abc"));
            // 1200.00 matches the stored 1200, so the charge is compared as a number.
            Assert.Equal(new[] { "笔记本软文" }, names("Charge", "1200.00"));
        }
    }
}
