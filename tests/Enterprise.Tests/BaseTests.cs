/*
 * Exercises the layer beneath the forms: a client picker whose callback thread is recorded, a
 * field-list splitter, and DBAllInfoRead and DBReadDataFace running SQL Server-style statements
 * against PostgreSQL. Each test empties its tables through Db.Clear before seeding, so no test
 * depends on rows left by another. insertBase and updateBase report their outcome as the strings
 * "1" or "0". queryComm returns a DataTable whose columns are named by the field list passed with
 * the query.
 */
using System.Collections.Specialized;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Budget.MediaSystem.Connection.USubModel;
using PelsaVia.DBWeb;
using PelsaVia.Tools.Class;
using UI.DBWeb;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>The shared base: background loading, field lists, the data service on PostgreSQL.</summary>
    public class BaseTests
    {
        /// <summary>The client picker as FrmAddMyGroup opens it, recording where its callback runs.</summary>
        class ClientPicker : FrmSelectClientID
        {
            /// <summary>
            /// Set by callBackWork and null until the callback has run.
            /// </summary>
            public Thread CallbackThread;
            /// <summary>
            /// Only observes: it stores the running thread, then runs the base callback, so the
            /// grid is filled as usual.
            /// </summary>
            protected override void callBackWork()
            {
                CallbackThread = Thread.CurrentThread;
                base.callBackWork();
            }
        }

        [Fact]
        public void ClientPickerLoadsItsQueryInTheBackgroundThenFillsTheGridOnTheUiThread()
        {
            Db.Clear("tabclient");
            // Two of the three clients are in industry '07', so the '07' filter should list
            // exactly two and leave out the '08' client.
            Db.Exec("insert into tabclient(id,name,industryid09) values('001','甲客户','07'),('002','乙客户','07'),('003','丙客户','08')");
            // strProID is given already wrapped in single quotes.
            using (var frm = new ClientPicker { strProID = "'07'" })
            {
                frm.Show();
                var grid = (DataGridView)frm.Controls.Find("DGClientList", true)[0];
                // Right after Show the grid is still empty, which shows the query did not run
                // inside Show itself.
                Assert.Equal(0, grid.Rows.Count);
                Db.WaitFor(() => grid.Rows.Count > 0);
                // The callback must run on the thread that created the form, since a DataGridView
                // may only be filled from its own UI thread.
                Assert.Same(Thread.CurrentThread, frm.CallbackThread);
                Assert.Equal(new[] { "甲客户", "乙客户" }, new[] { grid.Rows[0].Cells["Name"].Value, grid.Rows[1].Cells["Name"].Value });
            }
        }

        [Fact]
        public void FieldListsSplitOnCommasAndTrim()
        {
            // The spaces around the whole list come off the first and last names, so ' ID,Name,ID2
            // ' yields exactly three names.
            Assert.Equal(new[] { "ID", "Name", "ID2" }, ClassUtil.ConvertStringToArray(" ID,Name,ID2 "));
        }

        [Fact]
        public void GivenSqlServerSqlRunsOnPostgreSql()
        {
            Db.Clear("ctabauditsheet");
            var objDB = new DBAllInfoRead();
            var nv = new NameValueCollection();
            // SQL Server-only forms: three-part name, isnull, convert with style 23 and cast to
            // datetime; style 23 is yyyy-mm-dd, so Reasult should read 2010-05-06.
            nv.Set("List.Insert", "insert budgetnew10.dbo.CTabAuditSheet(auditid,memberid,reasult,inserttime) values('A1',isnull(null,'m1'),convert(varchar(10),cast('2010-05-06 10:00' as datetime),23),cast('2010-05-06 10:00' as datetime))");
            Assert.Equal("1", objDB.insertBase(nv));
            // getdate() stamps A2 with the current time, so the 24-hour filter below excludes it.
            nv.Set("List.Insert", "insert dbo.CTabAuditSheet(auditid,inserttime) values('A2',getdate())");
            Assert.Equal("1", objDB.insertBase(nv));
            nv.Set("List.Select", " top 1 auditid,memberid,reasult ");
            // datediff in seconds over 3600 gives hours: A1 is years old and passes >24, A2 gives
            // 0 and drops out, so top 1 ordered by auditid yields A1.
            nv.Set("List.Table", " dbo.CTabAuditSheet where datediff(ss,inserttime,getdate())/3600>24 order by auditid ");
            // The names in the field list become the DataTable's column names, which is why
            // MemberID and Reasult can be read back.
            DataTable dt = new DBReadDataFace().queryComm(nv, ClassUtil.ConvertStringToArray("AuditID,MemberID,Reasult"));
            Assert.Single(dt.Rows);
            Assert.Equal("m1", dt.Rows[0]["MemberID"]);
            Assert.Equal("2010-05-06", dt.Rows[0]["Reasult"]);
        }

        [Fact]
        public void InsertAndUpdateAnswerOneOnSuccessAndZeroOnAFailingStatement()
        {
            Db.Clear("tabclient");
            var objDB = new DBAllInfoRead();
            var nv = new NameValueCollection();
            nv.Set("List.Insert", "insert into tabclient(id,name) values('001','甲')");
            Assert.Equal("1", objDB.insertBase(nv));
            // The same insert run again is expected to fail and come back as "0" rather than
            // throw.
            Assert.Equal("0", objDB.insertBase(nv));
            nv.Set("List.Update", "update tabclient set name='乙' where id='001'");
            Assert.Equal("1", objDB.updateBase(nv));
            // An unknown column makes the statement fail; updateBase reports that as "0".
            nv.Set("List.Update", "update tabclient set nosuchcolumn='乙'");
            Assert.Equal("0", objDB.updateBase(nv));
        }
    }
}
