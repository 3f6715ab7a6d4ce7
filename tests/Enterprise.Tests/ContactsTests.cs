/*
 * Tests the parts the contact record is built from. These are the linkman and writer panels hosted
 * alone in a plain form, the industry, writer type and outlet pickers, the change log window and
 * the window listing contacts of one name. The constructor empties the tables and seeds one
 * member, three industries and two outlets. A UI timer closes each message box or thread exception
 * dialog and appends its text to a shared list that the tests read in order. Controls are found by
 * name and set, handlers are clicked or invoked privately through reflection, and results are
 * checked on screen and with SQL.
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
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Contact record parts: the linkman and writer panels, their pickers, the change log and the contact-by-name window.
    /// </summary>
    public class ContactsTests : IDisposable
    {
        /// <summary>
        /// Filled by the timer's handler; tests index into it in the order the boxes appeared.
        /// </summary>
        readonly List<string> messages = new List<string>();
        readonly Timer closer = new Timer { Interval = 50 };

        public ContactsTests()
        {
            Db.Exec("truncate tabmember,ctabresource_person,ctabattention,ctabresource_attention,ctaborganization,"
                + "ctabresource_organization,tableextendwriter,ctabwritertype,updatelog restart identity");
            Budget.Properties.Properties.Settings.Default.UserID = "u6";
            Db.Exec("insert into tabmember(id,name,category) values('u6','张三','11')");
            Db.Exec("insert into ctabattention(attention) values('汽车'),('金融'),('地产')");
            Db.Exec("insert into ctaborganization(organization_id,organizationcname) values('9','北京日报'),('10','北京晚报')");
            // The screens' message boxes (and error dialogs) are closed as they appear and their texts kept.
            closer.Tick += delegate
            {
                // An unhandled UI exception shows a ThreadExceptionDialog, which is closed as well
                // so the test does not stay blocked on it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" || f is ThreadExceptionDialog).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // The exception dialog has no msgbox_text field, so a fixed marker text is
                    // recorded instead, which lets a test see that an error occurred.
                    messages.Add(text == null ? "异常" : (string)text.GetValue(f));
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
        /// Inserts a person as member u6 in the given table and returns the largest resource_id.
        /// That is the new row because the tests insert one at a time; the mobile may be passed
        /// empty.
        /// </summary>
        static int Person(string name, string table, string mobile = "13800000000")
        {
            Db.Exec("insert into ctabresource_person(resourcename,tablename,sex,duty,department,positionsort,cooperation,mobile,insert_id)"
                + " values(@p0,@p1,'男','记者','财经部','中层','编缉记者',@p2,'u6')", name, table, mobile);
            return int.Parse(Scalar("select max(resource_id) from ctabresource_person"));
        }

        static string Scalar(string sql, params object[] args)
        {
            return DBSqlHelper.funFillTable(sql, args).Rows[0][0].ToString();
        }

        static Control Find(Control c, string name)
        {
            return c.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// A panel needs a shown form for its Load handlers to run, and 900 by 700 gives it room.
        /// </summary>
        static Form Host(Control panel)
        {
            Form frm = new Form { Width = 900, Height = 700 };
            frm.Controls.Add(panel);
            frm.Show();
            return frm;
        }

        /// <summary>Ticks row i of a picker's grid as a click on its check box does.</summary>
        static void Tick(Form picker, int i)
        {
            // Calls the private handler with column 0, the check box column, and row i, which
            // toggles that row as a click would.
            picker.GetType().GetMethod("DGClientList_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(picker, new object[] { Find(picker, "DGClientList"), new DataGridViewCellEventArgs(0, i) });
        }

        static int Rows(Form picker)
        {
            return ((DataGridView)Find(picker, "DGClientList")).Rows.Count;
        }

        [Fact]
        public void LinkManLoadsContactAndSavesChange()
        {
            // home phone and 小灵通 only, as 新建联系人/事件 and the panel store them
            int id = Person("李四", "reporter", "");
            // The save below must keep these two numbers, as the later assertion on duty and
            // phones checks.
            Db.Exec("update ctabresource_person set tel_h='010-6666',smalltel='5555' where resource_id=@p0", id);
            // Attention id 2 is the second seeded industry, so the panel shows its name followed
            // by a semicolon.
            Db.Exec("insert into ctabresource_attention(resourceid,attentionid) values(@p0,2)", id);
            Db.Exec("insert into ctabresource_organization(resourceid,organizationid) values(@p0,'9')", id);
            // With IsQuery, the panel loads the existing contact whose id it is given.
            USubLinkMan panel = new USubLinkMan { flag = USubLinkMan.Flag.IsQuery, strReporterID = id.ToString() };
            using (Host(panel))
            {
                Db.WaitFor(() => Find(panel, "txtName").Text == "李四");
                Assert.Equal("金融;", Find(panel, "txtAttention").Text);
                Assert.Equal(" 1", Find(panel, "txtBind").Text);
                // The user box shows the inserting member as name followed by id in parentheses.
                Assert.Equal("张三(u6)", Find(panel, "txtUserID").Text);
                Find(panel, "txtDuty").Text = "主编";
                ((Button)Find(panel, "btnChange")).PerformClick();
                Db.WaitFor(() => messages.Count > 0);
                Assert.Equal("保存成功", messages[0]);
                // Changing the duty must leave the phones, the industry link and the outlet link
                // as they were, and must log one update row naming the contact.
                Assert.Equal("主编 010-6666 5555", Scalar("select duty||' '||tel_h||' '||smalltel from ctabresource_person where resource_id=@p0", id));
                Assert.Equal("2", Scalar("select string_agg(attentionid::text,',') from ctabresource_attention where resourceid=@p0", id));
                Assert.Equal("9", Scalar("select string_agg(organizationid,',') from ctabresource_organization where resourceid=@p0", id));
                Assert.Equal("更新 记者 李四", Scalar("select type||' '||tablecname||' '||objectname from updatelog where objectid=@p0", id.ToString()));
            }
        }

        [Fact]
        public void LinkManNameCheckCountsSameNameAndMobileOnly()
        {
            Person("王五", "reporter", "13900000000");
            USubLinkMan panel = new USubLinkMan { flag = USubLinkMan.Flag.IsInsert };
            using (Host(panel))
            {
                // The name check runs on mouse leave; here it is invoked directly with a null
                // sender.
                MethodInfo check = typeof(USubLinkMan).GetMethod("txtReporterName_MouseLeave", BindingFlags.NonPublic | BindingFlags.Instance);
                Find(panel, "txtName").Text = "王五";
                Find(panel, "txtMobile").Text = "13900000000";
                check.Invoke(panel, new object[] { null, EventArgs.Empty });
                // The same name and the same mobile as the stored contact count as one duplicate,
                // which disables OK.
                Assert.Equal("共有1条相同,点击查看", Find(panel, "labMessage").Text);
                Assert.False(Find(panel, "btnOK").Enabled);
                // A different mobile with the same name is not counted, so OK is enabled again.
                Find(panel, "txtMobile").Text = "13900000001";
                check.Invoke(panel, new object[] { null, EventArgs.Empty });
                Assert.True(Find(panel, "btnOK").Enabled);
            }
        }

        [Fact]
        public void WriterPanelLoadsWriterAndSavesChange()
        {
            int id = Person("赵六", "Author");
            // Two writer types and industry 1 are linked to the writer.
            Db.Exec("insert into tableextendwriter(resourceid,composefeature) values(@p0,'评论'),(@p0,'新闻')", id);
            Db.Exec("insert into ctabresource_attention(resourceid,attentionid) values(@p0,1)", id);
            USubWriterMan panel = new USubWriterMan { flag = USubWriterMan.Flag.IsQuery, strReporterID = id.ToString() };
            using (Host(panel))
            {
                Db.WaitFor(() => Find(panel, "txtName").Text == "赵六");
                // Types load in the order inserted, each followed by a semicolon.
                Assert.Equal("评论;新闻;", Find(panel, "txtType").Text);
                Assert.Equal("汽车;", Find(panel, "txtAttention").Text);
                // On save, the one type typed here replaces both stored ones, as the
                // composefeature check shows.
                Find(panel, "txtType").Text = "专栏;";
                Find(panel, "txtQQ").Text = "12345";
                ((Button)Find(panel, "btnChange")).PerformClick();
                Db.WaitFor(() => messages.Count > 0);
                Assert.Equal("保存成功", messages[0]);
                Assert.Equal("12345", Scalar("select qq from ctabresource_person where resource_id=@p0", id));
                Assert.Equal("专栏", Scalar("select string_agg(composefeature,',') from tableextendwriter where resourceid=@p0", id));
                // The industry link is kept as it was.
                Assert.Equal("1", Scalar("select string_agg(attentionid::text,',') from ctabresource_attention where resourceid=@p0", id));
            }
        }

        [Fact]
        public void WriterPanelInsertsWriterAndRefusesEmptyName()
        {
            USubWriterMan panel = new USubWriterMan { flag = USubWriterMan.Flag.IsInsert };
            using (Host(panel))
            {
                Find(panel, "txtAttention").Text = "汽车;";
                Find(panel, "txtMobile").Text = "13700000000";
                ((Button)Find(panel, "btnOK")).PerformClick();
                // An empty name is refused with exactly one box.
                Assert.Equal("名字不能为空", messages.Single());
                Find(panel, "txtName").Text = "钱七";
                Find(panel, "txtType").Text = "评论;";
                ((Button)Find(panel, "btnOK")).PerformClick();
                // The second save waits for its own box, which is messages[1].
                Db.WaitFor(() => messages.Count > 1);
                Assert.Equal("保存成功", messages[1]);
                // A new writer is stored in table Author with the writer alignment, and one insert
                // row is logged.
                Assert.Equal("钱七 Author 撰稿人 13700000000", Scalar("select resourcename||' '||tablename||' '||alignment||' '||mobile from ctabresource_person"));
                Assert.Equal("评论", Scalar("select composefeature from tableextendwriter"));
                Assert.Equal("新增 撰稿 钱七", Scalar("select type||' '||tablecname||' '||objectname from updatelog"));
            }
        }

        [Fact]
        public void WriterTypePickerStartsFromTheWritersTypesNotIndustries()
        {
            USubWriterMan panel = new USubWriterMan { flag = USubWriterMan.Flag.IsInsert };
            using (Host(panel))
            using (Timer close = new Timer { Interval = 50 })
            {
                Find(panel, "txtAttention").Text = "汽车;";
                Find(panel, "txtType").Text = "评论;";
                // This second timer closes the type picker as soon as it is open, without ticking
                // anything, so the click handler can return.
                close.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.OfType<FrmShowType>().ToList())
                        f.Close();
                };
                close.Start();
                // The click handler is invoked directly. With the picker closed and nothing
                // ticked, the types box must keep its text unchanged.
                typeof(USubWriterMan).GetMethod("txtType_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, EventArgs.Empty });
                Assert.Equal("评论;", Find(panel, "txtType").Text);
            }
        }

        [Fact]
        public void ItemPickerReturnsTickedIndustries()
        {
            using (FrmShowItem frm = new FrmShowItem())
            {
                // The picker keeps ids in arrayList and names in arraylistCurrent, at matching
                // positions.
                frm.arrayList = new ArrayList { "2" };
                frm.arraylistCurrent = new ArrayList { "金融" };
                frm.Show();
                Db.WaitFor(() => Rows(frm) == 3);
                // Row 1, the industry with id 2, loads ticked because its id is in arrayList.
                Assert.Equal(true, ((DataGridView)Find(frm, "DGClientList")).Rows[1].Cells["checkBox"].Value);
                // Example: ticking row 2 adds id 3 and its name, and ticking row 1 removes id 2
                // and its name, leaving one entry in each list.
                Tick(frm, 2);
                Tick(frm, 1);
                Assert.Equal(new object[] { "3" }, frm.arrayList.ToArray());
                Assert.Equal(new object[] { "地产" }, frm.arraylistCurrent.ToArray());
            }
        }

        [Fact]
        public void TypeAndInstitutionPickersReturnTickedRows()
        {
            // Two writer types are seeded; this picker keeps names, not ids, in arrayList.
            Db.Exec("insert into ctabwritertype(name) values('评论'),('新闻')");
            using (FrmShowType frm = new FrmShowType())
            {
                frm.arrayList = new ArrayList { "评论" };
                frm.Show();
                Db.WaitFor(() => Rows(frm) == 2);
                // Ticking row 1 appends the second type after the one passed in.
                Tick(frm, 1);
                Assert.Equal(new object[] { "评论", "新闻" }, frm.arrayList.ToArray());
            }
            using (FrmShowInsitution frm = new FrmShowInsitution())
            {
                frm.Show();
                // The search text matches part of an outlet name, and only outlet 10 of the two
                // seeded outlets contains it.
                Find(frm, "txtInsitution").Text = "晚报";
                ((Button)Find(frm, "btnInsitution")).PerformClick();
                Db.WaitFor(() => Rows(frm) == 1);
                Tick(frm, 0);
                // The institution picker returns the id and the name in the same two lists.
                Assert.Equal(new object[] { "10" }, frm.arrayList.ToArray());
                Assert.Equal(new object[] { "北京晚报" }, frm.arraylistCurrent.ToArray());
            }
        }

        [Fact]
        public void ChangeLogListsTheContactsRows()
        {
            // Two log rows for different object ids; the window opened for id 5 must list only the
            // first.
            Db.Exec("insert into updatelog(type,tablecname,objectid,objectname,update_id) values('更新','记者','5','李四','u6'),('删除','记者','6','别人','u6')");
            using (FrmShowDetailLog frm = new FrmShowDetailLog { strProID = "5" })
            {
                frm.Show();
                Db.WaitFor(() => Rows(frm) > 0);
                DataGridViewRow row = ((DataGridView)Find(frm, "DGClientList")).Rows.Cast<DataGridViewRow>().Single();
                // UserName is the member name resolved from the row's update_id.
                Assert.Equal("更新 李四 张三", row.Cells["Type"].Value + " " + row.Cells["Objectname"].Value + " " + row.Cells["UserName"].Value);
            }
        }

        [Fact]
        public void ReporterNameWindowShowsContactsOfThatName()
        {
            // Two contacts share the searched name, and the third has another name but the first
            // mobile, so the window must list by name only.
            Person("孙八", "reporter", "13600000000");
            Person("孙八", "reporter", "13600000001");
            Person("周九", "reporter", "13600000000");
            using (FReporterName frm = new FReporterName { strReporterName = "孙八" })
            {
                frm.Show();
                DataGridView grid = (DataGridView)Find(frm, "DGClientList");
                // The expected mobiles are the two contacts of that name, in the order they were
                // inserted.
                Assert.Equal(new[] { "13600000000", "13600000001" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Mobile"].Value.ToString()).ToArray());
                // The id column is loaded but kept hidden.
                Assert.False(grid.Columns["ReporterID"].Visible);
            }
        }
    }
}
