/*
 * Covers the My Collection window: folders in a tree, contacts and outlets filed in them, audit
 * sheets through which one member asks to see another's folder, and export by mail. The
 * constructor truncates every table involved, seeds departments, members, industries, a client,
 * two contacts and a communication circle, and sets the current user to Y0100. Tests reach private
 * handlers, fields and menu items by reflection, while Dialogs answers message boxes and fills in
 * other forms from a timer. Db.WaitFor gives background loads time to finish before grids are
 * read, and results are confirmed with direct queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Budget.MediaSystem.Connection.USubModel;
using Budget.Properties.Properties;
using NPOI.HSSF.UserModel;
using PelsaVia.DBWeb;
using PelsaVia.MediaSystem.Connection.USubModel;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>My collection: folders, contacts and outlets in them, audit sheets, export.</summary>
    public class CollectionTests
    {
        /// <summary>Answers message boxes with Yes (keeping their texts) and hands every other new form to act once.</summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Texts of answered message boxes, in the order they were answered.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            /// inside modal dialogs, so it can reach forms opened with ShowDialog.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            public Dialogs(Action<Form> act = null)
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.GetType().Name == "MessageBoxForm") { Texts.Add((string)Get(f, "msgbox_text")); f.DialogResult = DialogResult.Yes; }
                        else if (act != null && f.Tag == null && f.Visible && !(f is FrmMyCollection)) { f.Tag = "seen"; f.BeginInvoke(act, f); }
                };
                timer.Start();
            }
            /// <summary>
            /// Disposing the timer also stops it.
            /// </summary>
            public void Dispose() { timer.Dispose(); }
        }

        static object Get(object o, string field)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return fi.GetValue(o);
            }
            // Reached only when no type in the chain declares the field.
            throw new MissingFieldException(field);
        }

        static void Call(object o, string method, params object[] args)
        {
            // GetMethod with NonPublic only finds private methods declared on the runtime type
            // itself, not on its base classes.
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

        static DataTable Query(string sql, params object[] args) { return DBSqlHelper.funFillTable(sql, args); }

        public CollectionTests()
        {
            // restart identity resets serial columns, so the contacts below get ids 1 and 2 and
            // audit sheets start at iid 1; later tests rely on those numbers.
            Db.Exec("truncate tabmember,taborgan,tabindustry,tabclient,ctabresource_person,ctabresource_organization,ctaborganization,"
                + "ctabcommunication,ctabcommunication_event,ctabmygroup,ctabmygroupproperties,ctabmembercollectionresource,"
                + "ctabmembercollectionorganization,ctabauditsheet,ctabauditreason,updatelog restart identity");
            Db.Exec("insert into taborgan values('D01','媒介部',2),('D02','客户部',2)");
            // Y0100 and Y0036 are in D01 and Y0200 in D02; only Y0100 has an email, which the
            // export tests look for.
            Db.Exec("insert into tabmember(id,name,deptid,email) values('Y0100','张三','D01','zhang@mail.example'),('Y0200','李四','D02',''),('Y0036','王总','D01','')");
            Db.Exec("insert into tabindustry values('A','汽车'),('B','食品')");
            Db.Exec("insert into tabclient(id,name,industryid09) values('101','某汽车公司','A')");
            Db.Exec("insert into ctabresource_person(resourcename,sex,department) values('赵记者','男','新闻部'),('钱编辑','女','经济部')");
            Db.Exec("insert into ctabcommunication(communication_id,communication_name,memberid) values('1','车展','Y0100')");
            // Both contacts join circle 1 owned by Y0100, which is why DGCommGroup opens with two
            // rows.
            Db.Exec("insert into ctabcommunication_event(communication_id,resource_id,remark) values('1',1,'BB01-A1010-001-00001'),('1',2,'BB01-A1010-001-00001')");
            // Each test starts as Y0100; tests that switch user set it back or again.
            Settings.Default.UserID = "Y0100";
        }

        /// <summary>A folder of member with the given contacts in it; returns its id.</summary>
        static int Folder(string name, string member, params int[] contacts)
        {
            // returning iid gives back the new serial id in the same statement.
            int iid = (int)Query("insert into ctabmygroup(groupname,memberid) values(@p0,@p1) returning iid", name, member).Rows[0][0];
            foreach (int c in contacts)
                Db.Exec("insert into ctabmembercollectionresource(memberid,resourceid,mygroup) values(@p0,@p1,@p2)", member, c, iid);
            return iid;
        }

        /// <summary>Opens the window as the contact list's collection button does and waits for its first load.</summary>
        static FrmMyCollection Open()
        {
            FrmMyCollection frm = new FrmMyCollection();
            frm.Show();
            // The checkBox column is added when a load completes, so its presence marks the first
            // load as done.
            Db.WaitFor(() => Find<DataGridView>(frm, "DGResourceCollection").Columns.Contains("checkBox"));
            return frm;
        }

        static TreeNode Node(FrmMyCollection frm, string text)
        {
            Func<TreeNodeCollection, TreeNode> find = null;
            // Depth-first: each node yields itself on a match, otherwise its first match below;
            // null when no node has that text, which the approval test checks.
            find = nodes => nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            return find(Find<TreeView>(frm, "TVMyCollection").Nodes);
        }

        /// <summary>Clicks a node of the collection tree with the right button (the application menu comes up on it).</summary>
        static void Click(FrmMyCollection frm, string text)
        {
            // The node is looked up by text at call time; the sender passed to the handler is
            // null.
            Call(frm, "TVMyCollection_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Node(frm, text), MouseButtons.Right, 1, 0, 0));
        }

        /// <summary>Lets the load a person node starts come back before the next click (two loads would race).</summary>
        static void Pump()
        {
            // A fixed 700 ms wait, through Db.WaitFor with a condition that only turns true once
            // the time has passed.
            DateTime end = DateTime.Now.AddMilliseconds(700);
            Db.WaitFor(() => DateTime.Now > end);
        }

        static DataGridView ShowFolder(FrmMyCollection frm, string text, int rows)
        {
            Click(frm, text);
            Pump();
            DataGridView grid = Find<DataGridView>(frm, "DGResourceCollection");
            // Waiting on the column as well as the row count avoids reading the grid in the middle
            // of a reload.
            Db.WaitFor(() => grid.Columns.Contains("checkBox") && grid.Rows.Count == rows);
            return grid;
        }

        /// <summary>Shows the folder's outlets on the 媒体 tab.</summary>
        static DataGridView ShowFolderOutlets(FrmMyCollection frm, string text, int rows)
        {
            // The folders used here hold no contacts, so the contact grid should end up empty.
            ShowFolder(frm, text, 0);
            DataGridView grid = Find<DataGridView>(frm, "DGOrganizationCollection");
            // Switching to tab index 1 is what loads the outlet grid, so the wait follows it.
            Find<TabControl>(frm, "tabControl1").SelectedIndex = 1;
            Db.WaitFor(() => grid.Rows.Count == rows);
            return grid;
        }

        /// <summary>
        /// Menu items are private fields of the form, found by name.
        /// </summary>
        static void Menu(FrmMyCollection frm, string item) { ((ToolStripItem)Get(frm, item)).PerformClick(); }

        static void Tick(object frm, string handler, DataGridView grid, int row)
        {
            // The column index is looked up by name, so the handler sees a click on the tick
            // column.
            Call(frm, handler, grid, new DataGridViewCellEventArgs(grid.Columns["checkBox"].Index, row));
        }

        [Fact]
        public void CreateEditAndDeleteAFolder()
        {
            using (Dialogs dialogs = new Dialogs(f =>
            {
                // One callback serves both the add and edit dialog; the window title decides which
                // name is typed.
                Find<TextBox>(f, "txtGroupName").Text = f.Text == "新添自定义收藏夹" ? "汽车记者" : "汽车媒体";
                // Tag holds the picked id and name pairs, which are what gets saved; the text box
                // only shows the names, each followed by a comma.
                Find<TextBox>(f, "txtIndustryID").Tag = new ArrayList { new[] { "A", "汽车" } };
                Find<TextBox>(f, "txtIndustryID").Text = "汽车,";
                Find<TextBox>(f, "txtClientID").Tag = new ArrayList { new[] { "101-A", "某汽车公司" } };
                Find<TextBox>(f, "txtClientID").Text = "某汽车公司,";
                Find<Button>(f, "btnOk").PerformClick();
                // Closes the dialog only when OK left it open.
                if (f.Visible) f.Close();
            }))
            using (FrmMyCollection frm = Open())
            {
                Menu(frm, "toolMyMenuAdd");
                // Folder and properties are joined on gid = iid; ids and names are stored with a
                // trailing comma.
                Assert.Equal(new object[] { "汽车记者", "A,", "101-A,", "某汽车公司," }, Query("select groupname,industryid,clientid,clientname from ctabmygroup join ctabmygroupproperties on gid=iid where memberid='Y0100'").Rows[0].ItemArray);
                Assert.Equal("我的收藏夹", Node(frm, "汽车记者").Parent.Text);
                Click(frm, "汽车记者");
                Menu(frm, "toolMyMenuEdit");
                // Edit renamed the folder and kept it under the root node.
                Assert.Equal("我的收藏夹", Node(frm, "汽车媒体").Parent.Text);
                Click(frm, "汽车媒体");
                Menu(frm, "toolMyMenuRemove");
                // The delete question is answered Yes, so the folder is removed.
                Assert.Equal(new[] { "新增成功", "更新成功", "您确定要删除该项吗？" }, dialogs.Texts);
            }
            Assert.Equal(0, Query("select * from ctabmygroup").Rows.Count);
            // Add, edit and delete each write one updatelog row, in that order.
            Assert.Equal(new object[] { "增加", "更新", "删除" }, Query("select type from updatelog order by id").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }

        [Fact]
        public void PutContactsInAFolderAndTakeOneOut()
        {
            Folder("汽车记者", "Y0100");
            using (Dialogs dialogs = new Dialogs(f =>
            {
                DataGridView groups = Find<DataGridView>(f, "DGMyGroup");
                // Ticks the only folder in the picker before OK.
                Tick(f, "DGMyGroup_CellContentClick", groups, 0);
                Find<Button>(f, "btnOk").PerformClick();
            }))
            using (FrmMyCollection frm = Open())
            {
                DataGridView circle = Find<DataGridView>(frm, "DGCommGroup");
                Assert.Equal(2, circle.Rows.Count);
                DataGridView grid = ShowFolder(frm, "汽车记者", 0);
                Tick(frm, "DGCommGroup_CellContentClick", circle, 0);
                Tick(frm, "DGCommGroup_CellContentClick", circle, 1);
                // Files the ticked circle contacts into a folder through the picker; the open
                // folder's grid then reloads with both.
                Menu(frm, "toolStripMenuItem1");
                Db.WaitFor(() => grid.Rows.Count == 2 && grid.Columns.Contains("checkBox"));
                Tick(frm, "DGResourceCollection_CellContentClick", grid, 0);
                // Removes the ticked row 0 from the folder, leaving one contact.
                Menu(frm, "toolRemoveFromCollection");
                Db.WaitFor(() => grid.Rows.Count == 1 && grid.Columns.Contains("checkBox"));
                Assert.Contains("钱编辑 收藏到 汽车记者", dialogs.Texts[0]);
                // Removing on the root node must not delete the folder; one folder row is still
                // expected.
                Click(frm, "我的收藏夹");
                Menu(frm, "toolMyMenuRemove");
            }
            // Only contact 2 is still filed.
            Assert.Equal(new object[] { 2 }, Query("select resourceid from ctabmembercollectionresource").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            Assert.Equal(1, Query("select * from ctabmygroup").Rows.Count);
        }

        [Fact]
        public void OutletsInAFolderShowAndComeOut()
        {
            int mine = Folder("汽车记者", "Y0100");
            // Another member's folder with its own outlet, which must neither show nor be removed.
            int other = Folder("别人的", "Y0200");
            Db.Exec("insert into ctaborganization(organization_id,organizationcname) values('501','北方日报'),('502','南方晚报')");
            Db.Exec("insert into ctabmembercollectionorganization(memberid,organizationid,mygroup) values('Y0100','501',@p0),('Y0200','502',@p1)", mine, other);
            using (Dialogs dialogs = new Dialogs())
            using (FrmMyCollection frm = Open())
            {
                DataGridView grid = ShowFolderOutlets(frm, "汽车记者", 1);
                Assert.Equal("北方日报", grid.Rows[0].Cells["OrganizationCName"].Value);
                // A right mouse-down on row 0 makes it the target of the outlet menu.
                Call(frm, "DGCollection_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                Menu(frm, "toolOrganizationDel");
                Db.WaitFor(() => grid.Rows.Count == 0);
                Assert.Equal(new[] { "操作成功" }, dialogs.Texts);
            }
            // Only the other member's outlet row is left.
            Assert.Equal(1, Query("select * from ctabmembercollectionorganization").Rows.Count);
        }

        [Fact]
        public void ApplyForAFolderHaveItApprovedTwiceAndSeeIt()
        {
            // Y0200's folder holding contact 2, which Y0100 applies to see.
            Folder("饮料记者", "Y0200", 2);
            using (Dialogs dialogs = new Dialogs(f =>
            {
                // The sheet gets a usage reason and is submitted; approval forms are agreed to and
                // the tip window is closed whenever it appears.
                if (f is FrmAuditSheet) { Find<TextBox>(f, "txtBoxUsage").Text = "新品发布"; Find<Button>(f, "button1").PerformClick(); f.Close(); }
                if (f is FrmApproveAuditSheet) Find<Button>(f, "btnAgree").PerformClick();
                if (f is FrmMyCollectionTip) f.Close();
            }))
            {
                using (FrmMyCollection frm = Open())
                {
                    Click(frm, "可申请查看的收藏夹");
                    Click(frm, "李四(Y0200)");
                    Pump();
                    Click(frm, "饮料记者");
                    // For a folder never applied for, the item reads 首次申请.
                    Assert.Equal("首次申请", ((ToolStripItem)Get(frm, "toolAppRank")).Text);
                    Menu(frm, "toolAppRank");
                }
                // The new sheet belongs to the folder's owner Y0200 with auditflag 1, and the
                // joined reason row carries the applicant's name and reason.
                Assert.Equal(new object[] { "Y0200", 1, "张三", "新品发布" }, Query("select memberid,auditflag,appmembername,appreason from ctabauditsheet join ctabauditreason using(iid)").Rows[0].ItemArray);
                // Approval is given twice: first by the folder's owner, then by Y0036; each sees
                // one pending sheet.
                foreach (string approver in new[] { "Y0200", "Y0036" })
                {
                    Settings.Default.UserID = approver;
                    using (FrmMyCollection frm = Open())
                    {
                        Click(frm, "待审批的申请(1)");
                        Click(frm, "申请对<饮料记者>的访问");
                        // Once approved, the pending node no longer appears in the tree.
                        Assert.Null(Node(frm, "待审批的申请(1)"));
                    }
                }
                // After both approvals auditflag is 3.
                Assert.Equal(3, Query("select auditflag from ctabauditsheet").Rows[0][0]);
                Settings.Default.UserID = "Y0100";
                using (FrmMyCollection frm = Open())
                {
                    Click(frm, "申请成功的收藏夹");
                    Click(frm, "李四(Y0200)");
                    Pump();
                    // Y0100 can now open the folder and sees its one contact.
                    DataGridView grid = ShowFolder(frm, "饮料记者", 1);
                    Assert.Equal("钱编辑", grid.Rows[0].Cells["ResourceName"].Value);
                }
                Assert.Equal(new[] { "申请成功", "审批成功", "审批成功" }, dialogs.Texts);
            }
        }

        [Fact]
        public void AMembersCircleSearchKeepsTheClickedClientAndLabelsItsFirstRow()
        {
            // Adds a department and a second client in industry B, and moves contact 2's remark
            // away from client 101; the circle tree should then hold two top-level nodes.
            Db.Exec("insert into taborgan values('BB01','北京媒介一部',2)");
            Db.Exec("insert into tabclient(id,name,industryid09) values('202','某食品公司','B')");
            Db.Exec("update ctabcommunication_event set remark='BB01-B2020-001-00001' where resource_id=2");
            using (FrmMyCollection frm = Open())
            {
                TreeView tree = Find<TreeView>(frm, "TVCommGroup");
                Db.WaitFor(() => tree.Nodes.Count == 2);
                // Tree nodes are keyed by industry id, then client id.
                TreeNode client = tree.Nodes["A"].Nodes["101"];
                Call(frm, "TVCommGroup_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(client, MouseButtons.Left, 1, 0, 0));
                // The search after a client click keeps that client, so only contact 1 is listed,
                // with its label text on the first row.
                Call(frm, "button1_Click", null, EventArgs.Empty);
                DataGridView grid = Find<DataGridView>(frm, "DGCommGroup");
                Assert.Equal(new[] { "赵记者 北京分部 北京媒介一部 汽车 某汽车公司 张三" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ResourceName"].Value + " " + r.Cells["MLabel"].Value).ToArray());
            }
        }

        [Fact]
        public void AManagersClickOnAMemberListsTheMembersFolders()
        {
            Folder("汽车记者", "Y0100");
            // Y0036 sees other members in the tree, and clicking one lists that member's folders.
            Settings.Default.UserID = "Y0036";
            using (FrmMyCollection frm = Open())
            {
                Click(frm, "张三(Y0100)");
                Assert.Equal(new[] { "汽车记者" }, Node(frm, "张三(Y0100)").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            }
        }

        [Fact]
        public void AManagersQueryAtOpenAndTreeMenuKeepToFolders()
        {
            Folder("汽车记者", "Y0100", 1);
            Settings.Default.UserID = "Y0036";
            using (Dialogs dialogs = new Dialogs())
            using (FrmMyCollection frm = Open())
            {
                // Querying right after open lists contacts from folders only: contact 1 from the
                // folder, not contact 2, which is only in the circle.
                Call(frm, "button1_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "赵记者" }, Find<DataGridView>(frm, "DGResourceCollection").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ResourceName"].Value).ToArray());
                ToolStripItemCollection menu = ((ContextMenuStrip)Get(frm, "myTVMenu")).Items;
                Click(frm, "张三(Y0100)");
                Pump();
                Click(frm, "汽车记者");
                // On a folder node the tree menu offers removal.
                Assert.True(menu.Contains((ToolStripItem)Get(frm, "toolMyMenuRemove")));
                Click(frm, "示例公司一");
                // On a node that is not a folder, neither remove nor edit is offered.
                Assert.False(menu.Contains((ToolStripItem)Get(frm, "toolMyMenuRemove")) || menu.Contains((ToolStripItem)Get(frm, "toolMyMenuEdit")));
            }
        }

        [Fact]
        public void TicksAndTheirListsDoNotOutliveAReload()
        {
            Folder("汽车记者", "Y0100", 1, 2);
            Folder("饮料记者", "Y0100", 1);
            using (Dialogs dialogs = new Dialogs(f => f.Close()))
            using (FrmMyCollection frm = Open())
            {
                DataGridView grid = ShowFolder(frm, "汽车记者", 2);
                // Ticks the row by name because row order is not fixed.
                Tick(frm, "DGResourceCollection_CellContentClick", grid, grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ResourceName"].Value == "赵记者").Index);
                // Switching folders reloads the grid, so the earlier tick must not carry over.
                ShowFolder(frm, "饮料记者", 1);
                Menu(frm, "toolRemoveFromCollection");
                DataGridView circle = Find<DataGridView>(frm, "DGCommGroup");
                // Ticking a circle row then clicking a client node reloads the circle grid, so
                // filing afterwards finds nothing ticked.
                Tick(frm, "DGCommGroup_CellContentClick", circle, 0);
                Call(frm, "TVCommGroup_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(Find<TreeView>(frm, "TVCommGroup").Nodes["A"].Nodes["101"], MouseButtons.Left, 1, 0, 0));
                Menu(frm, "toolStripMenuItem1");
                // Exactly one "nothing selected" message is expected across both actions.
                Assert.Equal(new[] { "您没有选择信息" }, dialogs.Texts);
            }
            // All three filed rows, two in one folder and one in the other, survive.
            Assert.Equal(3, Query("select * from ctabmembercollectionresource").Rows.Count);
        }

        /// <summary>Empties the folder that the mail stand-in writes to and returns it.</summary>
        static string EmptyMailFolder()
        {
            // Deleting the folder first means only mail from this test is read.
            string mail = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail");
            if (Directory.Exists(mail)) Directory.Delete(mail, true);
            return mail;
        }

        /// <summary>The first sheet of the workbook mailed to 张三 (Y0100).</summary>
        static HSSFSheet MailedSheet(string mail)
        {
            // Picks the one message file with Y0100's recipient line; Single throws if none or
            // several match.
            string eml = File.ReadAllText(Directory.GetFiles(mail).Single(f => File.ReadAllText(f).Contains("To: zhang@mail.example")));
            // Takes the base64 body after an attachment header block and its blank line; the
            // decoded bytes are read as an .xls workbook with NPOI.
            string xls = Regex.Match(eml, @"attachment;[^\n]*\r?\n(?:[^\r\n]+\r?\n)*\r?\n([A-Za-z0-9+/=\r\n]+)").Groups[1].Value;
            return (HSSFSheet)new HSSFWorkbook(new MemoryStream(Convert.FromBase64String(xls))).GetSheetAt(0);
        }

        [Fact]
        public void ExportAFoldersOutletsToExcel()
        {
            int mine = Folder("汽车记者", "Y0100");
            Db.Exec("insert into ctaborganization(organization_id,organizationcname) values('501','北方日报')");
            Db.Exec("insert into ctabmembercollectionorganization(memberid,organizationid,mygroup) values('Y0100','501',@p0)", mine);
            string mail = EmptyMailFolder();
            using (Dialogs dialogs = new Dialogs())
            using (FrmMyCollection frm = Open())
            {
                ShowFolderOutlets(frm, "汽车记者", 1);
                Menu(frm, "toolOrganizationOut");
                Assert.Equal(new[] { "导出资源已发送到您的邮箱，请查收" }, dialogs.Texts);
            }
            HSSFSheet sheet = MailedSheet(mail);
            // Header cell 资源, then the folder's one outlet.
            Assert.Equal(new[] { "资源", "北方日报" }, Enumerable.Range(0, 2).Select(i => sheet.GetRow(i).GetCell(0).StringCellValue).ToArray());
        }

        [Fact]
        public void ExportAFoldersContactsToExcel()
        {
            Db.Exec("insert into ctaborganization(organization_id,organizationcname) values('501','北方日报')");
            // Binds contact 1 to outlet 501 so its exported row lists that outlet.
            Db.Exec("insert into ctabresource_organization(resourceid,organizationid) values(1,'501')");
            Folder("汽车记者", "Y0100", 1, 2);
            string mail = EmptyMailFolder();
            using (Dialogs dialogs = new Dialogs())
            using (FrmMyCollection frm = Open())
            {
                ShowFolder(frm, "汽车记者", 2);
                Menu(frm, "toolOut");
                Assert.Equal(new[] { "导出资源已发送到您的邮箱，请查收" }, dialogs.Texts);
            }
            HSSFSheet sheet = MailedSheet(mail);
            Assert.Equal("姓名", sheet.GetRow(0).GetCell(0).StringCellValue);
            // Column 0 is the name and column 2 the bound outlets with a trailing comma; contact 2
            // has none, and rows are sorted ordinally because export order is not fixed.
            Assert.Equal(new[] { "赵记者 北方日报,", "钱编辑 " }, Enumerable.Range(1, 2).Select(i => sheet.GetRow(i).GetCell(0).StringCellValue + " " + sheet.GetRow(i).GetCell(2).StringCellValue).OrderBy(s => s, StringComparer.Ordinal).ToArray());
        }

        [Fact]
        public void ThePendingSheetTakesItsDynamicPassword()
        {
            int g = Folder("饮料记者", "Y0200");
            // A pending sheet, iid 7 and flag 1, of Y0100 applying for Y0200's folder; its auditid
            // pw1 is what gets typed as the password.
            Db.Exec("insert into ctabauditsheet(iid,auditid,memberid,auditflag,groupid,appmemberid) values(7,'pw1','Y0200',1,@p0,'Y0100')", g);
            Db.Exec("insert into ctabauditreason(iid,appreason) values(7,'新品发布')");
            bool inside = false;
            using (Dialogs dialogs = new Dialogs(f =>
            {
                if (f is FrmShowAuditSheet)
                {
                    // Records whether the confirm button lies within the group box's height, so it
                    // can be seen.
                    inside = Find<Button>(f, "button1").Bottom <= Find<GroupBox>(f, "groupBox2").Height;
                    Find<TextBox>(f, "textBox2").Text = "pw1";
                    Find<Button>(f, "button1").PerformClick();
                    f.Close();
                }
                if (f is FrmMyCollectionTip) f.Close();
            }))
            {
                using (FrmMyCollection frm = Open())
                {
                    Click(frm, "申请中的收藏夹");
                    Click(frm, "李四(Y0200)");
                    Pump();
                    Click(frm, "饮料记者");
                    Menu(frm, "toolAppRank");
                }
                Assert.Equal(new[] { "认证成功" }, dialogs.Texts);
            }
            Assert.True(inside);
            // The right password moves auditflag from 1 to 2.
            Assert.Equal(2, Query("select auditflag from ctabauditsheet").Rows[0][0]);
        }

        [Fact]
        public void TheTipCountsSheetsWaitingAppliedApprovedWithinADayAndRefused()
        {
            int g1 = Folder("甲", "Y0200"), g2 = Folder("乙", "Y0200"), g3 = Folder("丙", "Y0200"), g4 = Folder("丁", "Y0200"), mine = Folder("我的", "Y0100");
            // Y0100's applications carry flags 2, 3 now, 3 two days old and -1, plus one flag-1
            // sheet that Y0100 must approve; the old approval falls outside the one-day window, so
            // each label counts 1.
            Db.Exec("insert into ctabauditsheet(memberid,auditflag,groupid,appmemberid,inserttime) values"
                + "('Y0200',2,@p0,'Y0100',now()),('Y0200',3,@p1,'Y0100',now()),('Y0200',3,@p2,'Y0100',now()-interval '2 days'),('Y0200',-1,@p3,'Y0100',now()),"
                + "('Y0100',1,@p4,'Y0200',now())", g1, g2, g3, g4, mine);
            string[] tip = null;
            using (Dialogs dialogs = new Dialogs(f =>
            {
                if (f is FrmMyCollectionTip) { tip = new[] { "labMessAudit", "labArchive", "labAlreadyAudit", "labFail" }.Select(l => Find<Label>(f, l).Text).ToArray(); f.Close(); }
            }))
            using (FrmMyCollection frm = Open())
                Db.WaitFor(() => tip != null);
            Assert.Equal(new[] { "待审批的申请：1 个", "申请中的收藏夹：1 个", "申请成功的收藏夹：1 个", "申请失败的收藏夹：1 个" }, tip);
        }

        [Fact]
        public void RefusingSetsWhoRefusedAndTheReason()
        {
            // With identity restarted these are sheets 1 and 2, at flags 1 and 2.
            Db.Exec("insert into ctabauditsheet(memberid,auditflag,groupid,appmemberid,appmembername) values('Y0200',1,1,'Y0100','张三'),('Y0200',2,1,'Y0100','张三')");
            using (Dialogs dialogs = new Dialogs())
                foreach (string iid in new[] { "1", "2" })
                    using (FrmApproveAuditSheet frm = new FrmApproveAuditSheet { strAuditIID = iid })
                    {
                        frm.Show();
                        Find<TextBox>(frm, "txtReason").Text = "用途不明";
                        Find<Button>(frm, "btnRefuse").PerformClick();
                    }
            // Refusal turns flag 1 into -1 and flag 2 into -2, and stores the reason in reasult.
            Assert.Equal(new object[] { "-1 用途不明", "-2 用途不明" }, Query("select auditflag||' '||reasult from ctabauditsheet order by iid").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }

        [Fact]
        public void TheIndustryPickerKeepsWhatWasPickedAndTogglesRows()
        {
            ArrayList picked = new ArrayList { new[] { "B", "食品" } };
            using (FrmSelectIndustry frm = new FrmSelectIndustry { arrayList = picked })
            {
                frm.Show();
                DataGridView grid = Find<DataGridView>(frm, "DGIndustryList");
                // Rows come in order A, B: only the already picked B is ticked, and an unticked
                // cell holds null, not false.
                Assert.Equal(new object[] { null, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["checkBox"].Value).ToArray());
                Tick(frm, "DGIndustryList_CellContentClick", grid, 0);
                // Ticks A and unticks B, so OK leaves only A.
                Tick(frm, "DGIndustryList_CellContentClick", grid, 1);
                Find<Button>(frm, "btnOk").PerformClick();
            }
            // The list handed to the picker is the one that holds the new picks.
            Assert.Equal(new[] { "A 汽车" }, picked.Cast<string[]>().Select(a => a[0] + " " + a[1]).ToArray());
        }
    }
}
