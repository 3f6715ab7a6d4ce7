namespace PelsaVia.Resource.SubResource
{
    partial class USubResource
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USubResource));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.cBoxType = new System.Windows.Forms.ComboBox();
            this.txtMainManager = new System.Windows.Forms.TextBox();
            this.txtMainType = new System.Windows.Forms.TextBox();
            this.txtMainWeb = new System.Windows.Forms.TextBox();
            this.txtTelExchange = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtPublishCount = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtEName = new System.Windows.Forms.TextBox();
            this.txtMainCompany = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cBoxMainArea = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtChiefEditor = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCirculate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPublishArea = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPost = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtReader = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCResume = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtRetailPrice = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtUpdateTime = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtUpdateMan = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cBoxSubType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCycAndPDate = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtEResume = new System.Windows.Forms.TextBox();
            this.cBoxCity = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtProprietor = new System.Windows.Forms.TextBox();
            this.txtPublishMode = new System.Windows.Forms.TextBox();
            this.btnLog = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtPublish = new System.Windows.Forms.TextBox();
            this.txtFrameWork = new System.Windows.Forms.TextBox();
            this.txtArrayDate = new System.Windows.Forms.TextBox();
            this.labArrayDate = new System.Windows.Forms.Label();
            this.labFrameWork = new System.Windows.Forms.Label();
            this.labPublish = new System.Windows.Forms.Label();
            this.DTPSTime = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(159, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "中文名称";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(219, 6);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(236, 21);
            this.txtName.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(696, 400);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(57, 23);
            this.btnOK.TabIndex = 142;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(770, 400);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(57, 23);
            this.btnChange.TabIndex = 141;
            this.btnChange.Text = "保存";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // cBoxType
            // 
            this.cBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxType.FormattingEnabled = true;
            this.cBoxType.Location = new System.Drawing.Point(550, 61);
            this.cBoxType.Name = "cBoxType";
            this.cBoxType.Size = new System.Drawing.Size(99, 20);
            this.cBoxType.TabIndex = 139;
            this.cBoxType.SelectedIndexChanged += new System.EventHandler(this.cBoxType_SelectedIndexChanged);
            // 
            // txtMainManager
            // 
            this.txtMainManager.Location = new System.Drawing.Point(402, 34);
            this.txtMainManager.Name = "txtMainManager";
            this.txtMainManager.Size = new System.Drawing.Size(184, 21);
            this.txtMainManager.TabIndex = 134;
            // 
            // txtMainType
            // 
            this.txtMainType.Location = new System.Drawing.Point(553, 202);
            this.txtMainType.Name = "txtMainType";
            this.txtMainType.Size = new System.Drawing.Size(116, 21);
            this.txtMainType.TabIndex = 131;
            // 
            // txtMainWeb
            // 
            this.txtMainWeb.Location = new System.Drawing.Point(182, 202);
            this.txtMainWeb.Name = "txtMainWeb";
            this.txtMainWeb.Size = new System.Drawing.Size(309, 21);
            this.txtMainWeb.TabIndex = 128;
            // 
            // txtTelExchange
            // 
            this.txtTelExchange.Location = new System.Drawing.Point(637, 87);
            this.txtTelExchange.Name = "txtTelExchange";
            this.txtTelExchange.Size = new System.Drawing.Size(138, 21);
            this.txtTelExchange.TabIndex = 130;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(219, 114);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(125, 21);
            this.txtFax.TabIndex = 129;
            // 
            // txtPublishCount
            // 
            this.txtPublishCount.Location = new System.Drawing.Point(69, 202);
            this.txtPublishCount.Name = "txtPublishCount";
            this.txtPublishCount.Size = new System.Drawing.Size(76, 21);
            this.txtPublishCount.TabIndex = 135;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(420, 114);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(306, 21);
            this.txtAddress.TabIndex = 138;
            // 
            // txtEName
            // 
            this.txtEName.Location = new System.Drawing.Point(520, 7);
            this.txtEName.Name = "txtEName";
            this.txtEName.Size = new System.Drawing.Size(180, 21);
            this.txtEName.TabIndex = 136;
            // 
            // txtMainCompany
            // 
            this.txtMainCompany.Location = new System.Drawing.Point(219, 34);
            this.txtMainCompany.Name = "txtMainCompany";
            this.txtMainCompany.Size = new System.Drawing.Size(124, 21);
            this.txtMainCompany.TabIndex = 137;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(461, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 122;
            this.label10.Text = "英文名称";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(345, 39);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(53, 12);
            this.label40.TabIndex = 123;
            this.label40.Text = "主办单位";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(500, 207);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(53, 12);
            this.label45.TabIndex = 126;
            this.label45.Text = "版心大小";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(153, 210);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(29, 12);
            this.label47.TabIndex = 124;
            this.label47.Text = "网址";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(603, 92);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(29, 12);
            this.label44.TabIndex = 119;
            this.label44.Text = "总机";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(190, 118);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(29, 12);
            this.label43.TabIndex = 116;
            this.label43.Text = "传真";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(25, 208);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 117;
            this.label15.Text = "版面数";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(498, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 120;
            this.label9.Text = "媒体分类";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(163, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 121;
            this.label8.Text = "发行区域";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(164, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 113;
            this.label5.Text = "主管单位";
            // 
            // cBoxMainArea
            // 
            this.cBoxMainArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxMainArea.FormattingEnabled = true;
            this.cBoxMainArea.Location = new System.Drawing.Point(219, 62);
            this.cBoxMainArea.Name = "cBoxMainArea";
            this.cBoxMainArea.Size = new System.Drawing.Size(99, 20);
            this.cBoxMainArea.TabIndex = 139;
            this.cBoxMainArea.SelectedIndexChanged += new System.EventHandler(this.cBoxMainArea_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(167, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 115;
            this.label2.Text = "出版区域";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(701, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 116;
            this.label3.Text = "总编";
            // 
            // txtChiefEditor
            // 
            this.txtChiefEditor.Location = new System.Drawing.Point(733, 34);
            this.txtChiefEditor.Name = "txtChiefEditor";
            this.txtChiefEditor.Size = new System.Drawing.Size(78, 21);
            this.txtChiefEditor.TabIndex = 129;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(418, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 118;
            this.label4.Text = "平均发行量";
            // 
            // txtCirculate
            // 
            this.txtCirculate.Location = new System.Drawing.Point(489, 87);
            this.txtCirculate.Name = "txtCirculate";
            this.txtCirculate.Size = new System.Drawing.Size(98, 21);
            this.txtCirculate.TabIndex = 132;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(324, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 12);
            this.label6.TabIndex = 118;
            this.label6.Text = "出版城市/地域";
            // 
            // txtPublishArea
            // 
            this.txtPublishArea.Location = new System.Drawing.Point(219, 87);
            this.txtPublishArea.Name = "txtPublishArea";
            this.txtPublishArea.Size = new System.Drawing.Size(192, 21);
            this.txtPublishArea.TabIndex = 132;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(188, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 118;
            this.label7.Text = "邮编";
            // 
            // txtPost
            // 
            this.txtPost.Location = new System.Drawing.Point(219, 140);
            this.txtPost.Name = "txtPost";
            this.txtPost.Size = new System.Drawing.Size(125, 21);
            this.txtPost.TabIndex = 132;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(360, 147);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 118;
            this.label12.Text = "创刊时间";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(360, 119);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 119;
            this.label16.Text = "地址";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 235);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 24);
            this.label17.TabIndex = 124;
            this.label17.Text = "核心读者群\r\n及发布\r\n";
            // 
            // txtReader
            // 
            this.txtReader.Location = new System.Drawing.Point(69, 235);
            this.txtReader.Multiline = true;
            this.txtReader.Name = "txtReader";
            this.txtReader.Size = new System.Drawing.Size(759, 38);
            this.txtReader.TabIndex = 127;
            this.toolTip1.SetToolTip(this.txtReader, "请填写:\r\n基本信息、教育背景、工作经历、兴趣爱好、\r\n家庭情况。");
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 283);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 124;
            this.label18.Text = "中文简介";
            // 
            // txtCResume
            // 
            this.txtCResume.Location = new System.Drawing.Point(68, 280);
            this.txtCResume.Multiline = true;
            this.txtCResume.Name = "txtCResume";
            this.txtCResume.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCResume.Size = new System.Drawing.Size(760, 54);
            this.txtCResume.TabIndex = 127;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(675, 205);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 118;
            this.label19.Text = "零售价";
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.Location = new System.Drawing.Point(722, 202);
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Size = new System.Drawing.Size(106, 21);
            this.txtRetailPrice.TabIndex = 132;
            this.txtRetailPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(584, 173);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 118;
            this.label22.Text = "发行方式";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(2, 427);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 124;
            this.label21.Text = "版面排期表";
            this.toolTip1.SetToolTip(this.label21, "单击下载");
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(190, 428);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 124;
            this.label23.Text = "媒体框架图";
            this.toolTip1.SetToolTip(this.label23, "单击下载");
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(396, 428);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 124;
            this.label24.Text = "广告刊例";
            this.toolTip1.SetToolTip(this.label24, "单击下载");
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(209, 402);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 12);
            this.label26.TabIndex = 124;
            this.label26.Text = "最后更新时间";
            // 
            // txtUpdateTime
            // 
            this.txtUpdateTime.Location = new System.Drawing.Point(284, 399);
            this.txtUpdateTime.Name = "txtUpdateTime";
            this.txtUpdateTime.ReadOnly = true;
            this.txtUpdateTime.Size = new System.Drawing.Size(124, 21);
            this.txtUpdateTime.TabIndex = 128;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(4, 402);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 124;
            this.label27.Text = "最后更新人";
            // 
            // txtUpdateMan
            // 
            this.txtUpdateMan.Location = new System.Drawing.Point(67, 399);
            this.txtUpdateMan.Name = "txtUpdateMan";
            this.txtUpdateMan.ReadOnly = true;
            this.txtUpdateMan.Size = new System.Drawing.Size(124, 21);
            this.txtUpdateMan.TabIndex = 128;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(648, 65);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 120;
            this.label11.Text = "媒体子类";
            // 
            // cBoxSubType
            // 
            this.cBoxSubType.FormattingEnabled = true;
            this.cBoxSubType.Location = new System.Drawing.Point(699, 60);
            this.cBoxSubType.Name = "cBoxSubType";
            this.cBoxSubType.Size = new System.Drawing.Size(112, 20);
            this.cBoxSubType.TabIndex = 139;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(169, 173);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(113, 12);
            this.label14.TabIndex = 117;
            this.label14.Text = "出版周期及刊出日期";
            // 
            // txtCycAndPDate
            // 
            this.txtCycAndPDate.Location = new System.Drawing.Point(280, 168);
            this.txtCycAndPDate.Name = "txtCycAndPDate";
            this.txtCycAndPDate.Size = new System.Drawing.Size(293, 21);
            this.txtCycAndPDate.TabIndex = 135;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 340);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 124;
            this.label20.Text = "英文简介";
            // 
            // txtEResume
            // 
            this.txtEResume.Location = new System.Drawing.Point(67, 340);
            this.txtEResume.Multiline = true;
            this.txtEResume.Name = "txtEResume";
            this.txtEResume.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEResume.Size = new System.Drawing.Size(761, 54);
            this.txtEResume.TabIndex = 127;
            // 
            // cBoxCity
            // 
            this.cBoxCity.FormattingEnabled = true;
            this.cBoxCity.Location = new System.Drawing.Point(404, 61);
            this.cBoxCity.Name = "cBoxCity";
            this.cBoxCity.Size = new System.Drawing.Size(76, 20);
            this.cBoxCity.TabIndex = 139;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(591, 39);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 12);
            this.label25.TabIndex = 116;
            this.label25.Text = "社长";
            // 
            // txtProprietor
            // 
            this.txtProprietor.Location = new System.Drawing.Point(622, 34);
            this.txtProprietor.Name = "txtProprietor";
            this.txtProprietor.Size = new System.Drawing.Size(78, 21);
            this.txtProprietor.TabIndex = 129;
            // 
            // txtPublishMode
            // 
            this.txtPublishMode.Location = new System.Drawing.Point(637, 170);
            this.txtPublishMode.Name = "txtPublishMode";
            this.txtPublishMode.ReadOnly = true;
            this.txtPublishMode.Size = new System.Drawing.Size(191, 21);
            this.txtPublishMode.TabIndex = 132;
            this.txtPublishMode.Click += new System.EventHandler(this.txtPublishMode_Click);
            // 
            // btnLog
            // 
            this.btnLog.Location = new System.Drawing.Point(622, 400);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(57, 23);
            this.btnLog.TabIndex = 142;
            this.btnLog.Text = "日志";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Visible = false;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(148, 163);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 148;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // txtPublish
            // 
            this.txtPublish.Location = new System.Drawing.Point(451, 425);
            this.txtPublish.Name = "txtPublish";
            this.txtPublish.ReadOnly = true;
            this.txtPublish.Size = new System.Drawing.Size(70, 21);
            this.txtPublish.TabIndex = 128;
            this.txtPublish.Click += new System.EventHandler(this.txtPublish_Click);
            // 
            // txtFrameWork
            // 
            this.txtFrameWork.Location = new System.Drawing.Point(259, 425);
            this.txtFrameWork.Name = "txtFrameWork";
            this.txtFrameWork.ReadOnly = true;
            this.txtFrameWork.Size = new System.Drawing.Size(70, 21);
            this.txtFrameWork.TabIndex = 128;
            this.txtFrameWork.Click += new System.EventHandler(this.txtFrameWork_Click);
            // 
            // txtArrayDate
            // 
            this.txtArrayDate.Location = new System.Drawing.Point(66, 424);
            this.txtArrayDate.Name = "txtArrayDate";
            this.txtArrayDate.ReadOnly = true;
            this.txtArrayDate.Size = new System.Drawing.Size(70, 21);
            this.txtArrayDate.TabIndex = 128;
            this.txtArrayDate.Click += new System.EventHandler(this.txtArrayDate_Click);
            // 
            // labArrayDate
            // 
            this.labArrayDate.AutoSize = true;
            this.labArrayDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labArrayDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labArrayDate.ForeColor = System.Drawing.Color.DarkRed;
            this.labArrayDate.Location = new System.Drawing.Point(142, 428);
            this.labArrayDate.Name = "labArrayDate";
            this.labArrayDate.Size = new System.Drawing.Size(31, 14);
            this.labArrayDate.TabIndex = 124;
            this.labArrayDate.Text = "上传";
            this.labArrayDate.Click += new System.EventHandler(this.labArrayDate_Click);
            // 
            // labFrameWork
            // 
            this.labFrameWork.AutoSize = true;
            this.labFrameWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labFrameWork.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labFrameWork.ForeColor = System.Drawing.Color.DarkRed;
            this.labFrameWork.Location = new System.Drawing.Point(335, 428);
            this.labFrameWork.Name = "labFrameWork";
            this.labFrameWork.Size = new System.Drawing.Size(31, 14);
            this.labFrameWork.TabIndex = 124;
            this.labFrameWork.Text = "上传";
            this.labFrameWork.Click += new System.EventHandler(this.labFrameWork_Click);
            // 
            // labPublish
            // 
            this.labPublish.AutoSize = true;
            this.labPublish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labPublish.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labPublish.ForeColor = System.Drawing.Color.DarkRed;
            this.labPublish.Location = new System.Drawing.Point(527, 428);
            this.labPublish.Name = "labPublish";
            this.labPublish.Size = new System.Drawing.Size(31, 14);
            this.labPublish.TabIndex = 124;
            this.labPublish.Text = "上传";
            this.labPublish.Click += new System.EventHandler(this.labPublish_Click);
            // 
            // DTPSTime
            // 
            this.DTPSTime.Location = new System.Drawing.Point(419, 141);
            this.DTPSTime.Name = "DTPSTime";
            this.DTPSTime.Size = new System.Drawing.Size(154, 21);
            this.DTPSTime.TabIndex = 149;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "上传";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // USubResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.DTPSTime);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.cBoxCity);
            this.Controls.Add(this.cBoxMainArea);
            this.Controls.Add(this.cBoxSubType);
            this.Controls.Add(this.cBoxType);
            this.Controls.Add(this.txtPublishMode);
            this.Controls.Add(this.txtCirculate);
            this.Controls.Add(this.txtPublishArea);
            this.Controls.Add(this.txtRetailPrice);
            this.Controls.Add(this.txtPost);
            this.Controls.Add(this.txtMainManager);
            this.Controls.Add(this.txtMainType);
            this.Controls.Add(this.txtArrayDate);
            this.Controls.Add(this.txtFrameWork);
            this.Controls.Add(this.txtPublish);
            this.Controls.Add(this.txtUpdateMan);
            this.Controls.Add(this.txtUpdateTime);
            this.Controls.Add(this.txtMainWeb);
            this.Controls.Add(this.txtEResume);
            this.Controls.Add(this.txtCResume);
            this.Controls.Add(this.txtReader);
            this.Controls.Add(this.txtTelExchange);
            this.Controls.Add(this.txtProprietor);
            this.Controls.Add(this.txtChiefEditor);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.txtCycAndPDate);
            this.Controls.Add(this.txtPublishCount);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.txtEName);
            this.Controls.Add(this.txtMainCompany);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.labPublish);
            this.Controls.Add(this.labFrameWork);
            this.Controls.Add(this.labArrayDate);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Name = "USubResource";
            this.Size = new System.Drawing.Size(834, 450);
            this.Load += new System.EventHandler(this.USubLinkMan_Load);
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
        private System.Windows.Forms.ComboBox cBoxType;
        private System.Windows.Forms.TextBox txtMainManager;
        private System.Windows.Forms.TextBox txtMainType;
        private System.Windows.Forms.TextBox txtMainWeb;
        private System.Windows.Forms.TextBox txtTelExchange;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtPublishCount;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtEName;
        private System.Windows.Forms.TextBox txtMainCompany;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cBoxMainArea;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtChiefEditor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCirculate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPublishArea;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPost;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtReader;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtCResume;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtRetailPrice;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtUpdateTime;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtUpdateMan;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cBoxSubType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtCycAndPDate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtEResume;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cBoxCity;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtProprietor;
        private System.Windows.Forms.TextBox txtPublishMode;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.TextBox txtPublish;
        private System.Windows.Forms.TextBox txtFrameWork;
        private System.Windows.Forms.TextBox txtArrayDate;
        private System.Windows.Forms.Label labArrayDate;
        private System.Windows.Forms.Label labFrameWork;
        private System.Windows.Forms.Label labPublish;
        private System.Windows.Forms.TextBox DTPSTime;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    }
}
