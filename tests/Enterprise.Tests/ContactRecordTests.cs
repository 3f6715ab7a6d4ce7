/*
 * Drives the contact record screens end to end against a database that the constructor empties and
 * reseeds before each test, with two members, two banks, one outlet and one industry. Each test
 * opens a form and sets its controls by name. It then clicks buttons or invokes private handlers
 * through reflection, and checks both the screen and the tables with SQL. A UI timer started in
 * the constructor closes each message box the screens raise and appends its text to a shared list.
 * A test reads the outcome of a click from that list, in the order the boxes appeared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelsaVia.Connection.USubModel;
using PelsaVia.Contract.USubModel;
using PelsaVia.DBWeb;
using UI;
using UI.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Contact record: new contact with its outlet and bank account, edit and save, read-only view (FReporterAllInfo);
    /// new contact or event from the menu (FNewEvent).
    /// </summary>
    public class ContactRecordTests : IDisposable
    {
        /// <summary>
        /// Holds the texts of the closed message boxes in the order they appeared. Tests index into
        /// it, so an extra box shifts every later index.
        /// </summary>
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
        /// while a modal box is open, so it can close boxes that would otherwise keep PerformClick
        /// from returning.
        /// </summary>
        readonly Timer closer = new Timer { Interval = 50 };

        public ContactRecordTests()
        {
            // Restart identity gives the first inserted row of each table id 1, which the fixed
            // ids in later inserts and the max(resource_id) lookup rely on.
            Db.Exec("truncate tabmember,ctabresource_person,ctabresource_organization,ctabresource_attention,ctabattention,ctaborganization,"
                + "ctabresource_othercolumn,ctabresource_other,ctabbank,ctabresource_bank,ctabcommunication,ctabcommunication_event,updatelog restart identity");
            // The current user is set before any form opens; a test that needs another user
            // changes it before calling Open.
            Budget.Properties.Properties.Settings.Default.UserID = "u7";
            Db.Exec("insert into tabmember(id,name,category) values('u7','王经理','11'),('u8','李专员','1')");
            Db.Exec("insert into ctabbank(bank) values('工商银行'),('招商银行')");
            Db.Exec("insert into ctaborganization(organization_id,organizationcname) values('9','北京日报')");
            Db.Exec("insert into ctabattention(attention) values('汽车')");
            // The screens' message boxes are closed as they appear and their texts kept.
            closer.Tick += delegate
            {
                // The matching forms are copied with ToList before closing, because closing a form
                // changes Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text is read from a private field of the box form; GetField returns null
                    // if that field is absent, and the tick then throws.
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
            };
            closer.Start();
        }

        public void Dispose()
        {
            closer.Dispose();
        }

        /// <summary>
        /// Searches all nested controls and takes the first match. A name that is not found throws
        /// IndexOutOfRangeException rather than returning null, and a wrong T throws
        /// InvalidCastException.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        static string Scalar(string sql, params object[] args)
        {
            // Returns the first column of the first row as text. A query with no rows throws, and
            // a SQL null comes back as an empty string because DBNull.ToString returns "".
            return DBSqlHelper.funFillTable(sql, args).Rows[0][0].ToString();
        }

        static void Set(object o, string field, object value)
        {
            // Writes a private instance field; it is used to hand a panel the values a picker
            // dialog would return without opening the dialog.
            o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        /// <summary>A contact with one bank account (对公, with ID card data); returns its id.</summary>
        static int Contact(string name)
        {
            // Inserts the person as member u7, then links it to outlet 9 and industry 1, and adds
            // one account with personal '0' that carries ID card data.
            Db.Exec("insert into ctabresource_person(resourcename,tablename,sex,duty,department,positionsort,cooperation,mobile,insert_id)"
                + " values(@p0,'reporter','男','记者','财经部','中层','编缉记者','13800000000','u7')", name);
            // The new id is taken as the largest resource_id, which is the row just inserted
            // because the tests insert one at a time.
            int id = int.Parse(Scalar("select max(resource_id) from ctabresource_person"));
            Db.Exec("insert into ctabresource_organization(resourceid,organizationid) values(@p0,'9')", id);
            Db.Exec("insert into ctabresource_attention(resourceid,attentionid) values(@p0,1)", id);
            Db.Exec("insert into ctabresource_bank(resourceid,payee,mainbank,subbank,bankaccount,personal,idname,idcode)"
                + " values(@p0,@p1,'工商银行','朝阳支行','1111 2222','0','张三','110101')", id, name);
            return id;
        }

        /// <summary>Opens the record as the contact lists do; the panel is the record control inside.</summary>
        static FReporterAllInfo Open(string flag, int id = 0)
        {
            // The flag is passed through as given: the tests use "1" for a new contact and "0" for
            // an existing one. An id of 0 becomes an empty id string.
            FReporterAllInfo frm = new FReporterAllInfo { strFlag = flag, strReporterID = id == 0 ? "" : id.ToString(), strIType = "Reporter" };
            frm.Show();
            // DoEvents lets the Load handlers and any posted work run before the test touches the
            // controls.
            Application.DoEvents();
            return frm;
        }

        static DataGridView BankTab(Control frm)
        {
            TabControl tabs = Find<TabControl>(frm, "tabControl1");
            // The page is selected first, so the bank grid's page is created and shown before the
            // grid is looked up.
            tabs.SelectedTab = tabs.TabPages["tabPage2"];
            return Find<DataGridView>(frm, "DGClientList");
        }

        [Fact]
        public void NewContactWithOutletAndBankAccount()
        {
            using (FReporterAllInfo frm = Open("1"))
            {
                // The linkman panel is taken from the first tab's direct children by type, not by
                // name.
                USubLinkMan panel = frm.Controls.Find("tabPage1", true)[0].Controls.OfType<USubLinkMan>().First();
                Find<TextBox>(panel, "txtName").Text = "陈一";
                Find<TextBox>(panel, "txtDuty").Text = "记者";
                Find<TextBox>(panel, "txtDepart").Text = "财经部";
                Find<TextBox>(panel, "txtAttention").Text = "汽车;";
                Find<TextBox>(panel, "txtMobile").Text = "13912345678";
                Find<ComboBox>(panel, "cBoxDType").SelectedIndex = 2;
                Find<ComboBox>(panel, "cBoxPType").SelectedIndex = 1;
                Find<ComboBox>(panel, "cBoxSex").SelectedIndex = 1;
                // the outlet picker's choice, as FrmShowInsitution hands it back
                Set(panel, "listMediaID", new ArrayList { "9" });
                Set(panel, "listMediaName", new ArrayList { "北京日报" });
                Button ok = Find<Button>(panel, "btnOK");
                // the form grows with the font as its panels do, so the OK button is on it
                Assert.True(frm.ClientRectangle.Contains(frm.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle))));
                ok.PerformClick();
                // The save ends in a message box, which the timer records.
                Db.WaitFor(() => messages.Count > 0);
                Assert.Equal("保存成功", messages[0]);
                string id = Scalar("select resource_id from ctabresource_person where resourcename='陈一'");
                Assert.Equal("9", Scalar("select organizationid from ctabresource_organization where resourceid=@p0", int.Parse(id)));

                DataGridView grid = BankTab(frm);
                Find<TextBox>(frm, "txtPayee").Text = "陈一";
                Find<ComboBox>(frm, "comBoxBankPersonal").SelectedIndex = 2;
                Find<ComboBox>(frm, "comBoxBank").SelectedIndex = 1;
                Find<TextBox>(frm, "txtSubBank").Text = "海淀支行";
                Find<MaskedTextBox>(frm, "txtMBankAccount").Text = "1234567890123456789012";
                Find<Button>(frm, "btnInsert").PerformClick();
                // The new contact starts with no accounts, so the insert gives exactly one row.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("招商银行海淀支行 对私", grid.Rows[0].Cells["Bank"].Value + " " + grid.Rows[0].Cells["Personal"].Value);
                // Example: the 22 digits typed come back grouped by the box's mask as "1234 5678
                // 9012 3456 789012". The personal box at index 2 is stored as '1' and shown as 对私.
                Assert.Equal(id + " 陈一 招商银行 1 1234 5678 9012 3456 789012",
                    Scalar("select resourceid||' '||payee||' '||mainbank||' '||personal||' '||bankaccount from ctabresource_bank"));
            }
        }

        /// <summary>Clicks row i of the bank grid as the user does.</summary>
        static void Click(Control frm, DataGridView grid, int i)
        {
            // Single throws unless the form holds exactly one record control among its direct
            // children.
            UAddReporterInfoNew record = frm.Controls.OfType<UAddReporterInfoNew>().Single();
            // Calls the private cell click handler directly with column 2, row i and a left click
            // at (1,1), which loads that row into the edit boxes as a real click would.
            record.GetType().GetMethod("DGClientList_CellMouseClick_1", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(record, new object[] { grid, new DataGridViewCellMouseEventArgs(2, i, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }

        [Fact]
        public void FoundContactIsEditedAndSaved()
        {
            int id = Contact("周二");
            using (FReporterAllInfo frm = Open("0", id))
            {
                TextBox duty = Find<TextBox>(frm, "txtDuty");
                // The boxes are filled after the form is shown, so the test waits for the name
                // before editing.
                Db.WaitFor(() => Find<TextBox>(frm, "txtName").Text == "周二");
                duty.Text = "主编";
                Find<Button>(frm, "btnChange").PerformClick();
                Db.WaitFor(() => messages.Count > 0);
                Assert.Equal("保存成功", messages[0]);
                Assert.Equal("主编", Scalar("select duty from ctabresource_person where resource_id=@p0", id));

                DataGridView grid = BankTab(frm);
                // For the member who inserted the contact, the ID column shows the stored ID card
                // name.
                Assert.Equal("张三", grid.Rows[0].Cells["ID"].Value);
                Click(frm, grid, 0);
                Assert.Equal("朝阳支行", Find<TextBox>(frm, "txtSubBank").Text);
                Find<TextBox>(frm, "txtSubBank").Text = "东城支行";
                Find<Button>(frm, "btnEdit").PerformClick();
                // The index is 1 because the save above already produced messages[0].
                Assert.Equal("更新成功！", messages[1]);
                // Only the sub branch changed; the ID name and the business flag '0' survive the
                // edit.
                Assert.Equal("东城支行 张三 0", Scalar("select subbank||' '||idname||' '||personal from ctabresource_bank"));
            }
        }

        [Fact]
        public void PlainSeatViewsRecordReadOnly()
        {
            int id = Contact("吴三");
            // Two communication records are linked below to the contact: one by u8 inserted now,
            // and one by u7 with an old date.
            Db.Exec("insert into ctabcommunication(communication_id,communication_name,mtype,memberid,insert_time) values('1','新品发布','发布会或专访','u8',now()),('2','年度维护','维护','u7','2020-01-01')");
            Db.Exec("insert into ctabcommunication_event(communication_id,resource_id) values('1',@p0),('2',@p0)", id);
            // Switches to u8, whose category differs from u7's, before the form opens, so the form
            // loads for u8.
            Budget.Properties.Properties.Settings.Default.UserID = "u8";
            using (FReporterAllInfo frm = Open("0", id))
            {
                DataGridView grid = BankTab(frm);
                // For this user the ID card name is shown empty, the grid is read-only and delete
                // is disabled.
                Assert.Equal("", grid.Rows[0].Cells["ID"].Value);
                Assert.True(grid.ReadOnly);
                Assert.False(Find<Button>(frm, "btnDel").Enabled);
                Click(frm, grid, 0);
                // A click on the row does not copy the account into the edit boxes for this user.
                Assert.Equal("", Find<TextBox>(frm, "txtSubBank").Text);

                TabControl tabs = Find<TabControl>(frm, "tabControl1");
                tabs.SelectedTab = tabs.TabPages["TabPageRecord"];
                DataGridView record = Find<DataGridView>(frm, "DGRecord");
                // The record tab fills its grid after being selected, hence the wait.
                Db.WaitFor(() => record.Rows.Count > 0);
                // Of the two linked communications, only the first is listed.
                Assert.Equal(new[] { "新品发布" }, record.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value).ToArray());
                // the latest three contacts by anyone, newest first
                Assert.Matches("^u8-李专员\\(.*\\) u7-王经理\\(", Find<TextBox>(frm, "txtLinkMan").Text);
            }
        }

        [Fact]
        public void NewContactFromMenuRefusesEmptyNameThenSaves()
        {
            // Two extra field definitions are seeded, one for Reporter and one for Author. The
            // form exposes the Reporter one as a box named "0_Nick".
            Db.Exec("insert into ctabresource_othercolumn(type,fileename,filecname,status,remark) values('Reporter','Nick','昵称','0','常用称呼'),('Author','Column','专栏','0','')");
            using (FMainRoot main = new FMainRoot())
            {
                main.Show();
                // The menu item is found by its text; Single throws unless exactly one top-level
                // item has that text.
                main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "新建联系人/事件").PerformClick();
                // The click opens the form without blocking, so the test finds it among the open
                // forms.
                FNewEvent frm = Application.OpenForms.OfType<FNewEvent>().Single();
                Application.DoEvents();
                // the extra fields start below the OK button, whatever the font
                Assert.True(Find<Panel>(frm, "panelPersonal").Top >= Find<Button>(frm, "btnOK").Bottom);
                Find<TextBox>(frm, "txtReporterMobile").Text = "13711112222";
                Find<TextBox>(frm, "0_Nick").Text = "小林";
                Find<Button>(frm, "btnOK").PerformClick();
                // Single also checks that the refused save raised exactly one box, and the count
                // query confirms that no person row was written.
                Assert.Equal("你的必填项中有未填写的数据,\n请确认后再次保存数据", messages.Single());
                Assert.Equal("0", Scalar("select count(*) from ctabresource_person"));

                Find<TextBox>(frm, "txtReporterName").Text = "林五";
                Find<Button>(frm, "btnOK").PerformClick();
                // The test reads Last because the refusal is still in the list.
                Assert.Equal("保存成功", messages.Last());
                // The join yields one row per stored extra field. The contact is saved in table
                // reporter, and the nickname is stored in ctabresource_other under the field name
                // Nick.
                Assert.Equal("林五 13711112222 联系人 reporter Nick=小林", Scalar("select resourcename||' '||mobile||' '||alignment||' '||tablename||' '||name||'='||value"
                    + " from ctabresource_person join ctabresource_other on resourceid=resource_id"));

                DataGridView grid = BankTab(frm);
                Find<TextBox>(frm, "txtPayee").Text = "林五";
                Find<ComboBox>(frm, "comBoxBank").SelectedIndex = 0;
                Find<TextBox>(frm, "txtSubBank").Text = "通州支行";
                // Here the account box is a plain TextBox, so "5555" is stored as typed. With the
                // personal box untouched, the account is stored as '0'.
                Find<TextBox>(frm, "txtBankAccount").Text = "5555";
                Find<Button>(frm, "btnInsert").PerformClick();
                Assert.Equal("工商银行通州支行", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Bank"].Value);
                Assert.Equal("林五 工商银行 5555 0", Scalar("select payee||' '||mainbank||' '||bankaccount||' '||personal from ctabresource_bank"));
                // FNewEvent is not in a using block, so it is closed here before the main form is
                // disposed.
                frm.Close();
            }
        }

        [Fact]
        public void IndustryPickerTakesAClickedTick()
        {
            // Both lists start empty, so no row is ticked when the grid loads.
            using (FrmShowItem frm = new FrmShowItem { arrayList = new ArrayList(), arraylistCurrent = new ArrayList() })
            {
                frm.Show();
                DataGridView grid = Find<DataGridView>(frm, "DGClientList");
                // The single row is the one seeded industry.
                Db.WaitFor(() => grid.Rows.Count == 1);
                // a click on the check box leaves it in edit mode before the handler runs
                grid.CurrentCell = grid.Rows[0].Cells["checkBox"];
                // BeginEdit puts the check box cell into edit mode before the handler runs.
                grid.BeginEdit(false);
                frm.GetType().GetMethod("DGClientList_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(frm, new object[] { grid, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 0) });
                // The handler must have added the industry's name to the current list and left the
                // cell ticked.
                Assert.Equal(new object[] { "汽车" }, frm.arraylistCurrent.ToArray());
                Assert.Equal(true, grid.Rows[0].Cells["checkBox"].Value);
            }
        }

        [Fact]
        public void BankAccountAddedAfterAClickIsTheOneEdited()
        {
            // The contact starts with one account, the business account created by Contact.
            int id = Contact("钱六");
            using (FReporterAllInfo frm = Open("0", id))
            {
                DataGridView grid = BankTab(frm);
                // Clicking row 0 loads its values into the boxes. The insert then adds a second
                // account from those boxes, with bank index 1 and a new sub branch.
                Click(frm, grid, 0);
                Find<ComboBox>(frm, "comBoxBank").SelectedIndex = 1;
                Find<TextBox>(frm, "txtSubBank").Text = "海淀支行";
                Find<Button>(frm, "btnInsert").PerformClick();
                // the bank tab opened again keeps the boxes' bank and 对公/对私
                TabControl tabs = Find<TabControl>(frm, "tabControl1");
                // Moving to the first tab and back must not change which account the edit applies
                // to.
                tabs.SelectedTab = tabs.TabPages["tabPage1"];
                BankTab(frm);
                Find<TextBox>(frm, "txtPassCode").Text = "E123";
                // The edit must go to the account added last, not to the one clicked before it.
                Find<Button>(frm, "btnEdit").PerformClick();
                Assert.Equal("更新成功！", messages.Single());
                // Example: ordered by iid, the first row is unchanged, with an empty pass code
                // from coalesce. The second row has the second bank, personal '0' carried over
                // from the clicked row, and pass code E123.
                Assert.Equal("朝阳支行 工商银行 0 |海淀支行 招商银行 0 E123",
                    Scalar("select string_agg(subbank||' '||mainbank||' '||personal||' '||coalesce(passcode,''),'|' order by iid) from ctabresource_bank"));
                // The grid is refreshed as well, so the code shows on row 1.
                Assert.Equal("E123", grid.Rows[1].Cells["PassCode"].Value);
            }
        }

        [Fact]
        public void BankEditAndDeleteActOnTheClickedAccount()
        {
            int id = Contact("郑四");
            // A second, personal ('1') account at the second bank is added, so the grid holds two
            // rows.
            Db.Exec("insert into ctabresource_bank(resourceid,payee,mainbank,subbank,bankaccount,personal) values(@p0,'郑四','招商银行','西城支行','3333','1')", id);
            using (FReporterAllInfo frm = Open("0", id))
            {
                DataGridView grid = BankTab(frm);
                // Row 1 is the account added here; deleting it after the click must leave only the
                // first account.
                Click(frm, grid, 1);
                Find<Button>(frm, "btnDel").PerformClick();
                Assert.Equal("删除成功", messages.Single());
                Assert.Equal("朝阳支行", Scalar("select string_agg(subbank,',') from ctabresource_bank"));
                Assert.Equal(1, grid.Rows.Count);
            }
        }
    }
}
