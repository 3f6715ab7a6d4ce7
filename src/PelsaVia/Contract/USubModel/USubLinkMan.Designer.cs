namespace PelsaVia.Contract.USubModel
{
    partial class USubLinkMan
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

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USubLinkMan));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.cBoxDType = new System.Windows.Forms.ComboBox();
            this.txtDepart = new System.Windows.Forms.TextBox();
            this.cBoxSex = new System.Windows.Forms.ComboBox();
            this.txtSTel = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtOTel = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtOPost = new System.Windows.Forms.TextBox();
            this.txtOAdd = new System.Windows.Forms.TextBox();
            this.txtDuty = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cBoxPType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPenName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.txtAttention = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMSN = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQQ = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCResume = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtEResume = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHome = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtBlog = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cBoxEType = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cBoxMType = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label34 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtBirth = new System.Windows.Forms.MaskedTextBox();
            this.picBoxMessage = new System.Windows.Forms.PictureBox();
            this.labMessage = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.btnRemark = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtBind = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolUp = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(164, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(199, 0);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(124, 21);
            this.txtName.TabIndex = 1;
            this.txtName.MouseLeave += new System.EventHandler(this.txtReporterName_MouseLeave);
            this.txtName.MouseEnter += new System.EventHandler(this.txtReporterName_Enter);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(798, 365);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(66, 23);
            this.btnOK.TabIndex = 142;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(795, 376);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(66, 23);
            this.btnChange.TabIndex = 141;
            this.btnChange.Text = "保存";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // cBoxDType
            // 
            this.cBoxDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxDType.FormattingEnabled = true;
            this.cBoxDType.Location = new System.Drawing.Point(699, 1);
            this.cBoxDType.Name = "cBoxDType";
            this.cBoxDType.Size = new System.Drawing.Size(64, 20);
            this.cBoxDType.TabIndex = 140;
            this.toolTip1.SetToolTip(this.cBoxDType, "基层：实际职能相当于“主任编辑、高级编辑、编辑、主任记者、高级记者、记者”\r\n中层：实际职能相当于“总编助理、主任、副主任”\r\n高层：实际职能相当于“社长、副社长、总编、副总编”");
            // 
            // txtDepart
            // 
            this.txtDepart.Location = new System.Drawing.Point(722, 53);
            this.txtDepart.Name = "txtDepart";
            this.txtDepart.Size = new System.Drawing.Size(138, 21);
            this.txtDepart.TabIndex = 133;
            // 
            // cBoxSex
            // 
            this.cBoxSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSex.FormattingEnabled = true;
            this.cBoxSex.Location = new System.Drawing.Point(805, 2);
            this.cBoxSex.Name = "cBoxSex";
            this.cBoxSex.Size = new System.Drawing.Size(55, 20);
            this.cBoxSex.TabIndex = 139;
            // 
            // txtSTel
            // 
            this.txtSTel.Location = new System.Drawing.Point(433, 100);
            this.txtSTel.Name = "txtSTel";
            this.txtSTel.Size = new System.Drawing.Size(99, 21);
            this.txtSTel.TabIndex = 132;
            this.toolTip1.SetToolTip(this.txtSTel, "手机，办公电话，小灵通\r\n三项必须添一项");
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(196, 76);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(138, 21);
            this.txtEmail.TabIndex = 134;
            // 
            // txtOTel
            // 
            this.txtOTel.Location = new System.Drawing.Point(394, 76);
            this.txtOTel.Name = "txtOTel";
            this.txtOTel.Size = new System.Drawing.Size(138, 21);
            this.txtOTel.TabIndex = 130;
            this.toolTip1.SetToolTip(this.txtOTel, "手机，办公电话，小灵通\r\n三项必须添一项");
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(402, 150);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(125, 21);
            this.txtFax.TabIndex = 129;
            // 
            // txtOPost
            // 
            this.txtOPost.Location = new System.Drawing.Point(227, 149);
            this.txtOPost.Name = "txtOPost";
            this.txtOPost.Size = new System.Drawing.Size(148, 21);
            this.txtOPost.TabIndex = 135;
            // 
            // txtOAdd
            // 
            this.txtOAdd.Location = new System.Drawing.Point(600, 76);
            this.txtOAdd.Name = "txtOAdd";
            this.txtOAdd.Size = new System.Drawing.Size(264, 21);
            this.txtOAdd.TabIndex = 138;
            // 
            // txtDuty
            // 
            this.txtDuty.Location = new System.Drawing.Point(699, 27);
            this.txtDuty.Name = "txtDuty";
            this.txtDuty.Size = new System.Drawing.Size(113, 21);
            this.txtDuty.TabIndex = 136;
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(394, 2);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(117, 21);
            this.txtMobile.TabIndex = 137;
            this.toolTip1.SetToolTip(this.txtMobile, "手机，办公电话，小灵通\r\n三项必须添一项");
            this.txtMobile.MouseLeave += new System.EventHandler(this.txtReporterName_MouseLeave);
            this.txtMobile.MouseEnter += new System.EventHandler(this.txtReporterName_Enter);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(694, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 115;
            this.label13.Text = "部门";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(646, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 114;
            this.label11.Text = "职位类别";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(664, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 122;
            this.label10.Text = "职位";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(159, 79);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(35, 12);
            this.label40.TabIndex = 123;
            this.label40.Text = "EMail";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Red;
            this.label44.Location = new System.Drawing.Point(337, 81);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 119;
            this.label44.Text = "办公电话";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(373, 154);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(29, 12);
            this.label43.TabIndex = 116;
            this.label43.Text = "传真";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(166, 153);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 117;
            this.label15.Text = "办公邮编";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(388, 105);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 118;
            this.label14.Text = "小灵通";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(769, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 120;
            this.label9.Text = "性别";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(160, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 121;
            this.label8.Text = "跟踪行业";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(325, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 113;
            this.label5.Text = "联系人手机";
            // 
            // cBoxPType
            // 
            this.cBoxPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxPType.FormattingEnabled = true;
            this.cBoxPType.Location = new System.Drawing.Point(562, 28);
            this.cBoxPType.Name = "cBoxPType";
            this.cBoxPType.Size = new System.Drawing.Size(91, 20);
            this.cBoxPType.TabIndex = 139;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(493, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 115;
            this.label2.Text = "合作方属性";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(348, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 116;
            this.label3.Text = "笔名";
            // 
            // txtPenName
            // 
            this.txtPenName.Location = new System.Drawing.Point(383, 27);
            this.txtPenName.Name = "txtPenName";
            this.txtPenName.Size = new System.Drawing.Size(100, 21);
            this.txtPenName.TabIndex = 129;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(543, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 118;
            this.label4.Text = "所属单位";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(599, 100);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(264, 21);
            this.txtCompany.TabIndex = 132;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(275, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 118;
            this.label6.Text = "版面/栏面";
            // 
            // txtPage
            // 
            this.txtPage.Location = new System.Drawing.Point(332, 98);
            this.txtPage.Name = "txtPage";
            this.txtPage.Size = new System.Drawing.Size(50, 21);
            this.txtPage.TabIndex = 132;
            // 
            // txtAttention
            // 
            this.txtAttention.Location = new System.Drawing.Point(219, 53);
            this.txtAttention.Name = "txtAttention";
            this.txtAttention.ReadOnly = true;
            this.txtAttention.Size = new System.Drawing.Size(467, 21);
            this.txtAttention.TabIndex = 132;
            this.toolTip1.SetToolTip(this.txtAttention, "双击打开后选择行业信息");
            this.txtAttention.Click += new System.EventHandler(this.txtAttention_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(199, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 12);
            this.label7.TabIndex = 118;
            this.label7.Text = "MSN";
            // 
            // txtMSN
            // 
            this.txtMSN.Location = new System.Drawing.Point(227, 125);
            this.txtMSN.Name = "txtMSN";
            this.txtMSN.Size = new System.Drawing.Size(147, 21);
            this.txtMSN.TabIndex = 132;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(385, 130);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 118;
            this.label12.Text = "QQ";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(401, 125);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Size = new System.Drawing.Size(125, 21);
            this.txtQQ.TabIndex = 132;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(541, 81);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 119;
            this.label16.Text = "办公地址";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 209);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 124;
            this.label17.Text = "中文简历";
            // 
            // txtCResume
            // 
            this.txtCResume.Location = new System.Drawing.Point(65, 203);
            this.txtCResume.Multiline = true;
            this.txtCResume.Name = "txtCResume";
            this.txtCResume.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCResume.Size = new System.Drawing.Size(794, 61);
            this.txtCResume.TabIndex = 127;
            this.toolTip1.SetToolTip(this.txtCResume, "请填写:\r\n基本信息、教育背景、工作经历、兴趣爱好、\r\n家庭情况。");
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 273);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 124;
            this.label18.Text = "英文简历";
            // 
            // txtEResume
            // 
            this.txtEResume.Location = new System.Drawing.Point(65, 270);
            this.txtEResume.Multiline = true;
            this.txtEResume.Name = "txtEResume";
            this.txtEResume.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEResume.Size = new System.Drawing.Size(794, 65);
            this.txtEResume.TabIndex = 127;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(539, 156);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 118;
            this.label19.Text = "籍贯";
            // 
            // txtHome
            // 
            this.txtHome.Location = new System.Drawing.Point(568, 151);
            this.txtHome.Name = "txtHome";
            this.txtHome.Size = new System.Drawing.Size(125, 21);
            this.txtHome.TabIndex = 132;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(175, 182);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 118;
            this.label20.Text = "博客地址";
            // 
            // txtBlog
            // 
            this.txtBlog.Location = new System.Drawing.Point(227, 176);
            this.txtBlog.Name = "txtBlog";
            this.txtBlog.Size = new System.Drawing.Size(277, 21);
            this.txtBlog.TabIndex = 132;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(534, 130);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 118;
            this.label21.Text = "英文水平";
            // 
            // cBoxEType
            // 
            this.cBoxEType.FormattingEnabled = true;
            this.cBoxEType.Location = new System.Drawing.Point(586, 125);
            this.cBoxEType.Name = "cBoxEType";
            this.cBoxEType.Size = new System.Drawing.Size(116, 20);
            this.cBoxEType.TabIndex = 139;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(702, 128);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(29, 12);
            this.label22.TabIndex = 118;
            this.label22.Text = "婚否";
            // 
            // cBoxMType
            // 
            this.cBoxMType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxMType.FormattingEnabled = true;
            this.cBoxMType.Location = new System.Drawing.Point(737, 123);
            this.cBoxMType.Name = "cBoxMType";
            this.cBoxMType.Size = new System.Drawing.Size(92, 20);
            this.cBoxMType.TabIndex = 139;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(159, 32);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 0;
            this.label34.Text = "绑定资源";
            this.toolTip1.SetToolTip(this.label34, "资源即各类媒体：平面、网络、影视广播、博客等");
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(31, 380);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 12);
            this.label25.TabIndex = 124;
            this.label25.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(66, 376);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(724, 21);
            this.txtRemark.TabIndex = 128;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(157, 105);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 118;
            this.label30.Text = "出生日期";
            // 
            // txtBirth
            // 
            this.txtBirth.Location = new System.Drawing.Point(208, 98);
            this.txtBirth.Mask = "0000-00-00";
            this.txtBirth.Name = "txtBirth";
            this.txtBirth.Size = new System.Drawing.Size(68, 21);
            this.txtBirth.TabIndex = 143;
            this.txtBirth.ValidatingType = typeof(System.DateTime);
            // 
            // picBoxMessage
            // 
            this.picBoxMessage.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picBoxMessage.ErrorImage")));
            this.picBoxMessage.Image = ((System.Drawing.Image)(resources.GetObject("picBoxMessage.Image")));
            this.picBoxMessage.InitialImage = ((System.Drawing.Image)(resources.GetObject("picBoxMessage.InitialImage")));
            this.picBoxMessage.Location = new System.Drawing.Point(517, 1);
            this.picBoxMessage.Name = "picBoxMessage";
            this.picBoxMessage.Size = new System.Drawing.Size(26, 22);
            this.picBoxMessage.TabIndex = 144;
            this.picBoxMessage.TabStop = false;
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Location = new System.Drawing.Point(551, 7);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(41, 12);
            this.labMessage.TabIndex = 145;
            this.labMessage.Text = "label2";
            this.labMessage.Click += new System.EventHandler(this.labMessage_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(3, 357);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 124;
            this.label31.Text = "最后更新人";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(66, 352);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.ReadOnly = true;
            this.txtUserID.Size = new System.Drawing.Size(128, 21);
            this.txtUserID.TabIndex = 146;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(200, 358);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(77, 12);
            this.label32.TabIndex = 124;
            this.label32.Text = "最后更新时间";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(272, 352);
            this.txtTime.Name = "txtTime";
            this.txtTime.ReadOnly = true;
            this.txtTime.Size = new System.Drawing.Size(146, 21);
            this.txtTime.TabIndex = 146;
            // 
            // btnRemark
            // 
            this.btnRemark.Location = new System.Drawing.Point(793, 352);
            this.btnRemark.Name = "btnRemark";
            this.btnRemark.Size = new System.Drawing.Size(66, 23);
            this.btnRemark.TabIndex = 142;
            this.btnRemark.Text = "日志";
            this.btnRemark.UseVisualStyleBackColor = true;
            this.btnRemark.Visible = false;
            this.btnRemark.Click += new System.EventHandler(this.btnRemark_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(148, 163);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 147;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // txtBind
            // 
            this.txtBind.Location = new System.Drawing.Point(218, 27);
            this.txtBind.Name = "txtBind";
            this.txtBind.ReadOnly = true;
            this.txtBind.Size = new System.Drawing.Size(104, 21);
            this.txtBind.TabIndex = 149;
            this.txtBind.Text = "0";
            this.txtBind.Click += new System.EventHandler(this.txtBind_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolUp});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 26);
            // 
            // toolUp
            // 
            this.toolUp.Name = "toolUp";
            this.toolUp.Size = new System.Drawing.Size(94, 22);
            this.toolUp.Text = "上传";
            this.toolUp.Click += new System.EventHandler(this.toolUp_Click);
            // 
            // USubLinkMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.txtBind);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.picBoxMessage);
            this.Controls.Add(this.txtBirth);
            this.Controls.Add(this.btnRemark);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cBoxDType);
            this.Controls.Add(this.txtDepart);
            this.Controls.Add(this.cBoxPType);
            this.Controls.Add(this.cBoxMType);
            this.Controls.Add(this.cBoxEType);
            this.Controls.Add(this.cBoxSex);
            this.Controls.Add(this.txtPage);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.txtAttention);
            this.Controls.Add(this.txtBlog);
            this.Controls.Add(this.txtHome);
            this.Controls.Add(this.txtQQ);
            this.Controls.Add(this.txtMSN);
            this.Controls.Add(this.txtSTel);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtEResume);
            this.Controls.Add(this.txtCResume);
            this.Controls.Add(this.txtOTel);
            this.Controls.Add(this.txtPenName);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.txtOPost);
            this.Controls.Add(this.txtOAdd);
            this.Controls.Add(this.txtDuty);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label1);
            this.Name = "USubLinkMan";
            this.Size = new System.Drawing.Size(866, 400);
            this.Load += new System.EventHandler(this.USubLinkMan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.ComboBox cBoxDType;
        private System.Windows.Forms.TextBox txtDepart;
        private System.Windows.Forms.ComboBox cBoxSex;
        private System.Windows.Forms.TextBox txtSTel;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtOTel;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtOPost;
        private System.Windows.Forms.TextBox txtOAdd;
        private System.Windows.Forms.TextBox txtDuty;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cBoxPType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPenName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPage;
        private System.Windows.Forms.TextBox txtAttention;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMSN;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtQQ;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtCResume;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtEResume;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtHome;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtBlog;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cBoxEType;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cBoxMType;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.MaskedTextBox txtBirth;
        private System.Windows.Forms.PictureBox picBoxMessage;
        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Button btnRemark;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtBind;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolUp;
    }
}
