/*
 * Drives the contact list controls through the main window's menu and checks both what their grids
 * show and what reaches the database. xUnit builds a new instance for every test, so each test
 * starts from the constructor's seed rows with admin signed in. Call and Get reach private
 * handlers and fields by reflection, so tests can raise grid events and menu clicks directly.
 * Dialogs answers message boxes and hands other modal forms to a callback, so actions that open a
 * modal window do not block the test. The last tests skip the UI and call the data-layer list
 * queries through FirstPage.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Budget.Properties.Properties;
using NPOI.HSSF.UserModel;
using PelsaVia.Connection.USubModel;
using PelsaVia.DBWeb;
using UI;
using UI.DBWeb;
using UI.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Contact lists: UListKeeper and UReporterListAllFunction with the windows they open.</summary>
    public class ContactListTests
    {
        /// <summary>Closes message boxes (keeping their texts) and hands every other modal form, once, to act (run after it is shown).</summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Message box texts in the order the timer found them; tests read Texts[0], Texts[1]
            /// or Texts.Single(), so the order matters.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// This is the Windows Forms timer, so Tick runs on the UI thread whenever messages are
            /// pumped, including inside a modal dialog's own loop; that is how it gets control
            /// while ShowDialog or a message box is still blocking the test.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            /// <summary>
            /// Without this set, every 50 ms tick would queue act again for a modal form that is
            /// still open.
            /// </summary>
            readonly HashSet<Form> seen = new HashSet<Form>();
            /// <summary>
            /// With act null, only message boxes are handled; other modal forms are left open.
            /// </summary>
            public Dialogs(Action<Form> act = null)
            {
                timer.Tick += delegate
                {
                    // ToArray takes a snapshot because answering or closing a form changes
                    // Application.OpenForms during the loop. Message boxes are matched by runtime
                    // type name. Setting DialogResult closes the modal box. BeginInvoke queues act
                    // on the form's message loop instead of running it inside the tick.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.GetType().Name == "MessageBoxForm") { Texts.Add((string)Get(f, "msgbox_text")); f.DialogResult = DialogResult.OK; }
                        else if (act != null && f.Modal && seen.Add(f)) f.BeginInvoke(act, f);
                };
                // The timer starts at once, so a Dialogs instance must exist before the click that
                // opens the dialog it has to handle.
                timer.Start();
            }
            /// <summary>
            /// In the nested using blocks this is disposed before FMainRoot, so the timer stops
            /// before the main form goes away.
            /// </summary>
            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>
        /// Looks up an instance field of any visibility by name and returns its value.
        /// </summary>
        static object Get(object o, string field)
        {
            // The walk goes up through base types because GetField with NonPublic does not return
            // private fields declared on a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return fi.GetValue(o);
            }
            // If no type in the chain has the field, the test fails with the field's name.
            throw new MissingFieldException(field);
        }

        /// <summary>
        /// Invokes a private instance event handler declared on the object's runtime type, passing
        /// a null sender and args as the event arguments.
        /// </summary>
        static void Call(object o, string method, object args)
        {
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new[] { null, args });
        }

        /// <summary>
        /// Searches all nested controls and takes the first control with that name; if none
        /// matches, indexing [0] throws.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        /// <summary>Contact names on the first page of a list member, given ReporterList.* keys and values in pairs.</summary>
        static string[] FirstPage(Func<NameValueCollection, DataTable> member, params string[] keys)
        {
            // The defaults are page 1, ten rows and sorting by reporterid. Set replaces a default
            // when the same key is passed. For example, FirstPage(find, "Dep", "D001", "Name",
            // "u2") adds ReporterList.Dep=D001 and ReporterList.Name=u2 to the three defaults.
            NameValueCollection nv = new NameValueCollection { { "ReporterList.Page", "1" }, { "ReporterList.Count", "10" }, { "ReporterList.Sort", "reporterid" } };
            // keys must alternate key and value; an odd count makes keys[i + 1] run past the end.
            for (int i = 0; i < keys.Length; i += 2) nv.Set("ReporterList." + keys[i], keys[i + 1]);
            // The cast to string requires every row to have a non-null ReporterName.
            return member(nv).Rows.Cast<DataRow>().Select(r => (string)r["ReporterName"]).ToArray();
        }

        static DataTable Query(string sql) { return DBSqlHelper.funFillTable(sql); }

        /// <summary>
        /// Convert.ToString turns a null cell into "", which is why an empty trailing entry can
        /// show up in expected arrays.
        /// </summary>
        static string[] Names(DataGridView grid, string column = "ReporterName")
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        public ContactListTests()
        {
            // The chained assignment signs admin in for both the settings and C_Comm's user and
            // login ids.
            Settings.Default.UserID = UI.Comm.C_Comm.UserID = UI.Comm.C_Comm.UserLoginID = "admin";
            Db.Clear("tabmember", "ctabtrial", "taborgan", "tabindustry", "tabclient", "tabproject", "ctabattention", "ctabresource_person",
                "ctabresource_organization", "ctabresource_attention", "ctaborganization", "ctabcommunication", "ctabcommunication_event",
                "ctabmygroup", "ctabmembercollectionresource", "ctabmyquanzilist", "ctabauditsheet", "updatelog");
            // Seed data: two members in department D001, admin (category 11) and u2 (category 3).
            // There are five contacts. 孙七 has del=1, leaving four live rows, hence "共4条记录". 赵丽 has
            // ischeckflag=1, and 钱宇 is the only Author row. Contacts 1 and 3 link to 北方日报 (河北省)
            // and contact 2 to 南方周末 (广东省). A communication event by u2 ties 王五 to project
            // D001-A001 of client 001. Group 金融圈 belongs to admin with flag 0; 旧收藏 belongs to u2
            // with flag 1.
            Db.Exec("insert into taborgan values('D001','市场部',2);" +
                "insert into tabmember(id,name,deptid,category) values('admin','管理员','D001','11'),('u2','李四','D001','3');" +
                "insert into tabindustry values('A','金融'),('B','汽车');" +
                "insert into tabclient values('001','甲银行','甲银行股份','A'),('002','乙汽车','乙汽车集团','B');" +
                "insert into tabproject values('D001-A001','甲银行发布会','001');" +
                "insert into ctabattention(id,attention) values(1,'财经');" +
                "insert into ctaborganization(organization_id,organizationcname,publishareacity) values('1','北方日报','河北省'),('2','南方周末','广东省');" +
                "insert into ctabresource_person(resource_id,resourcename,sex,mobile,tel_o,alignment,tablename,cooperation,del,ischeckflag) values" +
                " (1,'王伟','男','13800000001','','联系人','reporter','编辑记者',0,0),(2,'赵丽','女','13800000002','','联系人','reporter','媒体广告部',0,1)," +
                " (3,'王五','男','13800000003','010-9','联系人','reporter','编辑记者',0,0),(4,'钱宇','女','13800000004','','撰稿人','Author','广告公司',0,0)," +
                " (5,'孙七','男','13800000005','','联系人','reporter','',1,0);" +
                "insert into ctabresource_organization(resourceid,organizationid) values(1,'1'),(2,'2'),(3,'1');" +
                "insert into ctabresource_attention(resourceid,attentionid) values(2,1);" +
                "insert into ctabcommunication(communication_id,type,memberid) values('1','event','u2');" +
                "insert into ctabcommunication_event(communication_id,resource_id,organization_id,remark) values('1',3,'1','D001-A001');" +
                "insert into ctabmygroup(iid,groupname,memberid,flag) values(1,'金融圈','admin',0),(2,'旧收藏','u2',1);" +
                "insert into ctabauditsheet(auditid,memberid,auditflag,groupid,appmemberid,appmembername) values('a1','admin',3,1,'u2','李四'),('a2','admin',1,1,'u2','李四')");
        }

        /// <summary>
        /// Opens a list control by clicking the top-level menu item with the given text. Showing
        /// the form first creates its handle, so BeginInvoke and DoEvents have a message loop to
        /// work with.
        /// </summary>
        static T Open<T>(FMainRoot frm, string text) where T : Control
        {
            frm.Show();
            frm.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
            // Lets the queued work from the click run, so the control exists before the search.
            Application.DoEvents();
            // The control is found by a name equal to its class name, e.g. "UListKeeper".
            return Find<T>(frm, typeof(T).Name);
        }

        /// <summary>A left click on the header of column col of the list's DGClientList.</summary>
        static void SortBy(Control u, int col)
        {
            // Row index -1 with the left button stands for a click on the column header.
            Call(u, "DGClientList_ColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(col, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        /// <summary>Ticks the contacts' select boxes, as clicks on the "选择" cells do.</summary>
        static void Tick(Control u, params string[] names)
        {
            // Each name must be on the grid's current page; Array.IndexOf returns -1 otherwise.
            DataGridView grid = Find<DataGridView>(u, "DGClientList");
            foreach (string name in names)
                Call(u, "DGClientList_CellContentClick", new DataGridViewCellEventArgs(grid.Columns["checkBox"].Index, Array.IndexOf(Names(grid), name)));
        }

        /// <summary>
        /// The test changes the page size, clicks the search button (button1) and checks the record
        /// and page labels, the name and outlet filters, the header sort arrows and the query-type
        /// combo.
        /// </summary>
        [Fact]
        public void ContactListSearchesFiltersPagesAndSorts()
        {
            using (FMainRoot frm = new FMainRoot())
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                // Four live contacts: the deleted 孙七 is not counted.
                Assert.Equal("共4条记录", Find<Label>(u, "labTotalNumber").Text);
                Find<TextBox>(u, "txtRowNumber").Text = "3";
                Find<Button>(u, "button1").PerformClick();
                // Four records at three per page: 4 / 3 rounds up to 2 pages, so the last page
                // holds one row, 王伟.
                Assert.Equal("共2页", Find<Label>(u, "labPageNumber").Text);
                Assert.Equal(3, grid.Rows.Count);
                Call(u, "linkButtonLast_LinkClicked", null);
                Assert.Equal(new[] { "王伟" }, Names(grid));
                // "1a" is not a number; the asserted grid after the jump is unchanged from the
                // last page.
                Find<TextBox>(u, "txtJunmPage").Text = "1a";
                Call(u, "linkButtonJump_LinkClicked", null);
                Assert.Equal(new[] { "王伟" }, Names(grid));
                Assert.Equal("联系人", grid.Columns["ReporterName"].HeaderText);
                Assert.False(grid.Columns["ReporterID"].Visible);

                // A name no contact has gives zero records; "王" then matches 王五 and 王伟.
                Find<TextBox>(u, "txtReporterName").Text = "无此人";
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal("共0条记录", Find<Label>(u, "labTotalNumber").Text);
                Find<TextBox>(u, "txtReporterName").Text = "王";
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal(new[] { "王五", "王伟" }, Names(grid));
                // Both 王 contacts link to 北方日报, so adding the outlet filter "北方" keeps both, and
                // LinkRes shows "1".
                Find<ComboBox>(u, "cBoxBind").SelectedIndex = 1;
                Find<TextBox>(u, "txtInstitution").Text = "北方";
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal(new[] { "王五", "王伟" }, Names(grid));
                Assert.Equal("1", grid.Rows[0].Cells["LinkRes"].Value.ToString());

                // The filters are cleared and the page size set back to 10, so all four mobiles
                // are in the grid before sorting.
                Find<TextBox>(u, "txtReporterName").Text = "";
                Find<TextBox>(u, "txtInstitution").Text = "";
                Find<ComboBox>(u, "cBoxBind").SelectedIndex = 0;
                Find<TextBox>(u, "txtRowNumber").Text = "10";
                Find<Button>(u, "button1").PerformClick();
                int col = grid.Columns["Mobile"].Index;
                // The first header click sorts descending and adds " ↓" to the header text; the
                // second click reverses the order, so 13800000001 comes first.
                SortBy(u, col);
                Assert.Equal(new[] { "13800000004", "13800000003", "13800000002", "13800000001" }, Names(grid, "Mobile"));
                Assert.Equal("手机号 ↓", grid.Columns[col].HeaderText);
                SortBy(u, col);
                Assert.Equal("13800000001", grid.Rows[0].Cells["Mobile"].Value);

                // The query combo's third entry leaves only 钱宇, the one seeded Author contact.
                Find<ComboBox>(u, "cBoxQuery").SelectedIndex = 2;
                Find<Button>(u, "button1").PerformClick();
                Assert.Equal(new[] { "钱宇" }, Names(grid));
            }
        }

        [Fact]
        public void AHeaderSortKeepsThePageSizeAndTheTicks()
        {
            // generate_series adds contacts 6 to 65: 60 extra live rows, 64 in all, so the list
            // has several pages.
            Db.Exec("insert into ctabresource_person(resource_id,resourcename,mobile,alignment,tablename,del,ischeckflag) select i,'联系人'||i,'139'||i,'联系人','reporter',0,0 from generate_series(6,65) i");
            using (FMainRoot frm = new FMainRoot())
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                // size is the row count of the first page. The header sort runs while the last
                // page is shown, and the grid must still show that many rows afterwards.
                int size = grid.Rows.Count;
                Call(u, "linkButtonLast_LinkClicked", null);
                SortBy(u, grid.Columns["Mobile"].Index);
                Assert.Equal(size, grid.Rows.Count);

                UReporterListAllFunction all = Open<UReporterListAllFunction>(frm, "联系人列表（全部功能）");
                grid = Find<DataGridView>(all, "DGClientList");
                // A page size of 100 puts all 64 contacts on one page, so any tick stays visible
                // after the sort.
                Find<TextBox>(all, "txtRowNumber").Text = "100";
                Find<Button>(all, "button1").PerformClick();
                Tick(all, "王伟");
                SortBy(all, grid.Columns["Mobile"].Index);
                // Only rows whose checkBox cell holds true count as ticked; after sorting by
                // mobile the one tick must still be on 王伟.
                Assert.Equal(new[] { "王伟" }, grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells["checkBox"].Value)).Select(r => r.Cells["ReporterName"].Value).ToArray());
            }
        }

        /// <summary>
        /// A click on the CheckFlag cell flips the stored flag. 王伟 goes from 0 to 1 in the grid and
        /// in ischeckflag, and the seeded 1 of 赵丽 goes back to 0.
        /// </summary>
        [Fact]
        public void MarkingAContactAsWrongStoresTheFlag()
        {
            using (FMainRoot frm = new FMainRoot())
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                int row = Array.IndexOf(Names(grid), "王伟");
                Call(u, "DGClientList_CellContentClick", new DataGridViewCellEventArgs(grid.Columns["CheckFlag"].Index, row));
                Assert.Equal("1", grid.Rows[row].Cells["CheckFlag"].Value);
                // The value compared with the boxed int 1 means ischeckflag comes back as an int
                // column.
                Assert.Equal(1, Query("select ischeckflag from ctabresource_person where resource_id=1").Rows[0][0]);
                Call(u, "DGClientList_CellContentClick", new DataGridViewCellEventArgs(grid.Columns["CheckFlag"].Index, Array.IndexOf(Names(grid), "赵丽")));
                Assert.Equal(0, Query("select ischeckflag from ctabresource_person where resource_id=2").Rows[0][0]);
            }
        }

        /// <summary>
        /// The test renders the grid and counts dark pixels in each contact's CheckFlag cell. A
        /// drawn tick adds dark pixels, so 赵丽 (flag 1) must beat 王伟 (flag 0).
        /// </summary>
        [Fact]
        public void AMarkedContactsErrorFlagIsDrawnTicked()
        {
            using (FMainRoot frm = new FMainRoot())
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                // Clearing the selection keeps the highlighted row from darkening the cell being
                // measured.
                grid.ClearSelection();
                Func<string, int> darkPixels = name =>
                {
                    // The display rectangle is relative to the grid, which matches a bitmap drawn
                    // at the grid's own size.
                    Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["CheckFlag"].Index, Array.IndexOf(Names(grid), name), false);
                    using (Bitmap bmp = new Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(bmp, new Rectangle(Point.Empty, grid.Size));
                        // Brightness below 0.3 counts as dark; every pixel of the cell is checked.
                        return Enumerable.Range(cell.Left, cell.Width).SelectMany(x => Enumerable.Range(cell.Top, cell.Height).Select(y => bmp.GetPixel(x, y))).Count(c => c.GetBrightness() < 0.3);
                    }
                };
                Assert.True(darkPixels("赵丽") > darkPixels("王伟"));
            }
        }

        [Fact]
        public void DeletingAContactRemovesItsOwnRowOnly()
        {
            using (FMainRoot frm = new FMainRoot())
            using (Dialogs dialogs = new Dialogs())
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                // A right click on 赵丽's Mobile cell picks the row the context menu acts on;
                // Dialogs answers the delete confirmation with OK.
                Call(u, "DGClientList_CellMouseClick", new DataGridViewCellMouseEventArgs(grid.Columns["Mobile"].Index, Array.IndexOf(Names(grid), "赵丽"), 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                ((ToolStripMenuItem)Get(u, "toolDel")).PerformClick();
                // Exactly one message box is expected, the confirmation. Only 赵丽's row leaves the
                // grid.
                Assert.Equal(new[] { "是否要将该选择项删除?" }, dialogs.Texts);
                Assert.Equal(new[] { "钱宇", "王五", "王伟" }, Names(grid));
            }
        }

        [Fact]
        public void AfterTheDeletedFilterTheRowMenuOffersNoRestoreForLiveContacts()
        {
            using (FMainRoot frm = new FMainRoot())
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                // The item collection is read once and checked after each search, so the searches
                // must add and remove items on this same ContextMenuStrip.
                ToolStripItemCollection items = ((ContextMenuStrip)Get(u, "DgContextMenu")).Items;
                Find<CheckBox>(u, "cBoxIsDel").Checked = true;
                Find<Button>(u, "button1").PerformClick();
                Assert.DoesNotContain((ToolStripItem)Get(u, "toolAdd"), items.Cast<ToolStripItem>());
                Find<CheckBox>(u, "cBoxIsDel").Checked = false;
                Find<Button>(u, "button1").PerformClick();
                Assert.DoesNotContain((ToolStripItem)Get(u, "toolEdit"), items.Cast<ToolStripItem>());
            }
        }

        /// <summary>
        /// Each of the three buttons opens a modal window. The callback stores the first-column
        /// values of that window's one top-level grid under its type name, then closes it; Single
        /// throws if there is not exactly one grid.
        /// </summary>
        [Fact]
        public void AdminWindowsListTheirRows()
        {
            Dictionary<string, string[]> lists = new Dictionary<string, string[]>();
            using (FMainRoot frm = new FMainRoot())
            using (new Dialogs(f => { lists[f.GetType().Name] = Names(f.Controls.OfType<DataGridView>().Single(), f.Controls.OfType<DataGridView>().Single().Columns[0].Name); f.Close(); }))
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                foreach (string button in new[] { "button5", "btnResourceError", "button6" })
                    Find<Button>(u, button).PerformClick();
            }
            // The expected rows follow the seed data: admin's group 金融圈 (flag 0), the one flagged
            // contact 赵丽, and u2's group 旧收藏 (flag 1).
            Assert.Equal(new[] { "金融圈" }, lists["FrmManagerDidCollection"]);
            Assert.Equal(new[] { "赵丽" }, lists["FrmManagerResourceLog"]);
            Assert.Equal(new[] { "旧收藏", "" }, lists["FrmShowCollectionForDel"]);
        }

        /// <summary>
        /// The circle window picks the second business entry, the business radio button and the
        /// last client, then saves through pictureBox1_Click. Two ticked contacts give "保存成功2".
        /// </summary>
        [Fact]
        public void AddingContactsToAnIndustryCircleStoresThemAndTheCircleTabFindsThem()
        {
            using (FMainRoot frm = new FMainRoot())
            using (Dialogs dialogs = new Dialogs(f =>
            {
                Find<ComboBox>(f, "cBus").SelectedIndex = 1;
                Find<RadioButton>(f, "radioBus").Checked = true;
                Find<ComboBox>(f, "cClient").SelectedIndex = Find<ComboBox>(f, "cClient").Items.Count - 1;
                Call(f, "pictureBox1_Click", EventArgs.Empty);
            }))
            {
                UReporterListAllFunction u = Open<UReporterListAllFunction>(frm, "联系人列表（全部功能）");
                Tick(u, "王伟", "赵丽");
                ((ToolStripMenuItem)Get(u, "toolQuanZi")).PerformClick();
                Assert.Equal("保存成功2\n保存失败0\n保存失败联系人", dialogs.Texts.Single());
                // count(*) comes back as a long, hence 2L: one 行业/A/金融 row for each saved contact.
                Assert.Equal(2L, Query("select count(*) from ctabmyquanzilist where quanzitypeid='行业' and quanzivalueid='A' and quanzivaluename='金融'").Rows[0][0]);

                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                // A double click on 王伟's row fills listBoxInfo, whose second line must now show
                // the industry circle.
                Call(u, "DGClientList_CellMouseDoubleClick", new DataGridViewCellMouseEventArgs(1, Array.IndexOf(Names(grid), "王伟"), 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                Assert.StartsWith("行业:  金融;", (string)Find<ListBox>(u, "listBoxInfo").Items[1]);

                ((TabControl)Get(u, "tabControl1")).SelectedTab = (TabPage)Get(u, "tabPage4");
                Find<ComboBox>(u, "cBoxQAttention").SelectedIndex = 1;
                // Client 001, 甲银行, is in industry A, so it shows in the client combo once the
                // circle's attention entry is chosen.
                Assert.Equal("甲银行", ((DataRowView)Find<ComboBox>(u, "cBoxQClient").Items[1])["ClientName"]);
                Find<Button>(u, "button4").PerformClick();
                // The circle tab's search (button4) finds both contacts saved above, and the total
                // label counts only them.
                Assert.Equal(new[] { "赵丽", "王伟" }, Names(grid));
                Assert.Equal("共2条记录", Find<Label>(u, "labTotalNumber").Text);
            }
        }

        [Fact]
        public void MyCircleTabListsTheSignedInUsersStaffCircle()
        {
            // Staff circle rows: contact 4 under admin and contact 2 under u2. Signed in as admin,
            // the tab must list only 钱宇.
            Db.Exec("insert into ctabmyquanzilist(reporterid,quanzitypeid,quanzivalueid,quanzivaluename) values(4,'员工','admin','管理员'),(2,'员工','u2','李四')");
            using (FMainRoot frm = new FMainRoot())
            {
                UReporterListAllFunction u = Open<UReporterListAllFunction>(frm, "联系人列表（全部功能）");
                ((TabControl)Get(u, "tabControl1")).SelectedTab = (TabPage)Get(u, "tabPage2");
                Find<Button>(u, "button2").PerformClick();
                Assert.Equal(new[] { "钱宇" }, Names(Find<DataGridView>(u, "DGClientList")));
            }
        }

        [Fact]
        public void AHeaderSortOnTheCircleTabKeepsTheCirclesContacts()
        {
            // Both 金融 circle contacts must stay in the grid after a header sort on the circle tab,
            // instead of the sort falling back to the full list.
            Db.Exec("insert into ctabmyquanzilist(reporterid,quanzitypeid,quanzivalueid,quanzivaluename) values(1,'行业','A','金融'),(2,'行业','A','金融')");
            using (FMainRoot frm = new FMainRoot())
            {
                UReporterListAllFunction u = Open<UReporterListAllFunction>(frm, "联系人列表（全部功能）");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                ((TabControl)Get(u, "tabControl1")).SelectedTab = (TabPage)Get(u, "tabPage4");
                Find<ComboBox>(u, "cBoxQAttention").SelectedIndex = 1;
                Find<Button>(u, "button4").PerformClick();
                SortBy(u, grid.Columns["Mobile"].Index);
                Assert.Equal(new[] { "赵丽", "王伟" }, Names(grid));
            }
        }

        /// <summary>
        /// The folder window gets {"1", "金融圈"} pushed into its arrayList field, where 1 is 金融圈's
        /// group id, and is then closed. The second click must report 王伟 as already stored, with a
        /// time, and leave one row.
        /// </summary>
        [Fact]
        public void AddingAContactToAFolderStoresItOnce()
        {
            using (FMainRoot frm = new FMainRoot())
            using (Dialogs dialogs = new Dialogs(f => { ((System.Collections.ArrayList)Get(f, "arrayList")).Add(new[] { "1", "金融圈" }); f.Close(); }))
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                Tick(u, "王伟");
                ToolStripMenuItem item = (ToolStripMenuItem)Get(u, "toolMyCollection");
                item.PerformClick();
                item.PerformClick();
                Assert.Contains("收藏成功-", dialogs.Texts[0]);
                // Only the text before the "收藏失败" section may name the successful save.
                Assert.Contains("王伟 收藏到 金融圈", dialogs.Texts[0].Split(new[] { "收藏失败" }, StringSplitOptions.None)[0]);
                Assert.Contains("王伟   收藏时间", dialogs.Texts[1]);
                Assert.Equal(1L, Query("select count(*) from ctabmembercollectionresource where memberid='admin' and resourceid=1 and mygroup=1").Rows[0][0]);
            }
        }

        /// <summary>
        /// 王伟 (1) and 王五 (3) are merged with RB1 checked.
        /// </summary>
        [Fact]
        public void MergingTwoContactsKeepsTheCheckedOneFilledFromTheOther()
        {
            using (FMainRoot frm = new FMainRoot())
            using (Dialogs dialogs = new Dialogs())
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                Tick(u, "王伟", "王五");
                ((ToolStripMenuItem)Get(u, "toolBing")).PerformClick();
                // The using disposes the compare window once the merge is checked.
                using (FrmCompare cpr = Application.OpenForms.OfType<FrmCompare>().Single())
                {
                    // The condition needs both linkMan panels' dtGet1 tables to hold rows before
                    // RB1 and the merge button are used.
                    Db.WaitFor(() => ((DataTable)Get(Get(cpr, "linkMan1"), "dtGet1")).Rows.Count > 0 && ((DataTable)Get(Get(cpr, "linkMan2"), "dtGet1")).Rows.Count > 0);
                    ((RadioButton)Get(cpr, "RB1")).Checked = true;
                    ((Button)Get(cpr, "button1")).PerformClick();
                    Db.WaitFor(() => dialogs.Texts.Count > 0);
                    Assert.Equal("合并成功", dialogs.Texts[0]);
                }
            }
            // order by 1 puts resource 1 in row 0 and resource 3 in row 1. Contact 1 takes 010-9
            // from contact 3, and contact 3 ends with del=1.
            DataTable dt = Query("select resource_id,tel_o,del from ctabresource_person where resource_id in (1,3) order by 1");
            Assert.Equal("010-9", dt.Rows[0]["tel_o"]);
            Assert.Equal(1, dt.Rows[1]["del"]);
            // Contact 3's outlet link is gone, contact 1 keeps one, and the communication event
            // now points at contact 1.
            Assert.Equal(1L, Query("select count(*) from ctabresource_organization where resourceid=1").Rows[0][0]);
            Assert.Equal(0L, Query("select count(*) from ctabresource_organization where resourceid=3").Rows[0][0]);
            Assert.Equal(1, Query("select resource_id from ctabcommunication_event").Rows[0][0]);
        }

        [Fact]
        public void StaffCheckListExportsTheContactsWithTheirOutlets()
        {
            // A unique temp name keeps runs apart; .xls matches the HSSF reader used below.
            string path = Path.Combine(Path.GetTempPath(), "checklist-" + Guid.NewGuid().ToString("N") + ".xls");
            using (FMainRoot frm = new FMainRoot())
            using (new Dialogs(f =>
            {
                // The save dialog gets the path and Save. Every other modal form, the check-list
                // window, has liButton1 clicked and is then closed.
                if (f.GetType().Name == "DialogForm")
                {
                    // Mono's save dialog: the editable combo box takes the file name
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    // Returning keeps the save dialog from falling into the check-list branch.
                    return;
                }
                Find<Button>(f, "liButton1").PerformClick();
                f.Close();
            }))
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                Tick(u, "王伟", "钱宇");
                ((ToolStripMenuItem)Get(u, "导出签到表ToolStripMenuItem")).PerformClick();
            }
            using (FileStream fs = File.OpenRead(path))
            {
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // LastRowNum is the zero-based index of the last row, so Range(1, LastRowNum)
                // skips header row 0 and reads every data row. Column 2 holds the name and column
                // 3 the outlet; a repeated name would make ToDictionary throw.
                Dictionary<string, string> media = Enumerable.Range(1, sheet.LastRowNum).Select(sheet.GetRow).ToDictionary(r => r.GetCell(2).ToString(), r => r.GetCell(3).ToString());
                Assert.Equal("北方日报", media["王伟"]);
                // 钱宇 has no outlet link, so the outlet cell is empty.
                Assert.Equal("", media["钱宇"]);
            }
            // The file is deleted only after every assertion passes.
            File.Delete(path);
        }

        [Fact]
        public void ClickingAContactsNameOpensItsRecord()
        {
            string[] opened = null;
            using (FMainRoot frm = new FMainRoot())
            using (new Dialogs(f => { opened = new[] { f.GetType().Name, (string)Get(f, "strReporterID"), (string)Get(f, "strFlag") }; f.Close(); }))
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                DataGridView grid = Find<DataGridView>(u, "DGClientList");
                // A left click on 赵丽's name cell opens FReporterAllInfo modally; the callback
                // records its type, strReporterID "2" and strFlag "0".
                Call(u, "DGClientList_CellMouseClick", new DataGridViewCellMouseEventArgs(grid.Columns["ReporterName"].Index, Array.IndexOf(Names(grid), "赵丽"), 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            }
            Assert.Equal(new[] { "FReporterAllInfo", "2", "0" }, opened);
        }

        [Fact]
        public void BindFunctionOpensTheBindingWindowOnTheTickedContacts()
        {
            // Duty and department are set on 王伟 so the binding grid's copied columns can be
            // checked.
            Db.Exec("update ctabresource_person set duty='主编',department='新闻部' where resource_id=1");
            using (FMainRoot frm = new FMainRoot())
            {
                UReporterListAllFunction u = Open<UReporterListAllFunction>(frm, "联系人列表（全部功能）");
                Tick(u, "王伟", "钱宇");
                ((ToolStripMenuItem)Get(u, "toolCancel")).PerformClick();
                // FBinding is an owned, non-modal form, so it is found through OwnedForms rather
                // than Dialogs; DoEvents lets it fill its grid.
                FBinding binding = frm.OwnedForms.OfType<FBinding>().Single();
                Application.DoEvents();
                Assert.Equal(new[] { "王伟", "钱宇" }, Names(Find<DataGridView>(binding, "DGReporter")));
                // The first DGReporter row must carry 王伟's sex, duty and department.
                Assert.Equal(new[] { "男", "主编", "新闻部" }, new[] { "Sex", "Duty", "Department" }.Select(c => Names(Find<DataGridView>(binding, "DGReporter"), c)[0]).ToArray());
            }
        }

        [Fact]
        public void OtherMembersSeeNoAdminControlsUnlessOnTrial()
        {
            // Only the settings user changes to u2; C_Comm keeps the admin values set in the
            // constructor.
            Settings.Default.UserID = "u2";
            using (FMainRoot frm = new FMainRoot())
            {
                UListKeeper u = Open<UListKeeper>(frm, "联系人列表");
                Assert.False(Find<Button>(u, "btnMyCollection").Visible);
                Assert.False(Find<DataGridView>(u, "DGClientList").Columns.Contains("CheckFlag"));
                Assert.DoesNotContain((ToolStripItem)Get(u, "toolDel"), ((ContextMenuStrip)Get(u, "DgContextMenu")).Items.Cast<ToolStripItem>());
                // After u2 is put on trial, the list is opened again through the menu: the
                // collection button shows, but button5 stays hidden.
                Db.Exec("insert into ctabtrial values('u2')");
                u = Open<UListKeeper>(frm, "联系人列表");
                Assert.True(Find<Button>(u, "btnMyCollection").Visible);
                Assert.False(Find<Button>(u, "button5").Visible);
            }
        }

        [Fact]
        public void CircleQueryMatchesTheMostSpecificLevelChosen()
        {
            // 王伟 and 赵丽 are in project D001-A001, 王五 in industry A, and 钱宇 in u2's staff circle.
            Db.Exec("insert into ctabmyquanzilist(reporterid,quanzitypeid,quanzivalueid,quanzivaluename) values(1,'项目','D001-A001','甲银行发布会'),(2,'项目','D001-A001','甲银行发布会'),(3,'行业','A','金融'),(4,'员工','u2','李四')");
            Func<NameValueCollection, DataTable> find = new DBAllInfoRead().getNewQuanZiByLinkManByEntity;
            // The most specific non-empty level decides. Project D001-A001 gives 王伟 and 赵丽;
            // industry A with no client or project gives 王五; department and member u2 give 钱宇.
            Assert.Equal(new[] { "王伟", "赵丽" }, FirstPage(find, "Attention", "A", "Client", "001", "Pro", "D001-A001", "Dep", "", "Name", ""));
            Assert.Equal(new[] { "王五" }, FirstPage(find, "Attention", "A", "Client", "", "Pro", ""));
            Assert.Equal(new[] { "钱宇" }, FirstPage(find, "Dep", "D001", "Name", "u2"));
        }

        [Fact]
        public void ListFiltersAndUsageQueryFollowTheirKeys()
        {
            DBAllInfoRead db = new DBAllInfoRead();
            // list runs getReporterListAllInfo on the first page with the given key/value pairs.
            Func<string[], string[]> list = keys => FirstPage(db.getReporterListAllInfo, keys);
            // Del=1 gives only the deleted 孙七; without a Del key, deleted contacts are listed, as
            // 孙七 in the Sex=男 result shows.
            Assert.Equal(new[] { "孙七" }, list(new[] { "Del", "1" }));
            Assert.Equal(new[] { "钱宇" }, list(new[] { "Del", "0", "Bing", "1" }));
            Assert.Equal(new[] { "赵丽" }, list(new[] { "Work", "1" }));
            // Area 广东 matches only 赵丽, through her outlet in 广东省.
            Assert.Equal(new[] { "赵丽" }, list(new[] { "Area", "广东", "Del", "0" }));
            Assert.Equal(new[] { "赵丽" }, list(new[] { "ErrorFlag", "1" }));
            // The Sex key also matches the cooperation value: 编辑记者 gives 王伟 and 王五.
            Assert.Equal(new[] { "王伟", "王五" }, list(new[] { "Sex", "编辑记者" }));
            Assert.Equal(new[] { "王伟", "王五", "孙七" }, list(new[] { "Sex", "男" }));
            // 王五 is the only contact with a communication event, so he comes first in the
            // descending sort and last in the ascending one.
            Assert.Equal("王五", list(new[] { "Del", "0", "Sort", "CommunicationTime desc" })[0]);
            Assert.Equal("王五", list(new[] { "Del", "0", "Sort", "CommunicationTime" }).Last());
            // Client 001, department D001 and member u2 match 王五's event, recorded by u2 under
            // project D001-A001. With member admin the row count, returned as a string, is "0".
            NameValueCollection usage = new NameValueCollection { { "ReporterList.Page", "1" }, { "ReporterList.Count", "10" }, { "ReporterList.Client", "001" }, { "ReporterList.Dep", "D001" }, { "ReporterList.Name", "u2" } };
            Assert.Equal("王五", db.getNewQuanZiProUnit(usage).Rows.Cast<DataRow>().Single()["ReporterName"]);
            usage.Set("ReporterList.Name", "admin");
            Assert.Equal("0", db.getNewQuanZiProUnitRowsByEntity(usage));
        }
    }
}
