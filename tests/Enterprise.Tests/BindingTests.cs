/*
 * Drives the contact-to-outlet binding window end to end. Each test seeds contacts, outlets and
 * one existing binding, puts the selected contacts and outlets into C_Comm, opens FBinding through
 * FMainRoot.showInfo, then works its grids. Grid clicks are raised by invoking the user control's
 * private handlers through reflection, buttons by PerformClick, and message boxes are closed by a
 * timer while the action runs. Outcomes are checked both in the grids and by counting binding rows
 * per outlet through getResourceInfoByID.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UI;
using UI.Comm;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Binding contacts to outlets: FMainRoot.showInfo -> FBinding -> UReporterToInsitution.</summary>
    public class BindingTests
    {
        /// <summary>Contacts 1..3 (张三 bound to outlet 1), outlets 1..3; C_Comm holds 张三, 李四 and outlets 1, 2 as the lists tick them.</summary>
        static void Seed()
        {
            // All four tables are emptied so that per-outlet counts, read straight from the
            // binding table, are exact.
            Db.Clear("ctabresource_person", "ctaborganization", "ctabresource_organization", "tabmember");
            Db.Exec("insert into tabmember(id,name) values('admin','管理员')");
            Db.Exec("insert into ctabresource_person(resource_id,resourcename,sex,mobile) values(1,'张三','男','139001'),(2,'李四','女','139002'),(3,'王五','男','139003')");
            Db.Exec("insert into ctaborganization(organization_id,organizationcname) values('1','经济日报'),('2','新浪网'),('3','南方周末')");
            // The one existing binding, contact 1 to outlet 1 by admin; it is why the contact
            // search shows a count of 1 and why the binder column resolves to admin's member name.
            Db.Exec("insert into ctabresource_organization(resourceid,organizationid,userid) values(1,'1','admin')");
            // Only contacts 1 and 2 and outlets 1 and 2 are selected, so the third of each must
            // not appear in the window's lists.
            C_Comm.ArrayListReporter = new ArrayList {
                new C_Comm.ReporterInfo { strReporterID = "1", strReporterName = "张三", strMobile = "139001", strSex = "男", strNumber = "1" },
                new C_Comm.ReporterInfo { strReporterID = "2", strReporterName = "李四", strMobile = "139002", strSex = "女", strNumber = "0" } };
            C_Comm.ArrayListOrganization = new ArrayList {
                new C_Comm.MediaInfo { MediaID = "1", MediaName = "经济日报" }, new C_Comm.MediaInfo { MediaID = "2", MediaName = "新浪网" } };
        }

        /// <summary>Opens the binding window from the main window as UResource's bind button does.</summary>
        static FBinding Open(FMainRoot main)
        {
            main.Show();
            // showInfo opens FBinding as a form owned by main, which is how it is found; Single
            // throws if none or more than one is open.
            main.showInfo();
            FBinding frm = main.OwnedForms.OfType<FBinding>().Single();
            // Lets queued messages for the new form be handled before its grids are read.
            Application.DoEvents();
            return frm;
        }

        static T Find<T>(Control c, string name) where T : Control
        {
            // Searches the whole subtree and takes the first match; throws when no control has
            // that name.
            return (T)c.Controls.Find(name, true)[0];
        }

        /// <summary>Raises a grid's private handler (a click on a cell) the way the grid would.</summary>
        static void Click(Control uc, string handler, object args)
        {
            // The sender is passed as null, so only the event args reach the handler; the method
            // is looked up on the runtime type of uc.
            uc.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new[] { null, args });
        }

        static object Cell(int col, int row) { return new DataGridViewCellEventArgs(col, row); }
        /// <summary>
        /// Left button, one click, at the given column and row.
        /// </summary>
        static object Mouse(int col, int row) { return new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)); }

        static int Count(string where)
        {
            // Counts the rows getResourceInfoByID returns for the outlet id given under the key
            // ReporterList.OrganizationID.
            return new UI.DBWeb.DBAllInfoRead().getResourceInfoByID(new System.Collections.Specialized.NameValueCollection { { "ReporterList.OrganizationID", where } }).Rows.Count;
        }

        /// <summary>Closes the message boxes that open while action runs; returns their captions.</summary>
        static string WithMessageBoxes(Action action)
        {
            string strText = "";
            // A Windows Forms timer ticks on the UI thread, so it only fires while messages are
            // pumped, which a modal message box does while action waits on it.
            Timer t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                // ToList copies the matches before any is closed, because closing changes
                // Application.OpenForms; boxes are matched by type name.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // Captions are joined with no separator, so two boxes captioned 提示 would give
                    // 提示提示 and fail the test expecting one.
                    strText += f.Text;
                    f.Close();
                }
            };
            t.Start();
            action();
            t.Stop();
            return strText;
        }

        [Fact]
        public void ShowInfoListsTheContactsAndOutletsSelectedInCComm()
        {
            Seed();
            using (FMainRoot main = new FMainRoot())
            {
                FBinding frm = Open(main);
                DataGridView dgR = Find<DataGridView>(frm, "DGReporter"), dgI = Find<DataGridView>(frm, "DGInsitution");
                Assert.Equal(new[] { "张三", "李四" }, dgR.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ReporterName"].Value).ToArray());
                Assert.Equal(new[] { "经济日报", "新浪网" }, dgI.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OrganizationName"].Value).ToArray());
                // Checks there is exactly one tick column, first in the grid and headed 选择.
                Assert.Equal(1, dgR.Columns.Cast<DataGridViewColumn>().Count(c => c.Name == "checkBox"));
                Assert.Equal("选择", dgR.Columns[0].HeaderText);
            }
        }

        [Fact]
        public void BindingTickedContactsToTickedOutletsStoresEveryPairOnceAndListsThem()
        {
            Seed();
            using (FMainRoot main = new FMainRoot())
            {
                FBinding frm = Open(main);
                // Parent.Parent climbs from the grid to the user control that declares the private
                // handlers.
                Control uc = Find<Control>(frm, "DGReporter").Parent.Parent;
                DataGridView dgI = Find<DataGridView>(frm, "DGInsitution"), dgInfo = Find<DataGridView>(frm, "DGInfoList");
                // Ticks rows 0 and 1 in both lists, so the bind should cover 2 × 2 = 4 pairs.
                foreach (int i in new[] { 0, 1 })
                {
                    Click(uc, "DGReporter_CellContentClick", Cell(0, i));
                    Click(uc, "DGInsitution_CellContentClick", Cell(0, i));
                }
                // btnBing raises one message box captioned 提示; the timer closes it so PerformClick
                // can return.
                Assert.Equal("提示", WithMessageBoxes(() => Find<Button>(frm, "btnBing").PerformClick()));
                // Outlet 1 already held contact 1, yet still has only 2 rows, so that pair was not
                // stored a second time.
                Assert.Equal(2, Count("1"));
                Assert.Equal(2, Count("2"));

                // A mouse click on outlet row 1 lists in DGInfoList the contacts bound to it.
                Click(uc, "DGInsitution_CellMouseClick", Mouse(1, 1));
                Assert.Equal(new[] { "张三", "李四" }, dgInfo.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ReporterName"].Value).ToArray());
            }
        }

        [Fact]
        public void UnbindingRemovesTheTickedOutletFromTheContactsListAndTheDatabaseAndForgetsTheTicks()
        {
            Seed();
            // Adds contact 1 to outlet 2 and contact 2 to outlet 1, so contact 1 has two outlets
            // and outlet 1 two contacts.
            Db.Exec("insert into ctabresource_organization(resourceid,organizationid) values(1,'2'),(2,'1')");
            using (FMainRoot main = new FMainRoot())
            {
                FBinding frm = Open(main);
                Control uc = Find<Control>(frm, "DGReporter").Parent.Parent;
                DataGridView dgInfo = Find<DataGridView>(frm, "DGInfoList");
                // Lists contact 1's outlets; the ID column shows the binder's member name from
                // tabmember for the row bound by admin.
                Click(uc, "DGReporter_CellMouseClick", Mouse(1, 0));
                Assert.Equal(new[] { "经济日报", "新浪网" }, dgInfo.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OrganizationName"].Value).ToArray());
                Assert.Equal("管理员", dgInfo.Rows[0].Cells["ID"].Value);
                // Ticks contact 1's second outlet, which btnFree then unbinds.
                Click(uc, "DGInfoList_CellContentClick", Cell(0, 1));
                Find<Button>(frm, "btnFree").PerformClick();
                Assert.Equal(new[] { "经济日报" }, dgInfo.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["OrganizationName"].Value).ToArray());
                // Outlet 2 lost its only binding while outlet 1 keeps both contacts.
                Assert.Equal(0, Count("2"));
                Assert.Equal(2, Count("1"));

                // the outlet's list starts with no ticks: unbinding 张三 leaves 李四 bound to 经济日报
                Click(uc, "DGInsitution_CellMouseClick", Mouse(1, 0));
                // Only row 0 is ticked, so the count for outlet 1 must drop from 2 to exactly 1.
                Click(uc, "DGInfoList_CellContentClick", Cell(0, 0));
                Find<Button>(frm, "btnFree").PerformClick();
                Assert.Equal(new[] { "李四" }, dgInfo.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ReporterName"].Value).ToArray());
                Assert.Equal(1, Count("1"));
            }
        }

        [Fact]
        public void SearchesFindContactsAndOutletsByPartOfTheNameWithTheirBindingCounts()
        {
            Seed();
            using (FMainRoot main = new FMainRoot())
            {
                FBinding frm = Open(main);
                DataGridView dgR = Find<DataGridView>(frm, "DGReporter"), dgI = Find<DataGridView>(frm, "DGInsitution");
                // A partial name: 三 matches one contact only.
                Find<TextBox>(frm, "txtName").Text = "三";
                Find<Button>(frm, "btnName").PerformClick();
                Assert.Equal("张三", dgR.Rows.Cast<DataGridViewRow>().Single().Cells["ReporterName"].Value);
                // Number is a count read back as long, matching PostgreSQL's bigint result for
                // count.
                Assert.Equal(1L, dgR.Rows[0].Cells["Number"].Value);
                Find<TextBox>(frm, "txtInsitution").Text = "日报";
                Find<Button>(frm, "btnInsitution").PerformClick();
                Assert.Equal("经济日报", dgI.Rows.Cast<DataGridViewRow>().Single().Cells["OrganizationName"].Value);
                // The outlet count is likewise bigint: one contact is bound to this outlet.
                Assert.Equal(1L, dgI.Rows[0].Cells["MReporter_Count"].Value);
                // After the search reloads the outlet grid the tick column is still first.
                Assert.Equal("checkBox", dgI.Columns[0].Name);
            }
        }
    }
}
