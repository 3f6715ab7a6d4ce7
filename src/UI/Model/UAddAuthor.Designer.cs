namespace UI.Model
{
    partial class UAddAuthor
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labMessage = new System.Windows.Forms.Label();
            this.picBoxMessage = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.labAttentionRAll = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labAttentionRS = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labAttentionS = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labAttentionAll = new System.Windows.Forms.Label();
            this.listBoxType2 = new System.Windows.Forms.ListBox();
            this.listBoxAttention2 = new System.Windows.Forms.ListBox();
            this.listBoxType1 = new System.Windows.Forms.ListBox();
            this.listBoxAttention1 = new System.Windows.Forms.ListBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.comBoxSex = new System.Windows.Forms.ComboBox();
            this.comBoxIsEng = new System.Windows.Forms.ComboBox();
            this.txtRemuneration = new System.Windows.Forms.TextBox();
            this.txtFam = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtTel_H = new System.Windows.Forms.TextBox();
            this.txtPayee3 = new System.Windows.Forms.TextBox();
            this.txtPayee2 = new System.Windows.Forms.TextBox();
            this.txtPayee1 = new System.Windows.Forms.TextBox();
            this.txtID = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtBirth = new System.Windows.Forms.TextBox();
            this.txtTel_O = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtBankAccount3 = new System.Windows.Forms.TextBox();
            this.txtBankAccount2 = new System.Windows.Forms.TextBox();
            this.txtBankAccount1 = new System.Windows.Forms.TextBox();
            this.txtStartDate = new System.Windows.Forms.TextBox();
            this.txtBank3 = new System.Windows.Forms.TextBox();
            this.txtBank2 = new System.Windows.Forms.TextBox();
            this.txtBank1 = new System.Windows.Forms.TextBox();
            this.txtIDName = new System.Windows.Forms.TextBox();
            this.txtMSN = new System.Windows.Forms.TextBox();
            this.txtPenName = new System.Windows.Forms.TextBox();
            this.txtAuthorName = new System.Windows.Forms.TextBox();
            this.txtWriter = new System.Windows.Forms.TextBox();
            this.txtWorkBack = new System.Windows.Forms.TextBox();
            this.txtEIntro = new System.Windows.Forms.TextBox();
            this.txtEBack = new System.Windows.Forms.TextBox();
            this.txtIntro = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.AuthorName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labMessage);
            this.groupBox1.Controls.Add(this.picBoxMessage);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.labAttentionRAll);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.labAttentionRS);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.labAttentionS);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.labAttentionAll);
            this.groupBox1.Controls.Add(this.listBoxType2);
            this.groupBox1.Controls.Add(this.listBoxAttention2);
            this.groupBox1.Controls.Add(this.listBoxType1);
            this.groupBox1.Controls.Add(this.listBoxAttention1);
            this.groupBox1.Controls.Add(this.btnChange);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.comBoxSex);
            this.groupBox1.Controls.Add(this.comBoxIsEng);
            this.groupBox1.Controls.Add(this.txtRemuneration);
            this.groupBox1.Controls.Add(this.txtFam);
            this.groupBox1.Controls.Add(this.txtFax);
            this.groupBox1.Controls.Add(this.txtTel_H);
            this.groupBox1.Controls.Add(this.txtPayee3);
            this.groupBox1.Controls.Add(this.txtPayee2);
            this.groupBox1.Controls.Add(this.txtPayee1);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.txtCompany);
            this.groupBox1.Controls.Add(this.txtBirth);
            this.groupBox1.Controls.Add(this.txtTel_O);
            this.groupBox1.Controls.Add(this.txtMobile);
            this.groupBox1.Controls.Add(this.txtBankAccount3);
            this.groupBox1.Controls.Add(this.txtBankAccount2);
            this.groupBox1.Controls.Add(this.txtBankAccount1);
            this.groupBox1.Controls.Add(this.txtStartDate);
            this.groupBox1.Controls.Add(this.txtBank3);
            this.groupBox1.Controls.Add(this.txtBank2);
            this.groupBox1.Controls.Add(this.txtBank1);
            this.groupBox1.Controls.Add(this.txtIDName);
            this.groupBox1.Controls.Add(this.txtMSN);
            this.groupBox1.Controls.Add(this.txtPenName);
            this.groupBox1.Controls.Add(this.txtAuthorName);
            this.groupBox1.Controls.Add(this.txtWriter);
            this.groupBox1.Controls.Add(this.txtWorkBack);
            this.groupBox1.Controls.Add(this.txtEIntro);
            this.groupBox1.Controls.Add(this.txtEBack);
            this.groupBox1.Controls.Add(this.txtIntro);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label45);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label37);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.label46);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label41);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.AuthorName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(949, 543);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Location = new System.Drawing.Point(353, 50);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(41, 12);
            this.labMessage.TabIndex = 375;
            this.labMessage.Text = "label2";
            this.labMessage.Visible = false;
            this.labMessage.Click += new System.EventHandler(this.labMessage_Click);
            // 
            // picBoxMessage
            // 
            this.picBoxMessage.ErrorImage = Budget.Properties.Properties.Resources._24_em_cross;
            this.picBoxMessage.Image = Budget.Properties.Properties.Resources._24_book_blue_check;
            this.picBoxMessage.InitialImage = Budget.Properties.Properties.Resources._24_em_check;
            this.picBoxMessage.Location = new System.Drawing.Point(310, 44);
            this.picBoxMessage.Name = "picBoxMessage";
            this.picBoxMessage.Size = new System.Drawing.Size(37, 28);
            this.picBoxMessage.TabIndex = 374;
            this.picBoxMessage.TabStop = false;
            this.picBoxMessage.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(629, 196);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 373;
            this.label13.Text = ">>";
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // labAttentionRAll
            // 
            this.labAttentionRAll.AutoSize = true;
            this.labAttentionRAll.Location = new System.Drawing.Point(246, 198);
            this.labAttentionRAll.Name = "labAttentionRAll";
            this.labAttentionRAll.Size = new System.Drawing.Size(17, 12);
            this.labAttentionRAll.TabIndex = 373;
            this.labAttentionRAll.Text = ">>";
            this.labAttentionRAll.Click += new System.EventHandler(this.labAttentionRAll_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(635, 176);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 373;
            this.label12.Text = ">";
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // labAttentionRS
            // 
            this.labAttentionRS.AutoSize = true;
            this.labAttentionRS.Location = new System.Drawing.Point(246, 176);
            this.labAttentionRS.Name = "labAttentionRS";
            this.labAttentionRS.Size = new System.Drawing.Size(11, 12);
            this.labAttentionRS.TabIndex = 373;
            this.labAttentionRS.Text = ">";
            this.labAttentionRS.Click += new System.EventHandler(this.labAttentionRS_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(635, 156);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 373;
            this.label11.Text = "<";
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // labAttentionS
            // 
            this.labAttentionS.AutoSize = true;
            this.labAttentionS.Location = new System.Drawing.Point(246, 154);
            this.labAttentionS.Name = "labAttentionS";
            this.labAttentionS.Size = new System.Drawing.Size(11, 12);
            this.labAttentionS.TabIndex = 373;
            this.labAttentionS.Text = "<";
            this.labAttentionS.Click += new System.EventHandler(this.labAttentionS_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(629, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 373;
            this.label10.Text = "<<";
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // labAttentionAll
            // 
            this.labAttentionAll.AutoSize = true;
            this.labAttentionAll.Location = new System.Drawing.Point(246, 133);
            this.labAttentionAll.Name = "labAttentionAll";
            this.labAttentionAll.Size = new System.Drawing.Size(17, 12);
            this.labAttentionAll.TabIndex = 373;
            this.labAttentionAll.Text = "<<";
            this.labAttentionAll.Click += new System.EventHandler(this.labAttentionAll_Click);
            // 
            // listBoxType2
            // 
            this.listBoxType2.FormattingEnabled = true;
            this.listBoxType2.ItemHeight = 12;
            this.listBoxType2.Location = new System.Drawing.Point(652, 113);
            this.listBoxType2.Name = "listBoxType2";
            this.listBoxType2.Size = new System.Drawing.Size(135, 124);
            this.listBoxType2.TabIndex = 9;
            this.listBoxType2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxType2_MouseDoubleClick);
            // 
            // listBoxAttention2
            // 
            this.listBoxAttention2.FormattingEnabled = true;
            this.listBoxAttention2.ItemHeight = 12;
            this.listBoxAttention2.Location = new System.Drawing.Point(274, 112);
            this.listBoxAttention2.Name = "listBoxAttention2";
            this.listBoxAttention2.Size = new System.Drawing.Size(135, 124);
            this.listBoxAttention2.TabIndex = 7;
            this.listBoxAttention2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxAttention2_MouseDoubleClick);
            // 
            // listBoxType1
            // 
            this.listBoxType1.FormattingEnabled = true;
            this.listBoxType1.ItemHeight = 12;
            this.listBoxType1.Location = new System.Drawing.Point(475, 112);
            this.listBoxType1.Name = "listBoxType1";
            this.listBoxType1.Size = new System.Drawing.Size(131, 124);
            this.listBoxType1.TabIndex = 8;
            this.listBoxType1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxType1_MouseDoubleClick);
            // 
            // listBoxAttention1
            // 
            this.listBoxAttention1.FormattingEnabled = true;
            this.listBoxAttention1.ItemHeight = 12;
            this.listBoxAttention1.Location = new System.Drawing.Point(96, 112);
            this.listBoxAttention1.Name = "listBoxAttention1";
            this.listBoxAttention1.Size = new System.Drawing.Size(131, 124);
            this.listBoxAttention1.TabIndex = 6;
            this.listBoxAttention1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxAttention1_MouseDoubleClick);
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(824, 446);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(107, 29);
            this.btnChange.TabIndex = 36;
            this.btnChange.Text = "修改";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(824, 408);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(107, 29);
            this.btnOK.TabIndex = 35;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // comBoxSex
            // 
            this.comBoxSex.FormattingEnabled = true;
            this.comBoxSex.Location = new System.Drawing.Point(858, 73);
            this.comBoxSex.Name = "comBoxSex";
            this.comBoxSex.Size = new System.Drawing.Size(84, 20);
            this.comBoxSex.TabIndex = 5;
            // 
            // comBoxIsEng
            // 
            this.comBoxIsEng.FormattingEnabled = true;
            this.comBoxIsEng.Location = new System.Drawing.Point(745, 74);
            this.comBoxIsEng.Name = "comBoxIsEng";
            this.comBoxIsEng.Size = new System.Drawing.Size(76, 20);
            this.comBoxIsEng.TabIndex = 4;
            // 
            // txtRemuneration
            // 
            this.txtRemuneration.Location = new System.Drawing.Point(674, 263);
            this.txtRemuneration.Name = "txtRemuneration";
            this.txtRemuneration.Size = new System.Drawing.Size(113, 21);
            this.txtRemuneration.TabIndex = 17;
            // 
            // txtFam
            // 
            this.txtFam.Location = new System.Drawing.Point(452, 263);
            this.txtFam.Name = "txtFam";
            this.txtFam.Size = new System.Drawing.Size(157, 21);
            this.txtFam.TabIndex = 16;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(452, 239);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(157, 21);
            this.txtFax.TabIndex = 12;
            // 
            // txtTel_H
            // 
            this.txtTel_H.Location = new System.Drawing.Point(96, 263);
            this.txtTel_H.Name = "txtTel_H";
            this.txtTel_H.Size = new System.Drawing.Size(157, 21);
            this.txtTel_H.TabIndex = 14;
            // 
            // txtPayee3
            // 
            this.txtPayee3.Location = new System.Drawing.Point(96, 459);
            this.txtPayee3.Name = "txtPayee3";
            this.txtPayee3.Size = new System.Drawing.Size(157, 21);
            this.txtPayee3.TabIndex = 31;
            // 
            // txtPayee2
            // 
            this.txtPayee2.Location = new System.Drawing.Point(96, 436);
            this.txtPayee2.Name = "txtPayee2";
            this.txtPayee2.Size = new System.Drawing.Size(157, 21);
            this.txtPayee2.TabIndex = 28;
            // 
            // txtPayee1
            // 
            this.txtPayee1.Location = new System.Drawing.Point(96, 413);
            this.txtPayee1.Name = "txtPayee1";
            this.txtPayee1.Size = new System.Drawing.Size(157, 21);
            this.txtPayee1.TabIndex = 25;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(96, 388);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(157, 21);
            this.txtID.TabIndex = 22;
            // 
            // txtEmail
            // 
            this.txtEmail.ForeColor = System.Drawing.Color.Silver;
            this.txtEmail.Location = new System.Drawing.Point(96, 239);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(157, 21);
            this.txtEmail.TabIndex = 10;
            this.txtEmail.Tag = "0";
            this.txtEmail.Text = "两个邮箱请用英文\";\"分开";
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            this.txtEmail.Enter += new System.EventHandler(this.txtEmail_Enter);
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(501, 73);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(121, 21);
            this.txtCompany.TabIndex = 3;
            // 
            // txtBirth
            // 
            this.txtBirth.ForeColor = System.Drawing.Color.Silver;
            this.txtBirth.Location = new System.Drawing.Point(96, 72);
            this.txtBirth.Name = "txtBirth";
            this.txtBirth.Size = new System.Drawing.Size(165, 21);
            this.txtBirth.TabIndex = 1;
            this.txtBirth.Tag = "0";
            this.txtBirth.Text = "例如2009-02-02";
            this.txtBirth.Leave += new System.EventHandler(this.txtBirth_Leave);
            this.txtBirth.Enter += new System.EventHandler(this.txtBirth_Enter);
            // 
            // txtTel_O
            // 
            this.txtTel_O.Location = new System.Drawing.Point(674, 239);
            this.txtTel_O.Name = "txtTel_O";
            this.txtTel_O.Size = new System.Drawing.Size(113, 21);
            this.txtTel_O.TabIndex = 13;
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(296, 263);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(113, 21);
            this.txtMobile.TabIndex = 15;
            // 
            // txtBankAccount3
            // 
            this.txtBankAccount3.Location = new System.Drawing.Point(604, 459);
            this.txtBankAccount3.Name = "txtBankAccount3";
            this.txtBankAccount3.Size = new System.Drawing.Size(164, 21);
            this.txtBankAccount3.TabIndex = 33;
            // 
            // txtBankAccount2
            // 
            this.txtBankAccount2.Location = new System.Drawing.Point(604, 436);
            this.txtBankAccount2.Name = "txtBankAccount2";
            this.txtBankAccount2.Size = new System.Drawing.Size(164, 21);
            this.txtBankAccount2.TabIndex = 30;
            // 
            // txtBankAccount1
            // 
            this.txtBankAccount1.Location = new System.Drawing.Point(604, 413);
            this.txtBankAccount1.Name = "txtBankAccount1";
            this.txtBankAccount1.Size = new System.Drawing.Size(164, 21);
            this.txtBankAccount1.TabIndex = 27;
            // 
            // txtStartDate
            // 
            this.txtStartDate.Location = new System.Drawing.Point(604, 388);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(164, 21);
            this.txtStartDate.TabIndex = 24;
            // 
            // txtBank3
            // 
            this.txtBank3.Location = new System.Drawing.Point(351, 459);
            this.txtBank3.Name = "txtBank3";
            this.txtBank3.Size = new System.Drawing.Size(164, 21);
            this.txtBank3.TabIndex = 32;
            // 
            // txtBank2
            // 
            this.txtBank2.Location = new System.Drawing.Point(351, 436);
            this.txtBank2.Name = "txtBank2";
            this.txtBank2.Size = new System.Drawing.Size(164, 21);
            this.txtBank2.TabIndex = 29;
            // 
            // txtBank1
            // 
            this.txtBank1.Location = new System.Drawing.Point(351, 413);
            this.txtBank1.Name = "txtBank1";
            this.txtBank1.Size = new System.Drawing.Size(164, 21);
            this.txtBank1.TabIndex = 26;
            // 
            // txtIDName
            // 
            this.txtIDName.Location = new System.Drawing.Point(351, 388);
            this.txtIDName.Name = "txtIDName";
            this.txtIDName.Size = new System.Drawing.Size(164, 21);
            this.txtIDName.TabIndex = 23;
            // 
            // txtMSN
            // 
            this.txtMSN.Location = new System.Drawing.Point(296, 239);
            this.txtMSN.Name = "txtMSN";
            this.txtMSN.Size = new System.Drawing.Size(113, 21);
            this.txtMSN.TabIndex = 11;
            // 
            // txtPenName
            // 
            this.txtPenName.Location = new System.Drawing.Point(307, 73);
            this.txtPenName.Name = "txtPenName";
            this.txtPenName.Size = new System.Drawing.Size(129, 21);
            this.txtPenName.TabIndex = 2;
            // 
            // txtAuthorName
            // 
            this.txtAuthorName.Location = new System.Drawing.Point(96, 47);
            this.txtAuthorName.Name = "txtAuthorName";
            this.txtAuthorName.Size = new System.Drawing.Size(205, 21);
            this.txtAuthorName.TabIndex = 0;
            this.txtAuthorName.Leave += new System.EventHandler(this.txtAuthorName_Leave);
            this.txtAuthorName.Enter += new System.EventHandler(this.txtAuthorName_Enter);
            // 
            // txtWriter
            // 
            this.txtWriter.Location = new System.Drawing.Point(93, 483);
            this.txtWriter.Multiline = true;
            this.txtWriter.Name = "txtWriter";
            this.txtWriter.Size = new System.Drawing.Size(275, 47);
            this.txtWriter.TabIndex = 34;
            // 
            // txtWorkBack
            // 
            this.txtWorkBack.Location = new System.Drawing.Point(511, 337);
            this.txtWorkBack.Multiline = true;
            this.txtWorkBack.Name = "txtWorkBack";
            this.txtWorkBack.Size = new System.Drawing.Size(275, 47);
            this.txtWorkBack.TabIndex = 21;
            // 
            // txtEIntro
            // 
            this.txtEIntro.Location = new System.Drawing.Point(96, 337);
            this.txtEIntro.Multiline = true;
            this.txtEIntro.Name = "txtEIntro";
            this.txtEIntro.Size = new System.Drawing.Size(275, 47);
            this.txtEIntro.TabIndex = 20;
            // 
            // txtEBack
            // 
            this.txtEBack.Location = new System.Drawing.Point(511, 287);
            this.txtEBack.Multiline = true;
            this.txtEBack.Name = "txtEBack";
            this.txtEBack.Size = new System.Drawing.Size(275, 47);
            this.txtEBack.TabIndex = 19;
            // 
            // txtIntro
            // 
            this.txtIntro.Location = new System.Drawing.Point(96, 287);
            this.txtIntro.Multiline = true;
            this.txtIntro.Name = "txtIntro";
            this.txtIntro.Size = new System.Drawing.Size(275, 47);
            this.txtIntro.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(443, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 96);
            this.label9.TabIndex = 1;
            this.label9.Text = "所\r\n擅\r\n长\r\n的\r\n稿\r\n件\r\n类\r\n型";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(36, 116);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(17, 108);
            this.label26.TabIndex = 1;
            this.label26.Text = "所\r\n熟\r\n悉\r\n的\r\n行\r\n业\r\n和\r\n领\r\n域";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(615, 242);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = "办公电话";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(263, 266);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 12);
            this.label21.TabIndex = 1;
            this.label21.Text = "手机";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(557, 462);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(29, 12);
            this.label43.TabIndex = 1;
            this.label43.Text = "账号";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(557, 439);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 12);
            this.label40.TabIndex = 1;
            this.label40.Text = "账号";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(557, 416);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(29, 12);
            this.label33.TabIndex = 1;
            this.label33.Text = "账号";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(519, 391);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(77, 12);
            this.label30.TabIndex = 1;
            this.label30.Text = "起始合作时间";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(308, 462);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(29, 12);
            this.label42.TabIndex = 1;
            this.label42.Text = "银行";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(308, 439);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(29, 12);
            this.label39.TabIndex = 1;
            this.label39.Text = "银行";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(308, 416);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(29, 12);
            this.label32.TabIndex = 1;
            this.label32.Text = "银行";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(272, 391);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 1;
            this.label28.Text = "身份证姓名";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(272, 242);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "MSN ";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(823, 76);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "性别";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(628, 77);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "是否能撰写英文稿件 ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(734, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "待选项:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(272, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "笔名";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(487, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "已选项:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(283, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "待选项:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.DarkGray;
            this.label45.Location = new System.Drawing.Point(30, 512);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(47, 12);
            this.label45.TabIndex = 1;
            this.label45.Text = "限200字";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.DarkGray;
            this.label25.Location = new System.Drawing.Point(448, 366);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 12);
            this.label25.TabIndex = 1;
            this.label25.Text = "限200字";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(99, 98);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(47, 12);
            this.label29.TabIndex = 1;
            this.label29.Text = "已选项:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.DarkGray;
            this.label24.Location = new System.Drawing.Point(446, 302);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 12);
            this.label24.TabIndex = 1;
            this.label24.Text = "限200字";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.DarkGray;
            this.label38.Location = new System.Drawing.Point(38, 366);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(47, 12);
            this.label38.TabIndex = 1;
            this.label38.Text = "限500字";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(24, 500);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 1;
            this.label44.Text = "写作特色";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(442, 354);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 1;
            this.label23.Text = "从业背景";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.DarkGray;
            this.label36.Location = new System.Drawing.Point(36, 302);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(47, 12);
            this.label36.TabIndex = 1;
            this.label36.Text = "限500字";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(446, 290);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 1;
            this.label22.Text = "教育背景";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(12, 354);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(89, 12);
            this.label37.TabIndex = 1;
            this.label37.Text = "撰稿人英文简介";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(36, 290);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(65, 12);
            this.label34.TabIndex = 1;
            this.label34.Text = "撰稿人简介";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.ForeColor = System.Drawing.Color.Black;
            this.label46.Location = new System.Drawing.Point(615, 266);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(53, 12);
            this.label46.TabIndex = 0;
            this.label46.Text = "稿酬标准";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(415, 266);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "籍贯";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(415, 242);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "传真";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(36, 266);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "家庭电话";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(38, 462);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(47, 12);
            this.label41.TabIndex = 0;
            this.label41.Text = "收款人3";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(38, 439);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(47, 12);
            this.label35.TabIndex = 0;
            this.label35.Text = "收款人2";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(38, 416);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(47, 12);
            this.label31.TabIndex = 0;
            this.label31.Text = "收款人1";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(38, 391);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "身份证号";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(36, 242);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "电子邮件";
            // 
            // AuthorName
            // 
            this.AuthorName.AutoSize = true;
            this.AuthorName.ForeColor = System.Drawing.Color.DarkRed;
            this.AuthorName.Location = new System.Drawing.Point(24, 50);
            this.AuthorName.Name = "AuthorName";
            this.AuthorName.Size = new System.Drawing.Size(65, 12);
            this.AuthorName.TabIndex = 0;
            this.AuthorName.Text = "撰稿人姓名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(441, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "单位名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(30, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "出生年月";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Location = new System.Drawing.Point(38, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(431, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "提示：红字项目为必填必选项。输入内容中的英文单引号（'）将被替换成（’）";
            // 
            // UAddAuthor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UAddAuthor";
            this.Size = new System.Drawing.Size(970, 552);
            this.Load += new System.EventHandler(this.FAddMedia_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label AuthorName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox comBoxSex;
        private System.Windows.Forms.ComboBox comBoxIsEng;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtBirth;
        private System.Windows.Forms.TextBox txtPenName;
        private System.Windows.Forms.TextBox txtAuthorName;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtIntro;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtEIntro;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox listBoxAttention1;
        private System.Windows.Forms.ListBox listBoxAttention2;
        private System.Windows.Forms.Label labAttentionRAll;
        private System.Windows.Forms.Label labAttentionRS;
        private System.Windows.Forms.Label labAttentionS;
        private System.Windows.Forms.Label labAttentionAll;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListBox listBoxType2;
        private System.Windows.Forms.ListBox listBoxType1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtMSN;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtTel_O;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtFam;
        private System.Windows.Forms.TextBox txtTel_H;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtWorkBack;
        private System.Windows.Forms.TextBox txtEBack;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.TextBox txtIDName;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtStartDate;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtPayee3;
        private System.Windows.Forms.TextBox txtPayee2;
        private System.Windows.Forms.TextBox txtPayee1;
        private System.Windows.Forms.TextBox txtBankAccount3;
        private System.Windows.Forms.TextBox txtBankAccount2;
        private System.Windows.Forms.TextBox txtBankAccount1;
        private System.Windows.Forms.TextBox txtBank3;
        private System.Windows.Forms.TextBox txtBank2;
        private System.Windows.Forms.TextBox txtBank1;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtWriter;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtRemuneration;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.PictureBox picBoxMessage;
        private System.Windows.Forms.Label labMessage;
    }
}
