/*
 * Shows the current user's application sheet for one group and lets them confirm it by entering a
 * code. On Load, the sheet joined with its reason row is read from the "media08" source and shown
 * in read-only boxes. The sheet's IID, AuditID and AuditFlag are also kept in fields. Submitting
 * text equal to the stored AuditID writes a fresh audit id, raises the flag by one and resets the
 * insert time. The caller must set strGroupID before the form loads, because the Click path relies
 * on state that only Load fills.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UI.DBWeb;
using PelsaVia.DBWeb;
using PelsaVia.Tools.Class;
using Budget.Properties;

namespace Budget.MediaSystem.Connection.USubModel
{
    public class FrmShowAuditSheet : Form
    {
        private GroupBox groupBox1;
        private Panel panel1;
        private Label labMessageBox;
        private Label label4;
        private TextBox textBox2;
        private Button button1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label3;
        private TextBox txtBoxIndustry;
        private Label label2;
        private Label label5;
        private TextBox txtBoxUsage;
        private TextBox txtBoxClient;
        /// <summary>
        /// Filled by the caller before Show. strGroupID must parse as a long or the load step
        /// leaves the form blank.
        /// </summary>
        public string strGroupID;
        public string strOwnerMemberID;
        public string strOwnerMemberName;
        public string strDynamicPassword;
        public string strAuditSheetID;
        public string strAuditFlag;
        private DBReadDataFace objDB2 = new DBReadDataFace();
        private DBAllInfoRead objDB = new DBAllInfoRead();
        /// <summary>
        /// Current user ID from settings, matched against appmemberid so only this user's sheet is
        /// read.
        /// </summary>
        private string strMemberID = global::Budget.Properties.Properties.Settings.Default.UserID;
        private IContainer components = null;

        public FrmShowAuditSheet()
        {
            this.strGroupID = "";
            this.strOwnerMemberID = "";
            this.strOwnerMemberName = "";
            this.strDynamicPassword = "";
            this.strAuditSheetID = "";
            this.strAuditFlag = "";
            this.InitializeComponent();
        }

        private void FunReadCurrentAuditSheet()
        {
            try
            {
                long groupId;
                // The group id is embedded as a number, so input such as "12a" returns early with
                // every box and field left empty.
                if (!long.TryParse(this.strGroupID, out groupId))
                {
                    return;
                }
                // Doubles single quotes before the value goes inside a quoted literal, so O'Neil
                // becomes O''Neil.
                string memberId = (this.strMemberID ?? "").Replace("'", "''");
                NameValueCollection nvc = new NameValueCollection();
                // Matches the select list below except that IID carries no c1 prefix, which is the
                // name the row reader uses afterwards.
                string corrd = "IID,AuditID,MemberID,InsertTime,AuditFlag,AppMemberID,AppMemberName,HaveIndustry,HaveSpanClient,OtherName,Other,AppReason ";
                nvc.Set("List.Select", "c1.IID,AuditID,MemberID,InsertTime,AuditFlag,AppMemberID,AppMemberName,HaveIndustry,HaveSpanClient,OtherName,Other,AppReason ");
                nvc.Set("List.Table", " ctabauditsheet c1 inner join ctabauditreason c2 on c1.iid=c2.iid where c1.groupid=" + groupId + " and c1.appmemberid='" + memberId + "'");
                DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(corrd));
                // Only the first row is used. With no rows, strAuditFlag and strDynamicPassword
                // stay empty.
                if (dt.Rows.Count > 0)
                {
                    this.txtBoxClient.Text = dt.Rows[0]["HaveSpanClient"].ToString();
                    this.txtBoxIndustry.Text = dt.Rows[0]["HaveIndustry"].ToString();
                    this.txtBoxUsage.Text = dt.Rows[0]["AppReason"].ToString();
                    this.strAuditSheetID = dt.Rows[0]["IID"].ToString();
                    this.strDynamicPassword = dt.Rows[0]["AuditID"].ToString();
                    this.strAuditFlag = dt.Rows[0]["AuditFlag"].ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        private void FrmShowAuditSheet_Load(object sender, EventArgs e)
        {
            this.FunReadCurrentAuditSheet();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckIsRight(this.textBox2.Text.Trim()))
                {
                    this.doUpdate();
                }
            }
            catch (Exception)
            {
            }
        }

        private bool CheckIsRight(string value)
        {
            // Exact, case-sensitive match against the loaded AuditID. If nothing was loaded, no
            // non-empty input can match.
            return !string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(value) && this.strDynamicPassword.Equals(value);
        }

        private void doUpdate()
        {
            // A loaded flag of "2" gives 3. An empty flag makes int.Parse throw, and button1_Click
            // catches that silently.
            int num = int.Parse(this.strAuditFlag) + 1;
            NameValueCollection nvc = new NameValueCollection();
            // Stores a newly generated audit id in place of the one just matched, so the database
            // no longer holds the submitted code.
            string text = string.Concat(new object[]
            {
                "update ctabauditsheet set auditid='",
                ClassUtil.funCreateAuditID(),
                "',auditflag=",
                num,
                ",inserttime=getDate() "
            });
            text = text + "  where iid=" + this.strAuditSheetID;
            nvc.Set("List.Update", text);
            string a = this.objDB.updateBase(nvc).Trim();
            // Only a trimmed result of "1" counts as success and locks the input. Any other result
            // leaves the controls enabled for another try.
            if (a.Equals("1"))
            {
                MessageBox.Show("认证成功");
                this.button1.Enabled = false;
                this.textBox2.Enabled = false;
                return;
            }
            MessageBox.Show("认证失败");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the button Click and the form Load handlers that drive the
        /// steps above.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.panel1 = new Panel();
            this.labMessageBox = new Label();
            this.label4 = new Label();
            this.textBox2 = new TextBox();
            this.button1 = new Button();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.label3 = new Label();
            this.txtBoxIndustry = new TextBox();
            this.label2 = new Label();
            this.label5 = new Label();
            this.txtBoxUsage = new TextBox();
            this.txtBoxClient = new TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtBoxIndustry);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtBoxUsage);
            this.groupBox1.Controls.Add(this.txtBoxClient);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(676, 254);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "申请单详情";
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 280);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(676, 18);
            this.panel1.TabIndex = 2;
            this.labMessageBox.AutoSize = true;
            this.labMessageBox.ForeColor = Color.DarkGreen;
            this.labMessageBox.Location = new Point(24, 17);
            this.labMessageBox.Name = "labMessageBox";
            this.labMessageBox.Size = new Size(53, 12);
            this.labMessageBox.TabIndex = 12;
            this.labMessageBox.Text = "审批情况";
            this.label4.AutoSize = true;
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Location = new Point(24, 56);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "动太认证口令";
            this.textBox2.Location = new Point(107, 53);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(442, 21);
            this.textBox2.TabIndex = 13;
            this.button1.Location = new Point(575, 52);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "提交认证";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.labMessageBox);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Location = new Point(0, 254);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(676, 88);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "动态认证口令";
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(24, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(629, 24);
            this.label1.TabIndex = 30;
            this.label1.Text = "  资源将被用于\r\n…………………………………………………………………………………………………………………………………………";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 51);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "行业";
            this.txtBoxIndustry.Enabled = false;
            this.txtBoxIndustry.Location = new Point(59, 48);
            this.txtBoxIndustry.Multiline = true;
            this.txtBoxIndustry.Name = "txtBoxIndustry";
            this.txtBoxIndustry.Size = new Size(612, 61);
            this.txtBoxIndustry.TabIndex = 28;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 188);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "用途描述";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(24, 118);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 12);
            this.label5.TabIndex = 27;
            this.label5.Text = "客户";
            this.txtBoxUsage.Enabled = false;
            this.txtBoxUsage.Location = new Point(58, 182);
            this.txtBoxUsage.Multiline = true;
            this.txtBoxUsage.Name = "txtBoxUsage";
            this.txtBoxUsage.Size = new Size(612, 61);
            this.txtBoxUsage.TabIndex = 24;
            this.txtBoxClient.Enabled = false;
            this.txtBoxClient.Location = new Point(59, 115);
            this.txtBoxClient.Multiline = true;
            this.txtBoxClient.Name = "txtBoxClient";
            this.txtBoxClient.Size = new Size(612, 61);
            this.txtBoxClient.TabIndex = 25;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(676, 360);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmShowAuditSheet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查看申请单";
            this.Load += new EventHandler(this.FrmShowAuditSheet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
