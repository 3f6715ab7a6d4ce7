/*
 * Shows one audit sheet, chosen by strAuditIID, and records the approver's decision on it. Load
 * reads the sheet through objDB, keeps its AuditFlag and fills the read-only boxes. The agree and
 * refuse buttons turn that stored flag into the next flag value and pass it to doAudit. doAudit
 * writes the value and closes the form when the reply is "1". strAuditIID must be set before the
 * form is shown, because Load reads it only once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UI.DBWeb;

namespace Budget.MediaSystem.Connection.USubModel
{
    /// <summary>
    /// 审批查看收藏夹的申请单：状态 1 由收藏夹持有人审批（同意为 2，拒绝为 -1），
    /// 状态 2 由媒介负责人审批（同意为 3 即申请成功，拒绝为 -2）
    /// </summary>
    public class FrmApproveAuditSheet : Form
    {
        private GroupBox groupBox1;
        private Label labMessage;
        private Label label3;
        private TextBox txtBoxIndustry;
        private Label label5;
        private TextBox txtBoxClient;
        private Label label2;
        private TextBox txtBoxUsage;
        private GroupBox groupBox2;
        private Label label4;
        private TextBox txtReason;
        private Button btnAgree;
        private Button btnRefuse;
        /// <summary>
        /// 申请单编号
        /// </summary>
        public string strAuditIID = "";
        /// <summary>
        /// Set from the sheet at load. Any value other than "1" is handled as the media-head stage.
        /// </summary>
        private string strAuditFlag = "";
        private DBAllInfoRead objDB = new DBAllInfoRead();
        private IContainer components = null;

        public FrmApproveAuditSheet()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 读取申请单
        /// </summary>
        private void FrmApproveAuditSheet_Load(object sender, EventArgs e)
        {
            DataTable dt = objDB.getAuditSheetByIID(strAuditIID);
            // With no matching sheet the boxes stay empty and strAuditFlag stays "".
            if (dt.Rows.Count == 0) return;
            DataRow dr = dt.Rows[0];
            this.strAuditFlag = dr["AuditFlag"].ToString();
            this.labMessage.Text = dr["AppMemberName"] + " 申请查看收藏夹<" + dr["GroupName"] + ">，" + (strAuditFlag == "1" ? "待收藏夹持有人审批" : "待媒介负责人审批");
            this.txtBoxIndustry.Text = dr["HaveIndustry"].ToString();
            this.txtBoxClient.Text = dr["HaveSpanClient"].ToString();
            this.txtBoxUsage.Text = dr["AppReason"].ToString();
        }

        private void btnAgree_Click(object sender, EventArgs e)
        {
            // Example: a stored flag of "1" writes 2, meaning the holder approved. Any other
            // stored flag writes 3.
            this.doAudit(strAuditFlag == "1" ? 2 : 3, "");
        }

        private void btnRefuse_Click(object sender, EventArgs e)
        {
            // Refusing sends the trimmed reason text, while agreeing sends "".
            this.doAudit(strAuditFlag == "1" ? -1 : -2, this.txtReason.Text.Trim());
        }

        /// <summary>
        /// 写入审批结果
        /// </summary>
        private void doAudit(int intAuditFlag, string strReason)
        {
            // Only an exact "1" reply counts as success. On any other reply the form stays open,
            // so the approver can try again.
            if (objDB.updateAuditSheetFlag(strAuditIID, intAuditFlag, strReason).Equals("1"))
            {
                MessageBox.Show("审批成功");
                this.Close();
                return;
            }
            MessageBox.Show("审批失败");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.labMessage = new Label();
            this.label3 = new Label();
            this.txtBoxIndustry = new TextBox();
            this.label5 = new Label();
            this.txtBoxClient = new TextBox();
            this.label2 = new Label();
            this.txtBoxUsage = new TextBox();
            this.groupBox2 = new GroupBox();
            this.label4 = new Label();
            this.txtReason = new TextBox();
            this.btnAgree = new Button();
            this.btnRefuse = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.labMessage);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtBoxIndustry);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtBoxClient);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtBoxUsage);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(676, 254);
            this.groupBox1.Text = "申请单详情";
            this.labMessage.AutoSize = true;
            this.labMessage.ForeColor = Color.DarkGreen;
            this.labMessage.Location = new Point(24, 22);
            this.labMessage.Name = "labMessage";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 51);
            this.label3.Text = "行业";
            this.txtBoxIndustry.ReadOnly = true;
            this.txtBoxIndustry.Location = new Point(59, 48);
            this.txtBoxIndustry.Multiline = true;
            this.txtBoxIndustry.Name = "txtBoxIndustry";
            this.txtBoxIndustry.Size = new Size(612, 61);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(24, 118);
            this.label5.Text = "客户";
            this.txtBoxClient.ReadOnly = true;
            this.txtBoxClient.Location = new Point(59, 115);
            this.txtBoxClient.Multiline = true;
            this.txtBoxClient.Name = "txtBoxClient";
            this.txtBoxClient.Size = new Size(612, 61);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 188);
            this.label2.Text = "用途描述";
            this.txtBoxUsage.ReadOnly = true;
            this.txtBoxUsage.Location = new Point(58, 182);
            this.txtBoxUsage.Multiline = true;
            this.txtBoxUsage.Name = "txtBoxUsage";
            this.txtBoxUsage.Size = new Size(612, 61);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtReason);
            this.groupBox2.Controls.Add(this.btnAgree);
            this.groupBox2.Controls.Add(this.btnRefuse);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(676, 56);
            this.groupBox2.Text = "审批";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 25);
            this.label4.Text = "拒绝理由";
            this.txtReason.Location = new Point(58, 21);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new Size(430, 21);
            this.btnAgree.Location = new Point(505, 20);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new Size(75, 23);
            this.btnAgree.Text = "同意";
            this.btnAgree.Click += new EventHandler(this.btnAgree_Click);
            this.btnRefuse.Location = new Point(590, 20);
            this.btnRefuse.Name = "btnRefuse";
            this.btnRefuse.Size = new Size(75, 23);
            this.btnRefuse.Text = "拒绝";
            this.btnRefuse.Click += new EventHandler(this.btnRefuse_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(676, 310);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmApproveAuditSheet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "审批申请单";
            this.Load += new EventHandler(this.FrmApproveAuditSheet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
