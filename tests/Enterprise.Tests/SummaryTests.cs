/*
 * Tests drive FrmShowSummary by reading its private fields through reflection, clicking its
 * buttons and reading the grids it fills, then compare the results with figures worked out from
 * the seeded rows. Each test first calls Seed, so the counts in the assertions come from one known
 * set of rows. Some actions show a modal form: the pie chart, or a save dialog. For these,
 * WhenShown must be armed before the action, because the triggering call does not return until
 * that form closes. Its timer runs the handler on the UI thread while the modal loop pumps
 * messages.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Budget.MediaSystem.MediaSummary;
using LiControl.LiBar;
using NPOI.HSSF.UserModel;
using PelsaVia.MediaSystem.MediaSummary;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Statistics window: FrmShowSummary as UListKeeper's summary button opens it, its tabs, pie and export,
    /// and the four views of its favourites pane.
    /// </summary>
    public class SummaryTests
    {
        /// <summary>
        /// Two clients (industries A and B), four reporters following two topics, three outlets, four communication
        /// records and one folder of client 001 holding reporters 1 and 2.
        /// </summary>
        static void Seed()
        {
            Db.Clear("tabindustry", "tabclient", "taborgan", "tabmember", "ctabattention", "ctabresource_person", "ctabresource_attention",
                "mediasubdivision", "ctaborganization", "ctabresource_organization", "ctabcommunication", "ctabcommunication_event",
                "ctabmygroup", "ctabmygroupproperties", "ctabmembercollectionresource");
            // The assertions depend on these amounts: events 1 and 2 (100.50 + 200 = 300.50) count
            // under 甲银行, and the two B remarks (50 + 30 = 80.00) count under 乙汽车, 380.50 in all.
            Db.Exec("insert into tabindustry values ('A','金融'),('B','汽车');" +
                "insert into tabclient values ('001','甲银行','甲银行股份','A'),('002','乙汽车','乙汽车集团','B');" +
                "insert into taborgan values ('D001','市场部',2);" +
                "insert into tabmember(id,name,deptid) values ('00001','张三','D001');" +
                "insert into ctabattention(id,attention) values (1,'财经'),(2,'汽车');" +
                "insert into ctabresource_person(resource_id,resourcename,positionsort) values (1,'王','基层'),(2,'赵','高层'),(3,'钱','中层'),(4,'孙','基层');" +
                "insert into ctabresource_attention(resourceid,attentionid) values (1,1),(2,1),(3,2),(4,2);" +
                "insert into mediasubdivision values (1,'日报','报纸'),(2,'周刊','杂志');" +
                "insert into ctaborganization(organization_id,subdivision_id,publishareacity) values ('1',1,'华北'),('2',2,'华南'),('3',1,'华北');" +
                "insert into ctabresource_organization(resourceid,organizationid) values (1,'1'),(2,'3'),(3,'2'),(4,'2');" +
                "insert into ctabcommunication(communication_id,type,memberid) values ('1','publish','00001'),('2','maint','00002'),('3','event','00001');" +
                "insert into ctabcommunication_event(communication_id,resource_id,organization_id,remark,amount) values" +
                " ('1',1,'1','D001-A0011-001',100.50),('1',2,'3','D001-A0011-001',200),('2',3,'2','D002-B0021-001',50),('3',4,'2','D001-B0021-001',30);" +
                "insert into ctabmygroup(iid,groupname,memberid) values (1,'金融圈','00001');" +
                "insert into ctabmygroupproperties values (1,'A,','001,','金融,','甲银行,');" +
                "insert into ctabmembercollectionresource(memberid,resourceid,mygroup) values ('00001',1,1),('00001',2,1)");
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails with
        /// NullReferenceException, and a wrong T fails with InvalidCastException.
        /// </summary>
        static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        static string[] Sorted(params string[] values)
        {
            // Ordinal sorting of both sides lets grids whose group rows come in no set order be
            // compared; duplicates are kept, so counts still matter.
            return values.OrderBy(v => v, StringComparer.Ordinal).ToArray();
        }

        static string[] Column(DataGridView dgv, string name)
        {
            // Convert.ToString turns a null cell into an empty string, which is why blank
            // separator rows appear as "" in the expected arrays.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
        }

        /// <summary>Raises a protected On* event method of a control, as a user's action would.</summary>
        static void Raise(Control ctl, string method, EventArgs e)
        {
            // The method is looked up with e's runtime type as its exact parameter type, so e must
            // be of the type the On* method declares, or GetMethod returns null.
            ctl.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(ctl, new object[] { e });
        }

        /// <summary>Once an open form matches (the code under test shows it modally), runs act on it.</summary>
        static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread and keeps firing
            // every 100 ms, including inside another form's modal loop, until a match is found.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form frm = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (frm == null) return;
                // Disposing before act stops further ticks, so act runs once even if it pumps
                // messages or closes the form.
                timer.Dispose();
                act(frm);
            };
            timer.Start();
        }

        /// <summary>Shows the tab page and clicks a button on it.</summary>
        static void Click(FrmShowSummary frm, string tab, string button)
        {
            Get<TabControl>(frm, "tabControlSummary").SelectedTab = Get<TabPage>(frm, tab);
            // Pumping messages lets the newly selected page show its controls; PerformClick does
            // nothing for a button that cannot be selected, such as one on a hidden page.
            Application.DoEvents();
            Get<Button>(frm, button).PerformClick();
        }

        static FrmShowSummary Open()
        {
            // as UListKeeper's summary button opens it (there modally)
            FrmShowSummary frm = new FrmShowSummary();
            // Show rather than ShowDialog, so the test keeps control and can call into the form.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void SummaryButtonsCountTheRowsOfEachTab()
        {
            Seed();
            using (FrmShowSummary frm = Open())
            {
                // Each tab is selected before its button is clicked; the three grids are then read
                // independently.
                Click(frm, "tPageResource", "btnResourceBaseSummary");
                Click(frm, "tPageOrganization", "btnOrganizationSummary");
                Click(frm, "tabPageCommunication", "btnCommunicationBaseSummary");
                DataGridView dgvResource = Get<DataGridView>(frm, "DGSubPageResourceBaseSummary");
                // groups come in no set order; the totals row is last
                Assert.Equal(Sorted("中层:1", "基层:2", "高层:1", "共 4"), Sorted(Column(dgvResource, "Depart")));
                Assert.Equal("共 380.50", Column(dgvResource, "Amount").Last());
                DataGridView dgvOrganization = Get<DataGridView>(frm, "DGSubPageOrganization");
                // Areas: outlets 1 and 3 are in 华北, outlet 2 is in 华南; types follow subdivision 1
                // (报纸) for outlets 1 and 3 and subdivision 2 (杂志) for outlet 2.
                Assert.Equal(Sorted("华北:2", "华南:1", "", "共 3"), Sorted(Column(dgvOrganization, "Area")));
                Assert.Equal(Sorted("报纸:2", "杂志:1", "", "共 3"), Sorted(Column(dgvOrganization, "Type")));
                DataGridView dgvCommunication = Get<DataGridView>(frm, "DGCommunicationBase");
                Assert.Equal(new[] { "甲银行:300.50", "乙汽车:80.00", "", "共 380.50" }, Column(dgvCommunication, "Client"));
                // Communication 2 is of type maint with a single event of 50.
                Assert.Contains("维护 次数:1金额 50.00", Column(dgvCommunication, "CommunicationOrganization"));
            }
        }

        [Fact]
        public void ColumnClickOpensPieOfItsRows()
        {
            Seed();
            using (FrmShowSummary frm = Open())
            {
                Click(frm, "tabPageCommunication", "btnCommunicationBaseSummary");
                DataGridView dgv = Get<DataGridView>(frm, "DGCommunicationBase");
                string title = null;
                ArrayList values = null;
                // The bitmap matches the 700 × 500 clip rectangle given to OnPaint, so the pie is
                // drawn into it for the pixel checks.
                Bitmap bmp = new Bitmap(700, 500);
                // Armed before the click, since the click opens the pie modally and returns only
                // after act closes it.
                WhenShown(f => f is FrmShowPieChart, f =>
                {
                    title = f.Text;
                    values = ((FrmShowPieChart)f).arrayListValue;
                    using (Graphics g = Graphics.FromImage(bmp)) Raise(f, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 700, 500)));
                    f.Close();
                });
                // a click in the Client column (Mono raises no cell click for the header)
                Raise(dgv, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(dgv.Columns["Client"].Index, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                Assert.Equal("客户", title);
                // Each pie entry is a string array of amount and label; the grid's blank and total
                // rows give no entry, so four grid rows yield two slices.
                Assert.Equal(new[] { "300.50|甲银行:300.50", "80.00|乙汽车:80.00" }, values.Cast<string[]>().Select(a => a[0] + "|" + a[1]).ToArray());
                // 79% slice from twelve o'clock clockwise: three and nine o'clock are the first colour, ten-thirty the second
                Assert.Equal(Color.SteelBlue.ToArgb(), bmp.GetPixel(300, 205).ToArgb());
                Assert.Equal(Color.SteelBlue.ToArgb(), bmp.GetPixel(60, 205).ToArgb());
                Assert.Equal(Color.IndianRed.ToArgb(), bmp.GetPixel(100, 125).ToArgb());
            }
        }

        [Fact]
        public void ExportWritesTheGridToExcel()
        {
            Seed();
            // A fresh file name per run keeps runs from reading one another's output.
            string path = Path.Combine(Path.GetTempPath(), "summary-" + Guid.NewGuid().ToString("N") + ".xls");
            using (FrmShowSummary frm = Open())
            {
                Click(frm, "tPageOrganization", "btnOrganizationSummary");
                // The dialog is matched by type name because its type is not referenced here; the
                // export click below blocks until it closes.
                WhenShown(f => f.GetType().Name == "DialogForm", f =>
                {
                    // Mono's save dialog: the editable combo box takes the file name
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                });
                Click(frm, "tPageOrganization", "liButton1");
                DataGridView dgv = Get<DataGridView>(frm, "DGSubPageOrganization");
                using (FileStream fs = File.OpenRead(path))
                {
                    NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    // Row 0 holds the column headers, so grid row r is sheet row r + 1.
                    Assert.Equal(new[] { "按区域统计", "按分类统计", "交往次数统计", "金额统计" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToArray());
                    // LastRowNum is zero-based, so it equals the grid's row count when one header
                    // row precedes the data.
                    Assert.Equal(dgv.Rows.Count, sheet.LastRowNum);
                    for (int r = 0; r < dgv.Rows.Count; r++)
                        for (int c = 0; c < dgv.Columns.Count; c++)
                            Assert.Equal(Convert.ToString(dgv.Rows[r].Cells[c].Value), sheet.GetRow(r + 1).GetCell(c).StringCellValue);
                }
            }
            File.Delete(path);
        }

        /// <summary>Opens the favourites tab and one item of its pane; returns the control it docks.</summary>
        static T OpenPaneItem<T>(FrmShowSummary frm, string item) where T : Control
        {
            // Index 1 is the favourites tab; the pane item is clicked through its public
            // OnItemClick, as a mouse click would.
            Get<TabControl>(frm, "tControlResource").SelectedIndex = 1;
            Get<LiPane>(frm, "liPane1").OnItemClick(Get<LiItem>(frm, item), MouseButtons.Left);
            Application.DoEvents();
            // Single requires exactly one docked control of type T, so opening a second item must
            // replace the first for tests that open two.
            return Get<SplitContainer>(frm, "splitContainer5").Panel2.Controls.OfType<T>().Single();
        }

        /// <summary>Chooses an entry of a combo box as a user does.</summary>
        static void Choose(ComboBox cbo, string text)
        {
            // FindStringExact returns -1 for a missing entry, which clears the selection instead
            // of failing here.
            cbo.SelectedIndex = cbo.FindStringExact(text);
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so it is
            // raised explicitly for handlers that react only to a user's choice.
            Raise(cbo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        /// <summary>Clicks 查询 while a user picks another mode as soon as the query pumps messages (a disabled box takes no input).</summary>
        static void QueryWhileChoosingMode(Control uc, string mode)
        {
            // BeginInvoke only queues the delegate; it runs when the query pumps messages, and the
            // Enabled check mirrors a user who cannot change a disabled box.
            uc.BeginInvoke((Action)delegate
            {
                ComboBox cboUsage = Get<ComboBox>(uc, "cBoxUsage");
                if (cboUsage.Enabled) Choose(cboUsage, mode);
            });
            Get<Button>(uc, "btnOk").PerformClick();
        }

        static string[] Counts(DataGridView dgv)
        {
            // Each cell is joined with spaces, so a row reads as its heading followed by its
            // counts, for example "华北 2 2 0".
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        [Fact]
        public void ClientViewsCountContactsOfTheChosenClient()
        {
            Seed();
            using (FrmShowSummary frm = Open())
            {
                foreach (string item in new[] { "liClientCommunication", "liClientCollection" })
                {
                    // Both pane items dock the same control type and must give the same counts for
                    // the same client.
                    UserClientCommunicationSummary uc = OpenPaneItem<UserClientCommunicationSummary>(frm, item);
                    Choose(Get<ComboBox>(uc, "cBoxType"), "金融");
                    ComboBox cboClient = Get<ComboBox>(uc, "cBoxClient");
                    // Choosing industry 金融 limits the client list to the prompt entry plus client
                    // 001, the only client of industry A.
                    Assert.Equal(new[] { "选择客户", "甲银行" }, Enumerable.Range(0, cboClient.Items.Count).Select(i => cboClient.GetItemText(cboClient.Items[i])).ToArray());
                    Choose(cboClient, "甲银行");
                    // Whether or not the pick lands, the expected rows are position levels, not
                    // the regions that 按区域 yields in the staff test, so the result must not follow
                    // a mode picked while the query runs.
                    QueryWhileChoosingMode(uc, "按区域");
                    // heads, then 人数合计, 财经, 汽车: reporters 1 (基层) and 2 (高层) follow 财经
                    Assert.Equal(new[] { "基层 1 1 0", "中层 0 0 0", "高层 1 1 0", "总计 2 2 0" }, Counts(Get<DataGridView>(uc, "dataGridView1")));
                }
            }
        }

        [Fact]
        public void StaffViewsCountByRegionAndFolder()
        {
            Seed();
            // A second department, member and folder are added; the folder 汽车圈 holds reporter 3,
            // so choosing 销售部 later brings a second folder into play.
            Db.Exec("insert into taborgan values ('D002','销售部',2);insert into tabmember(id,name,deptid) values ('00002','李四','D002');" +
                "insert into ctabmygroup(iid,groupname,memberid) values (2,'汽车圈','00002');insert into ctabmembercollectionresource(memberid,resourceid,mygroup) values ('00002',3,2)");
            using (FrmShowSummary frm = Open())
            {
                UserConllection uc = OpenPaneItem<UserConllection>(frm, "liStaffCommunication");
                Choose(Get<ComboBox>(uc, "cBoxCompany"), "北京示例公司");
                Choose(Get<ComboBox>(uc, "cBoxDept"), "市场部");
                Choose(Get<ComboBox>(uc, "cBoxUsage"), "按区域");
                // Member 00001 made communications 1 and 3; their events reach reporters 1, 2 and
                // 4, and reporter 4 follows 汽车, giving 华南 1 0 1.
                Get<Button>(uc, "btnOk").PerformClick();
                // department D001's records: reporters 1, 2 (outlets in 华北) and 4 (华南)
                Assert.Equal(new[] { "华北 2 2 0", "华南 1 0 1", "总计 3 2 1" }, Counts(Get<DataGridView>(uc, "dataGridView1")));

                uc = OpenPaneItem<UserConllection>(frm, "liUserCollection");
                Choose(Get<ComboBox>(uc, "cBoxCompany"), "北京示例公司");
                Choose(Get<ComboBox>(uc, "cBoxDept"), "市场部");
                Choose(Get<ComboBox>(uc, "cBoxStaff"), "张三");
                Choose(Get<ComboBox>(uc, "cBoxCollection"), "金融圈");
                // Folder 金融圈 holds reporters 1 (基层) and 2 (高层), and both follow 财经.
                QueryWhileChoosingMode(uc, "按区域");
                Assert.Equal(new[] { "基层 1 1 0", "中层 0 0 0", "高层 1 1 0", "总计 2 2 0" }, Counts(Get<DataGridView>(uc, "dataGridView1")));

                // another department empties the staff and folder lists: both folders count
                Choose(Get<ComboBox>(uc, "cBoxDept"), "销售部");
                Get<Button>(uc, "btnOk").PerformClick();
                // With both folders counted, reporter 3 (中层, following 汽车) is added to the folder
                // view's earlier result.
                Assert.Equal(new[] { "基层 1 1 0", "中层 1 0 1", "高层 1 1 0", "总计 3 2 1" }, Counts(Get<DataGridView>(uc, "dataGridView1")));
            }
        }

        [Fact]
        public void ClientPieKeepsTwentyLargestAndSumsTheRest()
        {
            Seed();
            // Clients 003 to 023 are added, each with one event whose amount equals its number, so
            // the client grid has 23 entries besides its blank and total rows.
            Db.Exec("insert into tabclient select lpad(i::text,3,'0'),'客户'||i,'','C' from generate_series(3,23) i;" +
                "insert into ctabcommunication_event(communication_id,resource_id,organization_id,remark,amount)" +
                " select '2',3,'2','D002-C'||lpad(i::text,3,'0')||'1-001',i from generate_series(3,23) i");
            using (FrmShowSummary frm = Open())
            {
                Click(frm, "tabPageCommunication", "btnCommunicationBaseSummary");
                DataGridView dgv = Get<DataGridView>(frm, "DGCommunicationBase");
                ArrayList values = null;
                WhenShown(f => f is FrmShowPieChart, f => { values = ((FrmShowPieChart)f).arrayListValue; f.Close(); });
                // This clicks a body cell of column 0 rather than the Client column found by name
                // in the earlier test.
                Raise(dgv, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(0, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                // 23 clients by amount, largest first: 甲银行, 乙汽车, 客户23 … 客户6 are kept; 客户5 + 客户4 + 客户3 = 12
                Assert.Equal(21, values.Count);
                Assert.Equal("甲银行:300.50", ((string[])values[0])[1]);
                // The folded remainder is 5 + 4 + 3 = 12, written without decimals, unlike the
                // kept entries such as 300.50.
                Assert.Equal(new[] { "12", "其它" }, (string[])values[20]);
            }
        }
    }
}
