/*
 * UI tests that drive the outlet screens against the database that the Db helper points at, then
 * check both what the screens show and the rows left behind. Before each test the constructor
 * empties the outlet-related tables and seeds an admin user, a small area dictionary and three
 * subdivisions. Each test then adds outlets through Outlet, opens a form or a control from the
 * main menu, and works its controls directly. Non-public handlers and fields are reached by
 * reflection through Call and Get. A Dialogs instance is created before the form so that its timer
 * is already running when a message box or merge window would otherwise block the test.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Budget.Properties.Properties;
using PelsaVia.Connection.USubModel;
using PelsaVia.DBWeb;
using PelsaVia.Resource.SubResource;
using UI;
using UI.DBWeb;
using UI.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Outlets: the outlet list, the outlet record with its files, merging, the outlet selection list.</summary>
    public class OutletsTests
    {
        /// <summary>Closes the dialogs that open while a test runs (message boxes, and any form the test names), keeping what they showed; a button named press is clicked instead where the dialog has it.</summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Texts are kept in the order they were captured, and the tests check them by count
            /// and by index, so any extra dialog changes what the tests see.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// This is the Windows Forms timer, so Tick runs on the UI thread, including inside the
            /// modal loop of a message box that is currently open. That is how a dialog which
            /// blocks the test's own call still gets read and closed.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            /// <summary>
            /// readOther returns the text to record for a form that is not a message box, or null
            /// to leave that form open. press is the caption of the button to click instead of
            /// closing the form.
            /// </summary>
            public Dialogs(Func<Form, string> readOther = null, string press = null)
            {
                timer.Tick += delegate
                {
                    // OpenForms is copied to an array first, because closing a form changes the
                    // collection while it is being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // A message box is recognised by its type name, and its text is read from
                        // a field through Get. Any other form is handled only when readOther is
                        // given and returns text for it.
                        string text = f.GetType().Name == "MessageBoxForm" ? (string)Get(f, "msgbox_text") : readOther?.Invoke(f);
                        // A null text leaves the form alone, which is what keeps the main window
                        // and any half-loaded dialog open.
                        if (text == null) continue;
                        Texts.Add(text);
                        // Clicking a button whose caption equals press lets the dialog return that
                        // choice, as the delete test does with OK. When no button matches, the
                        // form is simply closed.
                        Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == press);
                        if (button != null) button.PerformClick(); else f.Close();
                    }
                };
                timer.Start();
            }
            /// <summary>
            /// Disposing the timer stops the polling, so dialogs that open after the using block
            /// are no longer touched.
            /// </summary>
            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>
        /// Walks up the base-type chain, because GetField with NonPublic does not return private
        /// fields declared on base classes. When no type in the chain has the field, it throws
        /// MissingFieldException.
        /// </summary>
        static object Get(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>
        /// Invokes a non-public instance method such as an event handler, with args passed as the
        /// handler's sender and event arguments in that order.
        /// </summary>
        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Searches all nested child controls and takes the first match. A name that matches
        /// nothing fails at the [0] index.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        static DataTable Query(string sql, params object[] args) { return DBSqlHelper.funFillTable(sql, args); }

        /// <summary>
        /// xUnit builds a new instance for every test, so this reset runs before each one. UserID
        /// is set to admin, the id that the save test later expects in insert_id.
        /// </summary>
        public OutletsTests()
        {
            Settings.Default.UserID = "admin";
            Db.Clear("ctaborganization", "mediasubdivision", "tabdict", "ctabresource_organization", "ctabmembercollectionorganization",
                "ctaborganizationarraydate", "updatelog");
            // tabmember is not emptied, so the admin row is upserted, which forces category '11'
            // even when the row already exists from an earlier run.
            Db.Exec("insert into tabmember(id,name,category) values('admin','管理员','11') on conflict (id) do update set category='11'");
            // The third column is the parent code, so '1301' (石家庄市) sits under '13' (河北省), while
            // '11' has no child.
            Db.Exec("insert into tabdict values('11','北京市',null),('13','河北省',null),('1301','石家庄市','13')");
            // Subdivisions '1' and '2' fall under 报纸 and '3' under 杂志. Outlets default to '2',
            // which is why an added outlet reads back as 晚报.
            Db.Exec("insert into mediasubdivision values('1','日报','报纸'),('2','晚报','报纸'),('3','新闻周刊','杂志')");
        }

        /// <summary>
        /// By default an outlet is in subdivision 2, published in 河北省, and not deleted (del 0).
        /// </summary>
        static void Outlet(string id, string name, string sub = "2", string area = "河北省", int del = 0)
        {
            Db.Exec("insert into ctaborganization(organization_id,organizationcname,subdivision_id,publishareacity,del) values(@p0,@p1,@p2,@p3,@p4)", id, name, sub, area, del);
        }

        /// <summary>
        /// Clicks a top-level menu item by its text and pumps messages once so the screen gets
        /// created. The screen is then found by a control name equal to its type name.
        /// </summary>
        static T OpenFromMenu<T>(FMainRoot frm, string text) where T : Control
        {
            frm.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            Application.DoEvents();
            return Find<T>(frm, typeof(T).Name);
        }

        [Fact]
        public void OutletListFiltersAndPages()
        {
            // 25 outlets plus one more make 26 rows. At 10 rows per page that gives 3 pages, and
            // the last page holds 26 − 20 = 6 rows.
            for (int i = 1; i <= 25; i++) Outlet(i.ToString(), "Media " + i.ToString("00"));
            Outlet("26", "北方日报", "1");
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UResource u = OpenFromMenu<UResource>(frm, "媒体列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                Find<TextBox>(u, "txtRowNumber").Text = "10";
                // button1 runs the search, which also applies the row count typed into
                // txtRowNumber.
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal("共26条记录", Find<Label>(u, "labTotalNumber").Text);
                Assert.Equal("共3页", Find<Label>(u, "labPageNumber").Text);
                Assert.Equal(10, grid.Rows.Count);
                Call(u, "linkButtonL_LinkClicked", null, null);
                Assert.Equal(6, grid.Rows.Count);
                // A zero, an overlong number and a full-width digit are each tried as a jump
                // target. None of them moves the list off page 3.
                foreach (string page in new[] { "0", "12345678901", "２" })
                {
                    Find<TextBox>(u, "txtJunmPage").Text = page;
                    Call(u, "linkButtonJump_LinkClicked", null, null);
                    Assert.Equal("当前第3页", Find<Label>(u, "labCurrentPage").Text);
                }
                Assert.Equal(6, grid.Rows.Count);
                Assert.Equal("媒体名称", grid.Columns["MediaCName"].HeaderText);
                Assert.False(grid.Columns["MediaID"].Visible);
                // The name filter narrows the list to the single matching outlet and resets the
                // current page to 1.
                Find<TextBox>(u, "txtMediaName").Text = "北方";
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal("北方日报", grid.Rows.Cast<DataGridViewRow>().Single().Cells["MediaCName"].Value);
                Assert.Equal("日报", grid.Rows[0].Cells["SubDivisionName"].Value);
                Assert.Equal("当前第1页", Find<Label>(u, "labCurrentPage").Text);
            }
        }

        [Fact]
        public void AddAnOutletThenEditIt()
        {
            using (Dialogs dialogs = new Dialogs())
            {
                // Insert mode starts with an empty record, so the first OK is expected to produce
                // only the empty-name message.
                using (FMediaNewInfo frm = new FMediaNewInfo { funFlag = FMediaNewInfo.FunFlag.isInsert })
                {
                    frm.Show();
                    Find<Button>(frm, "btnOK").PerformClick();
                    Assert.Equal(new[] { "名称不能为空" }, dialogs.Texts);
                    Find<TextBox>(frm, "txtName").Text = "北方日报";
                    // These indices are the choices that the row read at 197 shows as stored: 河北省
                    // and 石家庄市 for the areas, and subdivision '2' for the subtype.
                    Find<ComboBox>(frm, "cBoxMainArea").SelectedIndex = 2;
                    Find<ComboBox>(frm, "cBoxCity").SelectedIndex = 1;
                    Find<ComboBox>(frm, "cBoxType").SelectedIndex = 1;
                    Find<ComboBox>(frm, "cBoxSubType").SelectedIndex = 2;
                    Find<TextBox>(frm, "txtPublishArea").Text = "华北";
                    Find<TextBox>(frm, "txtMainType").Text = "4K";
                    Find<Button>(frm, "btnOK").PerformClick();
                    // The save completes after PerformClick returns, so the test pumps messages
                    // until the second dialog text has arrived.
                    Db.WaitFor(() => dialogs.Texts.Count == 2);
                    Assert.Equal("保存成功", dialogs.Texts[1]);
                }
                // The generated organization_id is read back by name, then used to reopen the
                // record and to look up its update log.
                DataRow dr = Query("select organization_id,subdivision_id,publishareacity,publishcity,launcharea,insert_id from ctaborganization where organizationcname='北方日报'").Rows[0];
                // Skip(1) drops the generated id. publishcity holds the city combo's choice,
                // launcharea holds txtPublishArea, and insert_id holds the current UserID.
                Assert.Equal(new object[] { "2", "河北省", "石家庄市", "华北", "admin" }, dr.ItemArray.Skip(1).ToArray());
                using (FMediaNewInfo frm = new FMediaNewInfo { funFlag = FMediaNewInfo.FunFlag.isQuery, strMediaID = (string)dr[0] })
                {
                    frm.Show();
                    // Query mode loads the record asynchronously, so the test waits until the name
                    // field has been filled before editing.
                    Db.WaitFor(() => Find<TextBox>(frm, "txtName").Text == "北方日报");
                    Assert.Equal("晚报", Find<ComboBox>(frm, "cBoxSubType").Text);
                    Find<TextBox>(frm, "txtAddress").Text = "中山路1号";
                    Find<Button>(frm, "btnChange").PerformClick();
                    Db.WaitFor(() => dialogs.Texts.Count == 3);
                    Assert.Equal("保存成功", dialogs.Texts[2]);
                }
                // pageletternum holds what was typed into txtMainType on insert, and the edit
                // leaves it in place.
                Assert.Equal(new object[] { "中山路1号", "4K" }, Query("select address,pageletternum from ctaborganization where organization_id=@p0", dr[0]).Rows[0].ItemArray);
                // The insert and the later change each write one updatelog row, 新增 and then 更新, in
                // id order.
                Assert.Equal(new object[] { "新增", "更新" }, Query("select type from updatelog where objectid=@p0 order by id", dr[0]).Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            }
        }

        [Fact]
        public void AttachAFileToAnOutletAndListIt()
        {
            Outlet("9001", "北方日报");
            // FileStore is process-wide settings state, so the old value is kept and put back in
            // finally, even when an assertion fails.
            string store = Settings.Default.FileStore, file = Path.GetTempFileName();
            File.WriteAllText(file, "版面排期");
            Settings.Default.FileStore = Path.Combine(Path.GetTempPath(), "outlet-files");
            try
            {
                using (Dialogs dialogs = new Dialogs())
                using (FMediaNewInfo frm = new FMediaNewInfo { funFlag = FMediaNewInfo.FunFlag.isQuery, strMediaID = "9001" })
                {
                    frm.Show();
                    // The outlet form's first control is the USubResource panel whose private
                    // upload method is called.
                    USubResource sub = (USubResource)frm.Controls[0];
                    Db.WaitFor(() => Find<TextBox>(frm, "txtName").Text == "北方日报");
                    // The upload kind is a non-public nested enum, so it is looked up and parsed
                    // by name to build the argument.
                    Type kind = typeof(USubResource).GetNestedType("UpLoadFile", BindingFlags.NonPublic);
                    Call(sub, "subFileUpload", file, Enum.Parse(kind, "IsArrayDate"));
                    Db.WaitFor(() => dialogs.Texts.Contains("上传成功"));
                    // After one upload, the field reports the count of attached files.
                    Assert.Equal("已上传1", Find<TextBox>(frm, "txtArrayDate").Text);
                }
                using (FrmShowUpfile frm = new FrmShowUpfile { fileMode = FrmShowUpfile.FileMode.IsArrayDate, strProID = "9001" })
                {
                    frm.Show();
                    DataGridView grid = Find<DataGridView>(frm, "DGClientList");
                    Db.WaitFor(() => grid.Rows.Count > 0);
                    // FileName keeps the uploaded file's original full path, while Name is the
                    // stored file's name under FileStore, whose content must match what was
                    // written.
                    Assert.Equal(file, grid.Rows[0].Cells["FileName"].Value);
                    Assert.Equal("版面排期", File.ReadAllText(Path.Combine(Settings.Default.FileStore, (string)grid.Rows[0].Cells["Name"].Value)));
                }
            }
            finally
            {
                Settings.Default.FileStore = store;
            }
        }

        [Fact]
        public void MergeTwoOutlets()
        {
            // Setup for the merge: 9101 is kept, and 9102 has the address and launch area that
            // 9101 lacks. Resource 1 is linked to both outlets and resource 2 only to 9102, and
            // 9102 is in admin's collection.
            Outlet("9101", "北方日报");
            Outlet("9102", "北方日报社", "1", "北京市");
            Db.Exec("update ctaborganization set address='中山路1号',launcharea='华北' where organization_id='9102'");
            Db.Exec("update ctaborganization set pageletternum='4K' where organization_id='9101'");
            Db.Exec("insert into ctabresource_organization(resourceid,organizationid) values(1,'9101'),(1,'9102'),(2,'9102')");
            Db.Exec("insert into ctabmembercollectionorganization(memberid,organizationid) values('admin','9102')");
            using (Dialogs dialogs = new Dialogs())
            using (FrmCombiningResource frm = new FrmCombiningResource { strResourceTop = "9101", strResourceBotton = "9102" })
            {
                frm.Show();
                // Both comparison panels must have loaded their rows before the merge button is
                // pressed.
                Db.WaitFor(() => ((USubResource)Get(frm, "subResource1")).dtGet1.Rows.Count > 0 && ((USubResource)Get(frm, "subResource2")).dtGet1.Rows.Count > 0);
                Find<RadioButton>(frm, "radioButton1").Checked = true;
                Find<Button>(frm, "button1").PerformClick();
                Db.WaitFor(() => dialogs.Texts.Count > 0);
                Assert.Equal(new[] { "合并成功" }, dialogs.Texts);
            }
            // The kept outlet 9101 keeps its name, subdivision and pageletternum, and takes
            // address and launcharea from 9102. 9102 is marked del 1 rather than removed.
            Assert.Equal(new object[] { "北方日报", "中山路1号", "2", "4K", "华北", 0, 1 }, Query("select a.organizationcname,a.address,a.subdivision_id,a.pageletternum,a.launcharea,a.del,b.del from ctaborganization a,ctaborganization b where a.organization_id='9101' and b.organization_id='9102'").Rows[0].ItemArray);
            // The links move to 9101 without duplication: resource 1, linked to both outlets,
            // appears once next to resource 2.
            Assert.Equal(new object[] { 1, 2 }, Query("select resourceid from ctabresource_organization where organizationid='9101' order by 1").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            // The collection entry made on 9102 now refers to 9101.
            Assert.Equal(1, Query("select * from ctabmembercollectionorganization where organizationid='9101'").Rows.Count);
        }

        [Fact]
        public void MergingTwoTickedOutletsReloadsTheList()
        {
            Outlet("1", "北方日报");
            Outlet("2", "北方日报社");
            Outlet("3", "南方日报");
            Outlet("4", "东方日报");
            // The merge window opens while the menu item's click is still running. On the first
            // tick after the second panel has loaded, this ticks radioButton1 and clicks merge,
            // returning null to keep the window open. Once initFlag reads isNo, it returns the
            // window title so the timer closes it. The result is 合并成功 followed by 合并资源.
            using (Dialogs dialogs = new Dialogs(f =>
            {
                if (!(f is FrmCombiningResource) || ((USubResource)Get(f, "subResource2")).dtGet1.Rows.Count == 0) return null;
                RadioButton keep = Find<RadioButton>(f, "radioButton1");
                if (!keep.Checked) { keep.Checked = true; Find<Button>(f, "button1").PerformClick(); return null; }
                return (FrmCombiningResource.InitFlag)Get(f, "initFlag") == FrmCombiningResource.InitFlag.isNo ? f.Text : null;
            }))
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UResource u = OpenFromMenu<UResource>(frm, "媒体列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                Func<string[]> ids = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["MediaID"].Value).ToArray();
                // Each tick looks up the row index afresh from the MediaID column and raises the
                // checkbox column's content click for that row.
                foreach (string id in new[] { "1", "2" })
                    Call(u, "DGClientList_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["checkBox"].Index, Array.IndexOf(ids(), id)));
                ((ContextMenuStrip)Get(u, "DgContextMenu")).Items.Cast<ToolStripItem>().Single(t => t.Text == "合并资源").PerformClick();
                Assert.Equal(new[] { "合并成功", "合并资源" }, dialogs.Texts);
                // The reloaded list drops the merged outlet 2 and keeps 1, 3 and 4. Sorting makes
                // the check independent of row order.
                Assert.Equal(new[] { "1", "3", "4" }, ids().OrderBy(i => i).ToArray());
                // After the reload, no row is still ticked and the selection message is hidden.
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => true.Equals(r.Cells["checkBox"].Value));
                Assert.False(Find<Label>(u, "labMessage").Visible);
            }
        }

        [Fact]
        public void AddTickedOutletsToMyCollection()
        {
            Outlet("1", "北方日报");
            Outlet("2", "南方日报");
            using (Dialogs dialogs = new Dialogs())
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UResource u = OpenFromMenu<UResource>(frm, "媒体列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                for (int i = 0; i < 2; i++)
                    Call(u, "DGClientList_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["checkBox"].Index, i));
                Assert.Equal("当前选择 2项", Find<Label>(u, "labMessage").Text);
                ToolStripItem item = ((ContextMenuStrip)Get(u, "DgContextMenu")).Items.Cast<ToolStripItem>().Single(t => t.Text == "加入收藏");
                // The same two outlets are added twice. The first message lists them before its
                // 收藏失败 part, and the second lists them from its 已经收藏 part onward.
                item.PerformClick();
                item.PerformClick();
                string done = dialogs.Texts[0].Substring(0, dialogs.Texts[0].IndexOf("收藏失败")), again = dialogs.Texts[1].Substring(dialogs.Texts[1].IndexOf("已经收藏"));
                Assert.True(done.Contains("北方日报") && done.Contains("南方日报") && again.Contains("北方日报") && again.Contains("南方日报"), string.Join("|", dialogs.Texts));
            }
            // The second attempt adds no rows, so each outlet appears once in admin's collection.
            Assert.Equal(new object[] { "1", "2" }, Query("select organizationid from ctabmembercollectionorganization where memberid='admin' order by 1").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }

        [Fact]
        public void DeleteTheRightClickedOutletThroughTheRowMenu()
        {
            Outlet("1", "北方日报");
            Outlet("2", "南方日报");
            Outlet("3", "东方日报");
            // The delete confirmation is answered by clicking its OK button rather than by closing
            // it.
            using (Dialogs dialogs = new Dialogs(press: "OK"))
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UResource u = OpenFromMenu<UResource>(frm, "媒体列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                Func<string[]> ids = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["MediaID"].Value).ToArray();
                string[] before = ids();
                // A right click on row 1 marks that row as the target of the row menu, so Delete
                // acts on the middle outlet and leaves rows 0 and 2.
                Call(u, "DGClientList_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(1, 1, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                ((ContextMenuStrip)Get(u, "DgContextMenu")).Items.Cast<ToolStripItem>().Single(t => t.Text == "删除").PerformClick();
                Assert.Equal(new[] { "是否要将该选择项删除?" }, dialogs.Texts);
                Assert.Equal(new[] { before[0], before[2] }, ids());
                // The deletion is soft: the row stays in the table with del set to 1.
                Assert.Equal(new object[] { before[1] }, Query("select organization_id from ctaborganization where del=1").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            }
        }

        [Fact]
        public void SelectOutletsAndOpenOneInTheQueryWindow()
        {
            Outlet("1", "北方日报", "1");
            Outlet("2", "南方周末", "3", "广东省");
            // Outlet 3 is created already deleted, so the selection list starts with only the
            // other two.
            Outlet("3", "北方晚报", "2", "河北省", 1);
            using (Dialogs dialogs = new Dialogs(f => f is FMediaQuery && Find<TextBox>(f, "txtName").Text.Length > 0 ? Find<TextBox>(f, "txtName").Text : null))
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                UMediaSelectListInfo u = OpenFromMenu<UMediaSelectListInfo>(frm, "媒体选择");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                Assert.Equal(2, grid.Rows.Count);
                Find<TextBox>(u, "txtItem").Text = "北方";
                // A non-numeric row count still lets the search run, and the single match fits on
                // one page.
                Find<TextBox>(u, "txtRowNumber").Text = "ab";
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal("北方日报", grid.Rows.Cast<DataGridViewRow>().Single().Cells["MediaCName"].Value);
                Assert.Equal("共1页", Find<Label>(u, "labPageNumber").Text);
                Assert.Equal("媒体名称", grid.Columns[1].HeaderText);
                // A left click on a name cell opens FMediaQuery. The dialog handler records its
                // name only once the form has filled it in, then closes it.
                Call(u, "DGClientList_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(new[] { "北方日报" }, dialogs.Texts);
            }
        }

        [Fact]
        public void OutletListKeepsDeletedAndBoundOutletsApart()
        {
            Outlet("1", "北方日报");
            Outlet("2", "南方日报");
            Outlet("3", "东方日报", del: 1);
            Db.Exec("insert into ctabresource_organization(resourceid,organizationid) values(7,'1')");
            // These calls go straight to the data layer with NameValueCollection filters instead
            // of through a screen. The Rows methods return the count as a string.
            DBAllInfoRead db = new DBAllInfoRead();
            Func<string, string, string> rows = (del, bing) =>
            {
                NameValueCollection nv = new NameValueCollection { { "ReporterList.Del", del }, { "ReporterList.Bing", bing } };
                return db.getMediaNewAllInfoRowsByEntity(nv);
            };
            // del 0 counts outlets 1 and 2, del 1 counts only outlet 3, and Bing "1" together with
            // del 0 counts only outlet 1, the one linked to resource 7.
            Assert.Equal(new[] { "2", "1", "1" }, new[] { rows("0", ""), rows("1", ""), rows("0", "1") });
            NameValueCollection page = new NameValueCollection { { "ReporterList.Del", "0" }, { "ReporterList.Page", "0" }, { "ReporterList.Count", "20" }, { "ReporterList.Sort", "LinkRes desc" } };
            DataTable dt = db.getMediaNewAllInfoByEntity(page);
            // LinkRes is each outlet's resource-link count, read back as a long. Sorting by it in
            // descending order puts 北方日报 (1) ahead of 南方日报 (0).
            Assert.Equal(new object[] { "北方日报", 1L, "南方日报", 0L }, dt.Rows.Cast<DataRow>().SelectMany(r => new[] { r["MediaCName"], r["LinkRes"] }).ToArray());
        }

        [Fact]
        public void SelectionListMatchesTheAreaWithoutProvinceAndHidesDeletedOutlets()
        {
            Outlet("1", "北方日报", area: "河北省");
            Outlet("2", "燕赵晚报", area: "河北省", del: 1);
            Outlet("3", "北京日报", area: "北京市");
            // The filter area 河北 has no province suffix, yet it must match outlets stored as 河北省.
            NameValueCollection nv = new NameValueCollection { { "ClientList.PublishArea", "河北" }, { "ClientList.Page", "1" }, { "ClientList.Count", "20" } };
            DataTable dt = null;
            System.Collections.ArrayList users = null;
            new DBAllInfoRead().getMediaListFByEntiy(nv, ref dt, ref users);
            // Of the two 河北省 outlets, the deleted 燕赵晚报 is left out and 北京日报 does not match,
            // leaving one row and a count of "1".
            Assert.Equal("北方日报", dt.Rows.Cast<DataRow>().Single()["MediaCName"]);
            Assert.Equal("1", new DBAllInfoRead().getMediaListFRowsByEntity(nv));
        }
    }
}
