namespace UI.Model
{
    partial class UNewEvent
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelPersonal = new System.Windows.Forms.Panel();
            this.labMessage = new System.Windows.Forms.Label();
            this.picBoxMessage = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.cBoxIType = new System.Windows.Forms.ComboBox();
            this.comBoxType = new System.Windows.Forms.ComboBox();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.comBoxSex = new System.Windows.Forms.ComboBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtAddressH = new System.Windows.Forms.TextBox();
            this.txtPostCodeH = new System.Windows.Forms.TextBox();
            this.txtTel_H = new System.Windows.Forms.TextBox();
            this.txtTel_O = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.txtBirth = new System.Windows.Forms.TextBox();
            this.txtDepart = new System.Windows.Forms.TextBox();
            this.txtReporterMobile = new System.Windows.Forms.TextBox();
            this.txtReporterName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labInsertType = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnInsert = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.DGClientList = new System.Windows.Forms.DataGridView();
            this.panPersonal = new System.Windows.Forms.Panel();
            this.comBoxBank = new System.Windows.Forms.ComboBox();
            this.comBoxBankPersonal = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.txtBankAccount = new System.Windows.Forms.TextBox();
            this.txtSubBank = new System.Windows.Forms.TextBox();
            this.txtPayee = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextDataGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).BeginInit();
            this.panPersonal.SuspendLayout();
            this.contextDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(995, 550);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage1.Controls.Add(this.panelPersonal);
            this.tabPage1.Controls.Add(this.labMessage);
            this.tabPage1.Controls.Add(this.picBoxMessage);
            this.tabPage1.Controls.Add(this.btnOK);
            this.tabPage1.Controls.Add(this.btnChange);
            this.tabPage1.Controls.Add(this.cBoxIType);
            this.tabPage1.Controls.Add(this.comBoxType);
            this.tabPage1.Controls.Add(this.txtDepartment);
            this.tabPage1.Controls.Add(this.comBoxSex);
            this.tabPage1.Controls.Add(this.txtAddress);
            this.tabPage1.Controls.Add(this.txtEmail);
            this.tabPage1.Controls.Add(this.txtAddressH);
            this.tabPage1.Controls.Add(this.txtPostCodeH);
            this.tabPage1.Controls.Add(this.txtTel_H);
            this.tabPage1.Controls.Add(this.txtTel_O);
            this.tabPage1.Controls.Add(this.txtFax);
            this.tabPage1.Controls.Add(this.txtPostCode);
            this.tabPage1.Controls.Add(this.txtBirth);
            this.tabPage1.Controls.Add(this.txtDepart);
            this.tabPage1.Controls.Add(this.txtReporterMobile);
            this.tabPage1.Controls.Add(this.txtReporterName);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.label45);
            this.tabPage1.Controls.Add(this.label47);
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.label44);
            this.tabPage1.Controls.Add(this.label43);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.labInsertType);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(987, 525);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "联系人基本信息";
            // 
            // panelPersonal
            // 
            this.panelPersonal.Location = new System.Drawing.Point(12, 192);
            this.panelPersonal.Name = "panelPersonal";
            this.panelPersonal.Size = new System.Drawing.Size(10, 76);
            this.panelPersonal.TabIndex = 121;
            this.panelPersonal.Visible = false;
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Location = new System.Drawing.Point(389, 23);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(41, 12);
            this.labMessage.TabIndex = 114;
            this.labMessage.Text = "label2";
            this.labMessage.Click += new System.EventHandler(this.labMessage_Click);
            // 
            // picBoxMessage
            // 
            this.picBoxMessage.ErrorImage = global::Budget.Properties.Properties.Resources._24_em_cross;
            this.picBoxMessage.Image = global::Budget.Properties.Properties.Resources._24_book_blue_check;
            this.picBoxMessage.InitialImage = global::Budget.Properties.Properties.Resources._24_em_check;
            this.picBoxMessage.Location = new System.Drawing.Point(346, 13);
            this.picBoxMessage.Name = "picBoxMessage";
            this.picBoxMessage.Size = new System.Drawing.Size(37, 28);
            this.picBoxMessage.TabIndex = 113;
            this.picBoxMessage.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(857, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 112;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(880, 100);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 111;
            this.btnChange.Text = "修改";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // cBoxIType
            // 
            this.cBoxIType.FormattingEnabled = true;
            this.cBoxIType.Location = new System.Drawing.Point(812, 15);
            this.cBoxIType.Name = "cBoxIType";
            this.cBoxIType.Size = new System.Drawing.Size(161, 20);
            this.cBoxIType.TabIndex = 101;
            this.cBoxIType.Visible = false;
            this.cBoxIType.SelectedIndexChanged += new System.EventHandler(this.cBoxIType_SelectedIndexChanged);
            // 
            // comBoxType
            // 
            this.comBoxType.FormattingEnabled = true;
            this.comBoxType.Location = new System.Drawing.Point(395, 47);
            this.comBoxType.Name = "comBoxType";
            this.comBoxType.Size = new System.Drawing.Size(75, 20);
            this.comBoxType.TabIndex = 104;
            this.toolTip1.SetToolTip(this.comBoxType, "高层:实际职能相当于“社长、副社长、总编、副总编\r\n中层:实际职能相当于“总编助理、主任、副主任\r\n低层:实际职能相当于“主任编辑、高级编辑、编辑、主任" +
                    "联系人、高级联系人、联系人");
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(235, 45);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(100, 21);
            this.txtDepartment.TabIndex = 77;
            // 
            // comBoxSex
            // 
            this.comBoxSex.FormattingEnabled = true;
            this.comBoxSex.Location = new System.Drawing.Point(677, 46);
            this.comBoxSex.Name = "comBoxSex";
            this.comBoxSex.Size = new System.Drawing.Size(55, 20);
            this.comBoxSex.TabIndex = 103;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(395, 73);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(214, 21);
            this.txtAddress.TabIndex = 74;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(819, 45);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(138, 21);
            this.txtEmail.TabIndex = 78;
            // 
            // txtAddressH
            // 
            this.txtAddressH.Location = new System.Drawing.Point(519, 102);
            this.txtAddressH.Name = "txtAddressH";
            this.txtAddressH.Size = new System.Drawing.Size(213, 21);
            this.txtAddressH.TabIndex = 73;
            // 
            // txtPostCodeH
            // 
            this.txtPostCodeH.Location = new System.Drawing.Point(74, 102);
            this.txtPostCodeH.Name = "txtPostCodeH";
            this.txtPostCodeH.Size = new System.Drawing.Size(100, 21);
            this.txtPostCodeH.TabIndex = 67;
            // 
            // txtTel_H
            // 
            this.txtTel_H.Location = new System.Drawing.Point(235, 102);
            this.txtTel_H.Name = "txtTel_H";
            this.txtTel_H.Size = new System.Drawing.Size(195, 21);
            this.txtTel_H.TabIndex = 66;
            // 
            // txtTel_O
            // 
            this.txtTel_O.Location = new System.Drawing.Point(677, 73);
            this.txtTel_O.Name = "txtTel_O";
            this.txtTel_O.Size = new System.Drawing.Size(138, 21);
            this.txtTel_O.TabIndex = 71;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(857, 73);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(100, 21);
            this.txtFax.TabIndex = 69;
            // 
            // txtPostCode
            // 
            this.txtPostCode.Location = new System.Drawing.Point(235, 74);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new System.Drawing.Size(102, 21);
            this.txtPostCode.TabIndex = 82;
            // 
            // txtBirth
            // 
            this.txtBirth.Location = new System.Drawing.Point(74, 74);
            this.txtBirth.Name = "txtBirth";
            this.txtBirth.Size = new System.Drawing.Size(100, 21);
            this.txtBirth.TabIndex = 94;
            // 
            // txtDepart
            // 
            this.txtDepart.Location = new System.Drawing.Point(519, 46);
            this.txtDepart.Name = "txtDepart";
            this.txtDepart.Size = new System.Drawing.Size(91, 21);
            this.txtDepart.TabIndex = 89;
            // 
            // txtReporterMobile
            // 
            this.txtReporterMobile.Location = new System.Drawing.Point(74, 47);
            this.txtReporterMobile.Name = "txtReporterMobile";
            this.txtReporterMobile.Size = new System.Drawing.Size(100, 21);
            this.txtReporterMobile.TabIndex = 90;
            // 
            // txtReporterName
            // 
            this.txtReporterName.Location = new System.Drawing.Point(74, 20);
            this.txtReporterName.Name = "txtReporterName";
            this.txtReporterName.Size = new System.Drawing.Size(252, 21);
            this.txtReporterName.TabIndex = 87;
            this.txtReporterName.Leave += new System.EventHandler(this.txtReporterName_MouseLeave);
            this.txtReporterName.Enter += new System.EventHandler(this.txtReporterName_Enter);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(199, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 36;
            this.label13.Text = "部门";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(342, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 23;
            this.label11.Text = "职位类别";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(484, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 49;
            this.label10.Text = "职位";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(782, 48);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(35, 12);
            this.label40.TabIndex = 50;
            this.label40.Text = "EMail";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(462, 105);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(53, 12);
            this.label45.TabIndex = 58;
            this.label45.Text = "家庭地址";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(21, 105);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(53, 12);
            this.label47.TabIndex = 55;
            this.label47.Text = "家庭邮编";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(177, 105);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(53, 12);
            this.label46.TabIndex = 57;
            this.label46.Text = "家庭电话";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(618, 79);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 41;
            this.label44.Text = "办公电话";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(822, 77);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(29, 12);
            this.label43.TabIndex = 37;
            this.label43.Text = "传真";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(177, 78);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 38;
            this.label15.Text = "办公邮编";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(341, 78);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 39;
            this.label14.Text = "办公地址";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(642, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 46;
            this.label9.Text = "性别";
            // 
            // labInsertType
            // 
            this.labInsertType.AutoSize = true;
            this.labInsertType.Location = new System.Drawing.Point(728, 20);
            this.labInsertType.Name = "labInsertType";
            this.labInsertType.Size = new System.Drawing.Size(77, 12);
            this.labInsertType.TabIndex = 47;
            this.labInsertType.Text = "选择添加分类";
            this.labInsertType.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(39, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 47;
            this.label8.Text = "生日";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(9, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "联系人手机";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(10, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "联系人姓名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(10, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "提示：红字为必填项";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.btnDel);
            this.tabPage2.Controls.Add(this.btnEdit);
            this.tabPage2.Controls.Add(this.btnInsert);
            this.tabPage2.Controls.Add(this.gb2);
            this.tabPage2.Controls.Add(this.panPersonal);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(987, 525);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "联系人账号信息";
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(246, 485);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 118;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Visible = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(150, 485);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 116;
            this.btnEdit.Text = "修改";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Visible = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(51, 485);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 116;
            this.btnInsert.Text = "增加";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Visible = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.DGClientList);
            this.gb2.Location = new System.Drawing.Point(0, 3);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(984, 406);
            this.gb2.TabIndex = 115;
            this.gb2.TabStop = false;
            this.gb2.Text = "数据项";
            // 
            // DGClientList
            // 
            this.DGClientList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClientList.GridColor = System.Drawing.SystemColors.Control;
            this.DGClientList.Location = new System.Drawing.Point(3, 20);
            this.DGClientList.Name = "DGClientList";
            this.DGClientList.RowTemplate.Height = 23;
            this.DGClientList.Size = new System.Drawing.Size(562, 235);
            this.DGClientList.TabIndex = 5;
            this.DGClientList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGClientList_CellMouseClick_1);
            this.DGClientList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellLeave);
            this.DGClientList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGClientList_CellEnter);
            // 
            // panPersonal
            // 
            this.panPersonal.Controls.Add(this.comBoxBank);
            this.panPersonal.Controls.Add(this.comBoxBankPersonal);
            this.panPersonal.Controls.Add(this.label58);
            this.panPersonal.Controls.Add(this.label61);
            this.panPersonal.Controls.Add(this.label60);
            this.panPersonal.Controls.Add(this.label59);
            this.panPersonal.Controls.Add(this.txtBankAccount);
            this.panPersonal.Controls.Add(this.txtSubBank);
            this.panPersonal.Controls.Add(this.txtPayee);
            this.panPersonal.Location = new System.Drawing.Point(3, 415);
            this.panPersonal.Name = "panPersonal";
            this.panPersonal.Size = new System.Drawing.Size(897, 55);
            this.panPersonal.TabIndex = 114;
            // 
            // comBoxBank
            // 
            this.comBoxBank.FormattingEnabled = true;
            this.comBoxBank.Location = new System.Drawing.Point(74, 29);
            this.comBoxBank.Name = "comBoxBank";
            this.comBoxBank.Size = new System.Drawing.Size(350, 20);
            this.comBoxBank.TabIndex = 2;
            // 
            // comBoxBankPersonal
            // 
            this.comBoxBankPersonal.FormattingEnabled = true;
            this.comBoxBankPersonal.Location = new System.Drawing.Point(389, 4);
            this.comBoxBankPersonal.Name = "comBoxBankPersonal";
            this.comBoxBankPersonal.Size = new System.Drawing.Size(90, 20);
            this.comBoxBankPersonal.TabIndex = 2;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(35, 7);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(41, 12);
            this.label58.TabIndex = 1;
            this.label58.Text = "收款人";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(677, 32);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(29, 12);
            this.label61.TabIndex = 1;
            this.label61.Text = "账号";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(446, 32);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(29, 12);
            this.label60.TabIndex = 1;
            this.label60.Text = "分行";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(35, 32);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(29, 12);
            this.label59.TabIndex = 1;
            this.label59.Text = "银行";
            // 
            // txtBankAccount
            // 
            this.txtBankAccount.Location = new System.Drawing.Point(712, 28);
            this.txtBankAccount.Name = "txtBankAccount";
            this.txtBankAccount.Size = new System.Drawing.Size(182, 21);
            this.txtBankAccount.TabIndex = 2;
            // 
            // txtSubBank
            // 
            this.txtSubBank.Location = new System.Drawing.Point(489, 28);
            this.txtSubBank.Name = "txtSubBank";
            this.txtSubBank.Size = new System.Drawing.Size(172, 21);
            this.txtSubBank.TabIndex = 2;
            // 
            // txtPayee
            // 
            this.txtPayee.Location = new System.Drawing.Point(74, 4);
            this.txtPayee.Name = "txtPayee";
            this.txtPayee.Size = new System.Drawing.Size(309, 21);
            this.txtPayee.TabIndex = 2;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // contextDataGrid
            // 
            this.contextDataGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolDel});
            this.contextDataGrid.Name = "contextDataGrid";
            this.contextDataGrid.Size = new System.Drawing.Size(95, 48);
            // 
            // toolAdd
            // 
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(94, 22);
            this.toolAdd.Text = "增加";
            // 
            // toolDel
            // 
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(94, 22);
            this.toolDel.Text = "删除";
            // 
            // UNewEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UNewEvent";
            this.Size = new System.Drawing.Size(1000, 550);
            this.Load += new System.EventHandler(this.UAddReporterInfo_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGClientList)).EndInit();
            this.panPersonal.ResumeLayout(false);
            this.panPersonal.PerformLayout();
            this.contextDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        struct BankInfo
        {
            public string strReporterID;
            public string strPayee;
            public string strMainBank;
            public string strSubBank;
            public string strBankAccount;
            public string strPersonal;
        }

        #endregion
    }
}
