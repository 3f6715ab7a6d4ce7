/*
 * A borderless, centered picker that lets the user choose one item from one of five lists:
 * project, department, staff, client or industry. The caller assigns the five public DataTables
 * before the form loads, and Load binds each one to its combo box. Choosing a radio button sets a
 * one-letter category code and copies that combo's ID and text into the public string fields. A
 * change in a combo updates those fields only while its own radio is checked. Clicking the picture
 * box closes the form, after asking for confirmation if nothing is chosen.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 组织成员权限选择
    /// </summary>
    public class FInsertQuanZiInfo : Form
    {
        private PictureBox pictureBox1;
        private RadioButton radioPro;
        private RadioButton radioDep;
        private RadioButton radioStaff;
        private RadioButton radioClient;
        private RadioButton radioBus;
        private ComboBox cPro;
        private ComboBox cDept;
        private ComboBox cStaff;
        private ComboBox cClient;
        private ComboBox cBus;
        /// <summary>
        /// The caller fills these tables before showing the form, because Load binds them by fixed
        /// column names; for example, dtTypeBingStaff needs UserName and CTabMember_ID, and
        /// dtTypAtte needs IndustryName and IndustryID.
        /// </summary>
        public DataTable dtTypeBingBument;
        public DataTable dtTypeBingStaff;
        public DataTable dtTypAtte;
        public DataTable dtTypeBingKeHu;
        public DataTable dtTypeBingPro;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private IContainer components = null;

        // 获取或设置选中的值
        public string strSelectType = "";
        /// <summary>
        /// strSelectValue holds the bound ValueMember ID as text, and strSelectText holds the text
        /// the combo shows. All three fields start empty, and pictureBox1_Click treats an empty
        /// type or value as no selection.
        /// </summary>
        public string strSelectValue = "";
        public string strSelectText = "";

        private DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radioPro = new System.Windows.Forms.RadioButton();
            this.radioDep = new System.Windows.Forms.RadioButton();
            this.radioStaff = new System.Windows.Forms.RadioButton();
            this.radioClient = new System.Windows.Forms.RadioButton();
            this.radioBus = new System.Windows.Forms.RadioButton();
            this.cPro = new System.Windows.Forms.ComboBox();
            this.cDept = new System.Windows.Forms.ComboBox();
            this.cStaff = new System.Windows.Forms.ComboBox();
            this.cClient = new System.Windows.Forms.ComboBox();
            this.cBus = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Budget.Properties.Properties.Resources._24_em_cross1;
            this.pictureBox1.Location = new System.Drawing.Point(295, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 25);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // radioPro
            // 
            this.radioPro.AutoSize = true;
            this.radioPro.Location = new System.Drawing.Point(25, 23);
            this.radioPro.Name = "radioPro";
            this.radioPro.Size = new System.Drawing.Size(47, 16);
            this.radioPro.TabIndex = 1;
            this.radioPro.TabStop = true;
            this.radioPro.Text = "项目";
            this.radioPro.UseVisualStyleBackColor = true;
            this.radioPro.CheckedChanged += new System.EventHandler(this.radioPro_CheckedChanged);
            // 
            // radioDep
            // 
            this.radioDep.AutoSize = true;
            this.radioDep.Location = new System.Drawing.Point(25, 66);
            this.radioDep.Name = "radioDep";
            this.radioDep.Size = new System.Drawing.Size(47, 16);
            this.radioDep.TabIndex = 1;
            this.radioDep.TabStop = true;
            this.radioDep.Text = "部门";
            this.radioDep.UseVisualStyleBackColor = true;
            this.radioDep.CheckedChanged += new System.EventHandler(this.radioPro_CheckedChanged);
            // 
            // radioStaff
            // 
            this.radioStaff.AutoSize = true;
            this.radioStaff.Location = new System.Drawing.Point(25, 111);
            this.radioStaff.Name = "radioStaff";
            this.radioStaff.Size = new System.Drawing.Size(47, 16);
            this.radioStaff.TabIndex = 1;
            this.radioStaff.TabStop = true;
            this.radioStaff.Text = "员工";
            this.radioStaff.UseVisualStyleBackColor = true;
            this.radioStaff.CheckedChanged += new System.EventHandler(this.radioPro_CheckedChanged);
            // 
            // radioClient
            // 
            this.radioClient.AutoSize = true;
            this.radioClient.Location = new System.Drawing.Point(25, 153);
            this.radioClient.Name = "radioClient";
            this.radioClient.Size = new System.Drawing.Size(47, 16);
            this.radioClient.TabIndex = 1;
            this.radioClient.TabStop = true;
            this.radioClient.Text = "客户";
            this.radioClient.UseVisualStyleBackColor = true;
            this.radioClient.CheckedChanged += new System.EventHandler(this.radioPro_CheckedChanged);
            // 
            // radioBus
            // 
            this.radioBus.AutoSize = true;
            this.radioBus.Location = new System.Drawing.Point(25, 199);
            this.radioBus.Name = "radioBus";
            this.radioBus.Size = new System.Drawing.Size(47, 16);
            this.radioBus.TabIndex = 1;
            this.radioBus.TabStop = true;
            this.radioBus.Text = "行业";
            this.radioBus.UseVisualStyleBackColor = true;
            this.radioBus.CheckedChanged += new System.EventHandler(this.radioPro_CheckedChanged);
            // 
            // cPro
            // 
            this.cPro.FormattingEnabled = true;
            this.cPro.Location = new System.Drawing.Point(99, 23);
            this.cPro.Name = "cPro";
            this.cPro.Size = new System.Drawing.Size(160, 20);
            this.cPro.TabIndex = 2;
            this.cPro.SelectedIndexChanged += new System.EventHandler(this.cPro_SelectedIndexChanged);
            // 
            // cDept
            // 
            this.cDept.FormattingEnabled = true;
            this.cDept.Location = new System.Drawing.Point(99, 66);
            this.cDept.Name = "cDept";
            this.cDept.Size = new System.Drawing.Size(160, 20);
            this.cDept.TabIndex = 2;
            this.cDept.SelectedIndexChanged += new System.EventHandler(this.cPro_SelectedIndexChanged);
            // 
            // cStaff
            // 
            this.cStaff.FormattingEnabled = true;
            this.cStaff.Location = new System.Drawing.Point(99, 110);
            this.cStaff.Name = "cStaff";
            this.cStaff.Size = new System.Drawing.Size(160, 20);
            this.cStaff.TabIndex = 2;
            this.cStaff.SelectedIndexChanged += new System.EventHandler(this.cPro_SelectedIndexChanged);
            // 
            // cClient
            // 
            this.cClient.FormattingEnabled = true;
            this.cClient.Location = new System.Drawing.Point(99, 152);
            this.cClient.Name = "cClient";
            this.cClient.Size = new System.Drawing.Size(160, 20);
            this.cClient.TabIndex = 2;
            this.cClient.SelectedIndexChanged += new System.EventHandler(this.cPro_SelectedIndexChanged);
            // 
            // cBus
            // 
            this.cBus.FormattingEnabled = true;
            this.cBus.Location = new System.Drawing.Point(99, 198);
            this.cBus.Name = "cBus";
            this.cBus.Size = new System.Drawing.Size(160, 20);
            this.cBus.TabIndex = 2;
            this.cBus.SelectedIndexChanged += new System.EventHandler(this.cPro_SelectedIndexChanged);
            // 
            // FInsertQuanZiInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 243);
            this.Controls.Add(this.cBus);
            this.Controls.Add(this.cClient);
            this.Controls.Add(this.cStaff);
            this.Controls.Add(this.cDept);
            this.Controls.Add(this.cPro);
            this.Controls.Add(this.radioBus);
            this.Controls.Add(this.radioClient);
            this.Controls.Add(this.radioStaff);
            this.Controls.Add(this.radioDep);
            this.Controls.Add(this.radioPro);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FInsertQuanZiInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FAuthorReChange";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Load += new System.EventHandler(this.FAuthorReChange_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public FInsertQuanZiInfo()
        {
            InitializeComponent();
        }

        #endregion

        #endregion

        /// <summary>
        /// Binding happens in Load rather than in the constructor, so the tables can still be
        /// assigned after construction. A ValueMember the table lacks throws here; the catch shows
        /// a non-modal exception dialog and the form stays open.
        /// </summary>
        private void FAuthorReChange_Load(object sender, EventArgs e)
        {
            try
            {
                cDept.DataSource = dtTypeBingBument;
                cDept.DisplayMember = "Name";
                cDept.ValueMember = "ID";

                cStaff.DataSource = dtTypeBingStaff;
                cStaff.DisplayMember = "UserName";
                cStaff.ValueMember = "CTabMember_ID";

                cBus.DataSource = dtTypAtte;
                cBus.DisplayMember = "IndustryName";
                cBus.ValueMember = "IndustryID";

                cClient.DataSource = dtTypeBingKeHu;
                cClient.DisplayMember = "ClientName";
                cClient.ValueMember = "Client_ID";

                cPro.DataSource = dtTypeBingPro;
                cPro.DisplayMember = "Project_Name";
                cPro.ValueMember = "Project_ID";
            }
            catch (Exception ex)
            {
                ThreadExceptionDialog t = new ThreadExceptionDialog(ex);
                t.Show();
            }
        }

        /// <summary>
        /// Either field being empty triggers the prompt. OK closes the form anyway and Cancel keeps
        /// it open, so the caller may get a closed form with empty fields.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (strSelectValue.Length == 0 || strSelectType.Length == 0)
            {

                if (MessageBox.Show("你没有选中的信息仍要退出吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            }
            this.Close();
        }

        /// <summary>
        /// One handler serves all five radios and switches on the control's Name, so a radio whose
        /// Name matches no case falls to default and changes nothing. It never reads Checked, so
        /// the button being cleared also writes its category; the fields keep whatever the last
        /// call wrote. If a bound table is empty, SelectedValue is null, and the ToString call
        /// lands in the catch.
        /// </summary>
        private void radioPro_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                switch ((sender as RadioButton).Name)
                {
                    case "radioPro":
                        // Category codes: A project, B department, C staff, D client, E industry (the codes
                        // the callers' funSaveInfo maps to 项目, 部门, 员工, 客户, 行业).
                        // Callers read strSelectType to tell which table strSelectValue's ID comes
                        // from.
                        strSelectType = "A";
                        strSelectValue = this.cPro.SelectedValue.ToString();
                        strSelectText = this.cPro.Text.ToString();
                        break;
                    case "radioDep":
                        strSelectType = "B";
                        strSelectValue = this.cDept.SelectedValue.ToString();
                        strSelectText = this.cDept.Text.ToString();
                        break;
                    case "radioBus":
                        strSelectType = "E";
                        strSelectValue = this.cBus.SelectedValue.ToString();
                        strSelectText = this.cBus.Text.ToString();
                        break;
                    case "radioClient":
                        strSelectType = "D";
                        strSelectValue = this.cClient.SelectedValue.ToString();
                        strSelectText = this.cClient.Text.ToString();
                        break;
                    case "radioStaff":
                        strSelectType = "C";
                        strSelectValue = this.cStaff.SelectedValue.ToString();
                        strSelectText = this.cStaff.Text.ToString();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ThreadExceptionDialog t = new ThreadExceptionDialog(ex);
                t.Show();
            }
        }

        /// <summary>
        /// All five combos share this handler. A change updates value and text only when that
        /// combo's radio is checked, so browsing another list does not alter the pick, and
        /// strSelectType keeps the code the radio set. No radio starts checked, so any change
        /// raised by binding in Load leaves the fields empty. Unlike the radio handler, this one
        /// has no catch.
        /// </summary>
        private void cPro_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((sender as ComboBox).Name)
            {
                case "cPro":
                    // Both the value and the display text are gated by the radio button, so
                    // strSelectText stays in the same category as strSelectType and
                    // strSelectValue.
                    if (radioPro.Checked)
                    {
                        strSelectValue = this.cPro.SelectedValue.ToString();
                        strSelectText = this.cPro.Text.ToString();
                    }
                    break;
                case "cDept":
                    if (radioDep.Checked)
                    {
                        strSelectValue = this.cDept.SelectedValue.ToString();
                        strSelectText = this.cDept.Text.ToString();
                    }
                    break;
                case "cBus":
                    if (radioBus.Checked)
                    {
                        strSelectValue = this.cBus.SelectedValue.ToString();
                        strSelectText = this.cBus.Text.ToString();
                    }
                    break;
                case "cClient":
                    if (radioClient.Checked) 
                    {
                        strSelectValue = this.cClient.SelectedValue.ToString();
                        strSelectText = this.cClient.Text.ToString();
                    }
                    break;
                case "cStaff":
                    if (radioStaff.Checked)
                    {
                        strSelectValue = this.cStaff.SelectedValue.ToString();
                        strSelectText = this.cStaff.Text.ToString();
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
