/*
 * Drives the author screens of the Windows Forms client end to end against the database. Each test
 * reseeds the tables and opens a menu item or form. It then sets private controls found by
 * reflection, raises their protected On* methods or presses buttons as a user would. A modal
 * dialog blocks the call that opens it, so WhenShown and AnswerOk must be armed before that call.
 * Their timer ticks run inside the dialog's message loop and read or close the window there.
 * Results are checked both in the grids and straight in the tables through Row.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UI;
using UI.Model;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Authors: the author list from the main menu, the author record (FAuthorReChange -> UAddAuthor) for
    /// editing and adding, an author's pieces (FAuthorPublish -> UAuthorPublish) and the name look-up (FAuthorName).
    /// </summary>
    public class AuthorTests
    {
        /// <summary>
        /// Industries 1-3; authors 1 张三 (汽车,通信; 新闻稿), 2 李四 (金融; 市场综述), 3 张三 deleted; author 1 has three
        /// pieces, two of them for the signed-in user and two published.
        /// </summary>
        static void Seed()
        {
            // The signed-in user must be admin because two of author 1's pieces carry memberid
            // admin, and the hover tooltip counts those as written for the user; saves also record
            // this id as insert_id or update_id.
            UI.Comm.C_Comm.UserID = UI.Comm.C_Comm.UserLoginID = "admin";
            // restart identity makes the seeded authors ids 1 to 3 and the next insert id 4, which
            // the adding test reads back. Industry ids and types are stored wrapped in commas
            // (',1,2,') so that the list filters, which match like '%,2,%', hit whole entries
            // only. Author 3 has del=1 and so drops out of lists and name look-ups.
            Db.Exec("truncate tabindustry, ctabauthor, ctabprojwtdetail restart identity;" +
                "insert into tabindustry values ('1','汽车'),('2','通信'),('3','金融');" +
                "insert into ctabauthor(authorname,sex,company,mobile,seewellarea,dowelltype,intro,del) values" +
                " ('张三','男','甲报','13800000001',',1,2,',',新闻稿,','简介甲',0),('李四','女','乙刊','13900000002',',3,',',市场综述,','',0)," +
                " ('张三','男','丙社','',',1,',',新闻稿,','',1);" +
                "insert into ctabprojwtdetail(wt_id,memberid,origintitle,publishtitle,publishcount,status,ztype) values" +
                " (1,'admin','新车评测','新车评测刊出',2,'已付','产品测评'),(1,'admin','手机市场','',0,'未付','市场综述'),(1,'m2','银行品牌','银行品牌刊出',1,'已付','品牌综述')");
        }

        /// <summary>
        /// Reads an instance field, public or private, such as a designer-made control. A name with
        /// no such field makes GetField return null, and the call then throws
        /// NullReferenceException; the cast throws if the field holds another type.
        /// </summary>
        static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        /// <summary>Raises a protected On* event method of a control, as a user's action would.</summary>
        static void Raise(Control ctl, string method, EventArgs e)
        {
            // Looks up the non-public instance method whose parameter matches e's type, so e picks
            // the overload: LinkLabelLinkClickedEventArgs for OnLinkClicked, plain EventArgs for
            // OnEnter, OnLeave and OnClick.
            ctl.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(ctl, new object[] { e });
        }

        static void ClickLink(LinkLabel link)
        {
            // Passes the label's first link, so the label must have at least one link or Links[0]
            // throws.
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        static void ClickCell(DataGridView dgv, int col, int row)
        {
            // col and row are grid indices, not names; the click is one left click at 5,5 inside
            // the cell. The other tests rely on the column layout checked in
            // ListColumnsStayWhereTheClickHandlersLookAfterASearch: column 1 deletes, column 3
            // opens the record, column 11 opens the pieces.
            Raise(dgv, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(col, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
        }

        /// <summary>Once a form matching the predicate is open (shown modally by the code under test), runs act on it.</summary>
        static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A Windows Forms timer ticks through the message loop, including the loop of a modal
            // dialog, so the check still runs while the code under test is blocked showing it.
            // Until a match appears each tick just returns. The timer is disposed before act, so
            // act runs once even if it shows another window.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form frm = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (frm == null) return;
                timer.Dispose();
                act(frm);
            };
            timer.Start();
        }

        /// <summary>Presses OK on the next message box.</summary>
        static void AnswerOk()
        {
            // Matches the box by its type name and presses the button labelled OK; arm it before
            // the action that shows the box.
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());
        }

        /// <summary>The first row of a query, as text.</summary>
        static string[] Row(string sql)
        {
            // Runs the SQL without parameters. Convert.ToString turns DBNull into an empty string,
            // and a query with no rows throws when Rows[0] is read.
            return PelsaVia.DBWeb.DBSqlHelper.funFillTable(sql).Rows[0].ItemArray.Select(Convert.ToString).ToArray();
        }

        static string[] Column(DataGridView dgv, string name)
        {
            // One entry per grid row in display order; null or DBNull cells give empty strings.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
        }

        /// <summary>Opens the author list from the main window's menu.</summary>
        static UAuthorList OpenList(FMainRoot frm)
        {
            // The form is shown first so that the menu click runs on a form with a handle.
            // DoEvents then lets pending messages finish before the list control is looked up.
            // Single fails if the menu produced no list or more than one.
            frm.Show();
            frm.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "撰稿人列表").PerformClick();
            Application.DoEvents();
            return frm.Controls.Find("UAuthorList", true).OfType<UAuthorList>().Single();
        }

        [Fact]
        public void AuthorListSearchesFiltersAndPages()
        {
            Seed();
            using (FMainRoot frm = new FMainRoot())
            {
                UAuthorList ctl = OpenList(frm);
                DataGridView dgv = Get<DataGridView>(ctl, "DGClientList");
                // Author 3 is deleted, so two rows remain. SeeWellArea is built from ',1,2,' by
                // looking each id up among the industries.
                Assert.Equal(new[] { "张三", "李四" }, Column(dgv, "AuthorName"));
                Assert.Equal(new[] { "汽车,通信", "金融" }, Column(dgv, "SeeWellArea"));
                Assert.Equal("共2条记录", Get<Label>(ctl, "labTotalNumber").Text);

                // A page size of 1 splits the two authors over two pages: the first shows author
                // 1, and the last-page link shows author 2.
                Get<TextBox>(ctl, "txtRowNumber").Text = "1";
                Get<Button>(ctl, "button1").PerformClick();
                Assert.Equal(new[] { "张三" }, Column(dgv, "AuthorName"));
                Assert.Equal("共2页", Get<Label>(ctl, "labPageNumber").Text);
                ClickLink(Get<LinkLabel>(ctl, "linkButtonLast"));
                Assert.Equal(new[] { "李四" }, Column(dgv, "AuthorName"));
                Assert.Equal("当前第2页", Get<Label>(ctl, "labCurrentPage").Text);

                Get<TextBox>(ctl, "txtRowNumber").Text = "";
                Get<ComboBox>(ctl, "comBoxType").SelectedIndex = 7;     // 市场综述
                Get<Button>(ctl, "button1").PerformClick();
                // Only author 2's comma-wrapped types contain that type.
                Assert.Equal(new[] { "李四" }, Column(dgv, "AuthorName"));
                Get<ComboBox>(ctl, "comBoxType").SelectedIndex = 0;
                Get<ComboBox>(ctl, "comBoxAttention").SelectedValue = "2";   // 通信
                Get<Button>(ctl, "button1").PerformClick();
                // With the type filter back at index 0, industry id 2 is searched as ',2,', which
                // only author 1's ',1,2,' contains.
                Assert.Equal(new[] { "张三" }, Column(dgv, "AuthorName"));
            }
        }

        [Fact]
        public void ListColumnsStayWhereTheClickHandlersLookAfterASearch()
        {
            Seed();
            using (FMainRoot frm = new FMainRoot())
            {
                UAuthorList ctl = OpenList(frm);
                DataGridView dgv = Get<DataGridView>(ctl, "DGClientList");
                // The checks run once on the first load and once after a search, because the click
                // handlers address cells by column index. If MyQuery left index 11 or AuthorName
                // left index 3, clicks would land on the wrong column.
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(new[] { "imageC", "imageD", "AuthorID", "AuthorName" }, dgv.Columns.Cast<DataGridViewColumn>().Take(4).Select(c => c.Name).ToArray());
                    Assert.Equal(11, dgv.Columns["MyQuery"].Index);
                    Assert.False(dgv.Columns["AuthorID"].Visible);
                    Assert.Equal("撰稿人姓名", dgv.Columns["AuthorName"].HeaderText);
                    Get<Button>(ctl, "button1").PerformClick();
                }
            }
        }

        [Fact]
        public void HoveringThePiecesCellCountsThemAndClickingOpensThem()
        {
            Seed();
            using (FMainRoot frm = new FMainRoot())
            {
                UAuthorList ctl = OpenList(frm);
                DataGridView dgv = Get<DataGridView>(ctl, "DGClientList");
                // Row 0 is author 1, whose three pieces include two with memberid admin, the user
                // set in Seed; the tooltip reports both counts.
                Raise(dgv, "OnCellMouseEnter", new DataGridViewCellEventArgs(11, 0));
                Assert.Equal("当前撰稿人为您共编写2,共撰稿3", dgv.Rows[0].Cells[11].ToolTipText);
                string[] titles = null;
                // Armed before the click because the click shows FAuthorPublish modally and
                // returns only after act closes it; the titles come back in piece-id order.
                WhenShown(f => f is FAuthorPublish, f =>
                {
                    titles = Column(f.Controls.Find("DGClientList", true).OfType<DataGridView>().Single(), "OriginTitle");
                    f.Close();
                });
                ClickCell(dgv, 11, 0);
                Assert.Equal(new[] { "新车评测", "手机市场", "银行品牌" }, titles);
            }
        }

        [Fact]
        public void DeletingFromTheListMarksTheAuthorDeleted()
        {
            Seed();
            using (FMainRoot frm = new FMainRoot())
            {
                UAuthorList ctl = OpenList(frm);
                DataGridView dgv = Get<DataGridView>(ctl, "DGClientList");
                // The delete asks for confirmation in a message box, so OK is armed before
                // clicking column 1 of row 1, which is author 2.
                AnswerOk();
                ClickCell(dgv, 1, 1);
                // The grid may refresh after the click returns, so the test waits for the row
                // count to drop to 1.
                Db.WaitFor(() => dgv.Rows.Count == 1);
                Assert.Equal(new[] { "张三" }, Column(dgv, "AuthorName"));
                // A fresh search reads the table again, and author 2 stays out because its del
                // flag is now set.
                Get<Button>(ctl, "button1").PerformClick();
                Assert.Equal(new[] { "张三" }, Column(dgv, "AuthorName"));
            }
        }

        [Fact]
        public void EditingAnAuthorShowsTheRecordAndSavesChangesKeepingWhatWasNotTouched()
        {
            Seed();
            // Birthday and email are set before the form opens so that the record loads them; the
            // final row check can then show that tabbing through those boxes left them unchanged.
            Db.Exec("update ctabauthor set birthday='1980-02-03',email='zs@a.cn' where authorid=1");
            using (FMainRoot frm = new FMainRoot())
            {
                UAuthorList ctl = OpenList(frm);
                DataGridView dgv = Get<DataGridView>(ctl, "DGClientList");
                string[] chosen = null;
                // Everything runs inside the modal FAuthorReChange, which the click on column 3 of
                // row 0 opens.
                WhenShown(f => f is FAuthorReChange, f =>
                {
                    UAddAuthor add = f.Controls.OfType<UAddAuthor>().Single();
                    // Collects name and intro, then column 1 of each chosen industry and chosen
                    // type. This shows that ',1,2,' and ',新闻稿,' were split back into list entries.
                    chosen = new[] { Get<TextBox>(add, "txtAuthorName").Text, Get<TextBox>(add, "txtIntro").Text }
                        .Concat(Get<ListBox>(add, "listBoxAttention1").Items.Cast<DataRowView>().Select(r => r[1].ToString()))
                        .Concat(Get<ListBox>(add, "listBoxType1").Items.Cast<DataRowView>().Select(r => r[1].ToString())).ToArray();
                    Get<TextBox>(add, "txtCompany").Text = "丁报";
                    foreach (string box in new[] { "txtBirth", "txtEmail" })   // tabbed through: the loaded values stay
                    {
                        Raise(Get<TextBox>(add, box), "OnEnter", EventArgs.Empty);
                        Raise(Get<TextBox>(add, box), "OnLeave", EventArgs.Empty);
                    }
                    // Saving shows a message box, so OK is armed before btnChange is pressed.
                    AnswerOk();
                    Get<Button>(add, "btnChange").PerformClick();
                    f.Close();
                });
                ClickCell(dgv, 3, 0);
                Assert.Equal(new[] { "张三", "简介甲", "汽车", "通信", "新闻稿" }, chosen);
            }
            // Read after both windows are gone. Only company changed, while the comma-wrapped
            // lists and the intro are written back as loaded. update_id is the Seed user.
            Assert.Equal(new[] { "丁报", ",1,2,", ",新闻稿,", "简介甲", "admin", "1980-02-03", "zs@a.cn" },
                Row("select company,seewellarea,dowelltype,intro,update_id,birthday,email from ctabauthor where authorid=1"));
        }

        [Fact]
        public void AddingAnAuthorSavesItAndTheSameNameAgainBlocksSavingAndListsTheNamesakes()
        {
            Seed();
            using (FMainRoot frm = new FMainRoot())
            {
                frm.Show();
                // This menu item shows FAuthorReChange without blocking, so the window is reached
                // through the main form's OwnedForms.
                frm.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "新增撰稿人").PerformClick();
                Application.DoEvents();
                UAddAuthor add = frm.OwnedForms.OfType<FAuthorReChange>().Single().Controls.OfType<UAddAuthor>().Single();
                Get<TextBox>(add, "txtAuthorName").Text = "王五";
                Get<ListBox>(add, "listBoxAttention2").SelectedIndex = 2;   // 金融
                // Clicking labAttentionS moves the selected industry, id 3, into the chosen list,
                // and the save stores it as ',3,'.
                Raise(Get<Label>(add, "labAttentionS"), "OnClick", EventArgs.Empty);
                AnswerOk();
                Get<Button>(add, "btnOK").PerformClick();
                // Id 4 follows from Seed's restart identity and its three authors; del is 0, and
                // insert_id is the Seed user.
                Assert.Equal(new[] { "王五", ",3,", "0", "admin" }, Row("select authorname,seewellarea,del,insert_id from ctabauthor where authorid=4"));

                Get<TextBox>(add, "txtAuthorName").Text = "张三";
                // Leaving the name box counts undeleted authors with that name. Author 3 is
                // deleted, so the count is 1 and saving is disabled.
                Raise(Get<TextBox>(add, "txtAuthorName"), "OnLeave", EventArgs.Empty);
                Assert.False(Get<Button>(add, "btnOK").Enabled);
                Assert.Equal("共有1条相同的人,点击查看", Get<Label>(add, "labMessage").Text);
                string[] names = null;
                WhenShown(f => f is FAuthorName, f =>
                {
                    DataGridView dgv = f.Controls.Find("DGClientList", true).OfType<DataGridView>().Single();
                    names = Column(dgv, "Company").Concat(new[] { dgv.Columns["AuthorName"].HeaderText }).ToArray();
                    f.Close();
                });
                // labMessage opens FAuthorName modally with the namesakes. Only author 1's company
                // is listed, and the name column shows its own header text.
                Raise(Get<Label>(add, "labMessage"), "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "甲报", "联系人姓名" }, names);
            }
        }

        [Fact]
        public void AnAuthorsPiecesFilterByPublishedTitleAndType()
        {
            Seed();
            // Opened directly for author 1, without going through the list.
            using (FAuthorPublish frm = new FAuthorPublish { strAuthorID = "1", strFlag = "0" })
            {
                frm.Show();
                Application.DoEvents();
                UAuthorPublish ctl = frm.Controls.OfType<UAuthorPublish>().Single();
                DataGridView dgv = Get<DataGridView>(ctl, "DGClientList");
                // All three of author 1's pieces are counted, whatever member they belong to.
                Assert.Equal("共3条记录", Get<Label>(ctl, "labTotalNumber").Text);
                Get<ComboBox>(ctl, "comBoxAttention").SelectedIndex = 1;   // 已刊
                Get<Button>(ctl, "button1").PerformClick();
                // Published means publishcount greater than 0: piece 1 has 2 and piece 3 has 1,
                // while piece 2 has 0 and drops out.
                Assert.Equal(new[] { "新车评测", "银行品牌" }, Column(dgv, "OriginTitle"));
                // This text occurs only in a published title, so searching original titles, the
                // default item, finds nothing.
                Get<TextBox>(ctl, "txtItem").Text = "银行品牌刊";
                Get<Button>(ctl, "button1").PerformClick();
                Assert.Empty(Column(dgv, "OriginTitle"));                  // 原稿标题
                Get<ComboBox>(ctl, "comBoxItem").SelectedIndex = 1;        // 已发稿标题
                Get<Button>(ctl, "button1").PerformClick();
                // Searching published titles instead finds piece 3.
                Assert.Equal(new[] { "银行品牌" }, Column(dgv, "OriginTitle"));
                Get<TextBox>(ctl, "txtItem").Text = "";
                Get<ComboBox>(ctl, "comBoxAttention").SelectedIndex = 0;
                Get<ComboBox>(ctl, "comBoxType").SelectedIndex = 4;        // 产品测评
                // With the published filter off, only the type filter remains. ztype must equal
                // 产品测评 exactly, which only piece 1 has.
                Get<Button>(ctl, "button1").PerformClick();
                Assert.Equal(new[] { "新车评测" }, Column(dgv, "OriginTitle"));
                // The Status column exists in the grid but is hidden.
                Assert.False(dgv.Columns["Status"].Visible);
            }
        }
    }
}
