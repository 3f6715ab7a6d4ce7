/*
 * Collects one contact's details, saves them through objDB, and on the second tab manages that
 * contact's bank accounts. The caller sets strFlag, and for an existing contact strReporterID,
 * before the control loads. Load then picks a mode: "0" edits an existing contact, "1" adds a new
 * one with a type selector, and "3" adds one whose name and mobile are prefilled and locked. The
 * fixed fields map to "Reporter.*" keys. Extra fields are built at run time in panelPersonal,
 * where each label is named "<n>l_<field>" and each text box "<n>_<field>"; getCurrentNameValue
 * and LoadPanelData depend on this naming to tell them apart. A successful insert stores the new
 * contact ID in strAddReporterID, which the bank operations use outside mode "0". The bankInfo
 * snapshot, taken from the last clicked or inserted bank row, is what btnDel and btnEdit send to
 * identify the row to change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UI.Model
{
    /// <summary>   
    /// 增加新媒体联系人的信息   
    /// </summary>
    public partial class UNewEvent : UserControl
    {
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panelPersonal;
        private Label label58;
        private Label label61;
        private Label label60;
        private Label label59;
        private ComboBox comBoxBank;
        private Panel panPersonal;
        private Button btnOK;
        private Button btnChange;
        private ToolTip toolTip1;
        private ComboBox comBoxBankPersonal;
        private TextBox txtBankAccount;
        private TextBox txtSubBank;
        private TextBox txtPayee;
        private ComboBox comBoxType;
        private TextBox txtDepartment;
        private ComboBox comBoxSex;
        private TextBox txtAddress;
        private TextBox txtEmail;
        private TextBox txtAddressH;
        private TextBox txtPostCodeH;
        private TextBox txtTel_H;
        private TextBox txtTel_O;
        private TextBox txtFax;
        private TextBox txtPostCode;
        private TextBox txtBirth;
        private TextBox txtDepart;
        private TextBox txtReporterMobile;
        private TextBox txtReporterName;
        private Label label13;
        private Label label11;
        private Label label10;
        private Label label40;
        private Label label45;
        private Label label47;
        private Label label46;
        private Label label44;
        private Label label43;
        private Label label15;
        private Label label14;
        private Label label9;
        private Label label8;
        private Label label5;
        private Label label4;
        private Label label1;
        private PictureBox picBoxMessage;
        private Label labMessage;
        private ComboBox cBoxIType;
        private Button btnInsert;
        private Button btnDel;
        private ContextMenuStrip contextDataGrid;
        private ToolStripMenuItem toolAdd;
        private ToolStripMenuItem toolDel;
        private Button btnEdit;
        private GroupBox gb2;
        private DataGridView DGClientList;
        private String strEventFlag = "";
        /// <summary>
        /// Snapshot of the bank row last clicked in the grid or last inserted. BankInfo is a struct
        /// held in a field, so assigning its members updates this field in place. btnDel and
        /// btnEdit send these values as the "L*" keys that identify the row to change.
        /// </summary>
        private BankInfo bankInfo = new BankInfo();
        /// <summary>
        /// Every server read and write in this control goes through this one instance.
        /// </summary>
        private UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
        private Label labInsertType;
        /// <summary>
        /// ID of the contact being edited in mode "0". The caller must set it before Load, because
        /// getCurrentReporterInfo, LoadPanelData and the bank operations read it from there.
        /// </summary>
        public string strReporterID = "";
        /// <summary>
        /// Mode chosen by the caller before Load: "0" edit, "1" new with type selector, "3" new
        /// with fixed name and mobile. Any other value leaves the designer state, with every button
        /// hidden and the extra-field panel empty.
        /// </summary>
        public string strFlag = "";
        public string strMediaCName = "";
        public string strMediaID = "";
        /// <summary>
        /// strReporterName and strReporterMobile are read only in mode "3", where they prefill the
        /// two required fields.
        /// </summary>
        public string strReporterName = "";
        public string strReporterMobile = "";
        /// <summary>
        /// Filled from the insert reply, e.g. "57" from "1-57". In every mode except "0" it is the
        /// contact ID used to load the bank grid and to add, delete and edit bank rows.
        /// </summary>
        public string strAddReporterID = "";
        /// <summary>
        /// Type sent when an existing contact and its extra fields are loaded. insertReporter
        /// declares a local of the same name, so this field is not touched by an insert.
        /// </summary>
        public string strIType = "";
        /// <summary>
        /// Starts at "0" and becomes "1" once insertReporter saves a contact.
        /// </summary>
        public string strRFlag = "0";
        /// <summary>
        /// Row back colour saved when the pointer enters a grid row and put back when it leaves.
        /// Both the enter/leave pair and the mouse-enter/mouse-leave pair share it, so only the
        /// last saved colour is remembered.
        /// </summary>
        private Color color = new Color();

        /// <summary>  
        /// 构造函数   
        /// </summary>
        public UNewEvent()
        {
            InitializeComponent();
            // Clears the designer placeholder text. The check icon stays hidden until the name
            // field is checked on leave.
            this.labMessage.Text = "";
            this.picBoxMessage.Visible = false;   
        }

        /// <summary>   
        /// 更新联系人   
        /// </summary>

        private void btnChange_Click(object sender, EventArgs e)
        {
            // updateReporter validates the input, saves it and shows its own messages, so neither
            // result leads to any further action here.
            if (updateReporter() != "1")
            {
                return;
            }
            else
            {
            }
        }

        /// <summary>   
        /// 检查必填项是否已填写   
        /// </summary>   
        /// <returns>   
        /// 返回值1表示已填写，0表示未填写   
        /// </returns>
        private String checkMustInput()
        {
            // Only the two red-labelled fields are required. Trim makes whitespace-only input
            // count as empty. Mobile is checked first, but either one empty gives "0".
            if (this.txtReporterMobile.Text.Trim().Length == 0)
            { 
                return "0";
            }
            else if (this.txtReporterName.Text.Trim().Length == 0)
            {
                return "0";
            }
            return "1";
        }


        /// <summary>    
        /// 增加新联系人    
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // insertReporter validates the input, saves it and reports to the user itself; on
            // success it also sets strAddReporterID and strRFlag.
            if (insertReporter() != "1")
            {
                return;
            }
            else
            {
            }
        }

        /// <summary>    
        /// 获取当前面板输入的信息   
        /// </summary>   
        /// <returns>   
        /// 返回类型为<C>NameValueCollection</C>,为存放所有信息的集合   
        /// </returns>
        private System.Collections.Specialized.NameValueCollection getCurrentNameValue()
        {
            // NameValueCollection.Set replaces any earlier value under the same key, so each key
            // holds a single value. Only name and mobile are trimmed; the other fields are sent
            // exactly as typed. The combo boxes send their display text, e.g. "男" or "高层", not
            // their ValueMember IDs.
            System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
            nv.Set("Reporter.Reportername", this.txtReporterName.Text.Trim());//联系人姓名   
            nv.Set("Reporter.Mobile", this.txtReporterMobile.Text.Trim());//联系人手机    
            nv.Set("Reporter.Sex", this.comBoxSex.Text); //性别 
            nv.Set("Reporter.Birth", this.txtBirth.Text);//生日  
            nv.Set("Reporter.Duty", this.txtDepart.Text);   //联系人职务
            nv.Set("Reporter.Tel_H", this.txtTel_H.Text);//电话（H）  
            nv.Set("Reporter.Tel_O", this.txtTel_O.Text);//电话（O）  
            nv.Set("Reporter.Fax", this.txtFax.Text);//传真    
            nv.Set("Reporter.Email", this.txtEmail.Text); //EMail地址  
            nv.Set("Reporter.Address_H", this.txtAddressH.Text);//家庭地址 
            nv.Set("Reporter.Postcode_H", this.txtPostCodeH.Text);//家庭邮编 
            nv.Set("Reporter.Address_O", this.txtAddress.Text);//办公地址  
            nv.Set("Reporter.PostCode_O", this.txtPostCode.Text);//办公邮编 
            nv.Set("Reporter.Department", this.txtDepartment.Text);//部门
            nv.Set("Reporter.Positionsort", this.comBoxType.Text);//职位类别

            if (this.panelPersonal.Controls.Count > 0)
            {
                foreach (Control c in this.panelPersonal.Controls)
                {
                    // Labels are skipped because their names contain "l_". For a text box the key
                    // is the part after the first underscore, so "2_Tel_X" becomes
                    // "ReporterPart.Tel_X". Empty extra fields are left out of the collection
                    // entirely.
                    if (!c.Name.Contains("l_"))  
                    {
                        string name = c.Name.Substring(c.Name.IndexOf("_") + 1);
                        if (c.Text.Trim().Length > 0)
                        {
                            nv.Set("ReporterPart." + name, c.Text.Trim());

                        }

                    }
                }
            }

            return nv;
        }

        /// <summary>   
        /// 增加新媒体联系人   
        /// </summary>   
        /// <returns>   
        /// 返回类型为<C>String</C>,“0”表示插入失败；“1”表示插入成功      
        /// </returns>
        private String insertReporter()
        {
            // Flow: check the required fields, gather the form values, add the audit and type
            // keys, insert, then parse the reply.
            String Result = "0";
          
            // On missing required input it shows the message and returns "0" before any server
            // call is made.
            if (checkMustInput() == "0")
            {
                MessageBox.Show("你的必填项中有未填写的数据,\n请确认后再次保存数据");
                return Result;
            }
            try
            {
                System.Collections.Specialized.NameValueCollection myNV = getCurrentNameValue();
                // Insert_Time uses DateTime.ToString(), so its text follows the current culture's
                // date format.
                myNV.Set("Reporter.Insert_ID",UI.Comm.C_Comm.UserID); //客户端ID       
                
                myNV.Set("Reporter.Insert_Time",System.DateTime.Now.ToString());

                String strAlignment = "";
                String strIType = "";
                // Maps the selected insert type: A gives reporter/联系人, B gives author/撰稿人, C sets
                // only the alignment 撰稿人 and leaves IType empty, and any other value falls back to
                // reporter. With no selection, as in modes "0" and "3" where the list is never
                // bound, both keys are sent as empty strings.
                if (cBoxIType.SelectedIndex >= 0)
                {
                    switch (cBoxIType.SelectedValue.ToString())  
                    {
                        case "A":
                            strIType = "reporter";
                            strAlignment = "联系人";
                            break;
                        case "B":
                            strIType = "author";
                            strAlignment = "撰稿人";
                            break;
                        case "C":
                            strAlignment = "撰稿人";
                            break;

                        default:
                            strIType = "reporter";
                            strAlignment = "联系人";
                            break;
                    
                    }

                }
                myNV.Set("Reporter.Alignment", strAlignment);
                myNV.Set("Reporter.IType", strIType);
                // Every new contact is sent with Del set to "0".
                myNV.Set("Reporter.Del", "0");
                UI.Comm.C_Comm c = new UI.Comm.C_Comm();
                string strIp = c.funReaderLocalIpString();
                myNV.Set("Reporter.Insert_IP", strIp);    
                
                // The reply is split on '-', so "1-57" gives status "1" and ID "57". A non-empty
                // reply whose first part isn't "1" returns "0" and shows no message. Only a null
                // or empty reply shows the failure box.
                String myString = objDB.insertReporterNewInfo(myNV);
                if (myString != null && myString.Length > 0)
                {
                    String[] info = myString.Split(char.Parse("-"));
                    if (info[0] != "" && info[0] == "1")
                    {
                        Result = "1";
                        strAddReporterID = info[1];
                        MessageBox.Show("保存成功");
                        strRFlag = "1";
                    }
                }
                else {
                    MessageBox.Show("保存失败");
                }
            }
            catch (Exception ex)
            {
                // An exception ends the method with Result as it stood at that point, and no
                // message is shown.
                ex.Message.ToString();
            }
            return Result;
        }
        /// <summary>   
        /// 更新联系人信息   
        /// </summary>   
        /// <returns>   
        /// 返回类型为<C>String</C>值为0表示更新失败；1表示更新成功   
        /// </returns>
        private String updateReporter()
        {
            // Same flow as insertReporter, but the record is keyed by strReporterID and carries
            // Update_* audit fields instead of Insert_* ones.
            String strReturn = "0";
            if (checkMustInput() == "0")
            {
                MessageBox.Show("你的必填项中有未填写的数据,\n请确认后再次保存数据");
                return strReturn;
            }
            try
            {
                System.Collections.Specialized.NameValueCollection myNV = getCurrentNameValue();
                myNV.Set("Reporter.ReporterID", strReporterID);
                myNV.Set("Reporter.Update_ID", UI.Comm.C_Comm.UserID);    //客户端ID
                myNV.Set("Reporter.Update_Time", System.DateTime.Now.ToString());
                UI.Comm.C_Comm c = new UI.Comm.C_Comm();
                string strIp = c.funReaderLocalIpString();
                myNV.Set("Reporter.Update_IP", strIp);    
                
                String myString = objDB.updateReporterNewInfo(myNV);
                // Only a reply of exactly "1" counts as success; any other reply shows the failure
                // message and returns "0".
                if (myString != null && myString == "1")
                {
                    strReturn = "1";
                    MessageBox.Show("更新成功");
                }
                else
                {
                    MessageBox.Show("更新失败");
                }
            }
            catch (Exception ex)
            {
                // An exception returns "0" and shows no message.
                ex.Message.ToString();
            }
               
            return strReturn;
        }

        /// <summary>   
        /// 初始化下拉列表   
        /// </summary>
        private void initMList() {

            // Binds the A/B insert types. A change of selection raises
            // cBoxIType_SelectedIndexChanged, which rebuilds the extra-field panel for the chosen
            // type.
            DataTable dtInsertType = getInsertTypeList();
            this.cBoxIType.DataSource = dtInsertType;
            this.cBoxIType.DisplayMember = "InsertTypeValue";
            this.cBoxIType.ValueMember = "InsertTypeID"; 
        }
        
        /// <summary>   
        /// 初始化下拉列表   
        /// </summary>
        private void initDropList()
        {
            // Binds sex and position level. Both bindings use the AuthorID/AuthorName columns that
            // the getDataTable* builders share, but the saved value is the displayed text, because
            // getCurrentNameValue reads .Text.
            DataTable dtSex = getDataTableForSex();
            this.comBoxSex.DataSource = dtSex;
            this.comBoxSex.ValueMember = "AuthorID";
            this.comBoxSex.DisplayMember = "AuthorName";
            this.comBoxType.DataSource = getDataTableForDepart();
            this.comBoxType.ValueMember = "AuthorID";
            this.comBoxType.DisplayMember = "AuthorName";
        }

        /// <summary>   
        /// 初始化下拉列表   
        /// </summary>
        private DataTable getInsertTypeList()
        {
            // Offers only A and B, although insertReporter and funLoadPanelValue also handle C and
            // a default case.
            DataTable dt = new DataTable("InsertType");
            dt.Columns.Add("InsertTypeID");
            dt.Columns.Add("InsertTypeValue");

            DataRow row = dt.NewRow();
            row["InsertTypeID"] = "A";
            row["InsertTypeValue"] = "添加联系人";
            dt.Rows.Add(row);
            
            row = dt.NewRow();
            row["InsertTypeID"] = "B";
            row["InsertTypeValue"] = "添加撰稿人";
            dt.Rows.Add(row);

            return dt;

        }

        /// <summary>   
        /// 初始化性别   
        /// </summary>   
        /// <returns>   
        /// 返回数据集<C>DataTable</C>表示性别数据信息   
        /// </returns>
        private DataTable getDataTableForSex()
        {
            // Each fixed list builder returns a two-column table with an AuthorID and an
            // AuthorName column, so the same ValueMember and DisplayMember settings work for all
            // of them.
            DataTable dtSex = new DataTable("Sex");
            dtSex.Columns.Add("AuthorID");
            dtSex.Columns.Add("AuthorName");

            DataRow row = dtSex.NewRow();
            row["AuthorID"] = "A";
            row["AuthorName"] = "男";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "B";
            row["AuthorName"] = "女";
            dtSex.Rows.Add(row);

            return dtSex;
        }

        /// <summary>
        /// Row 0 is "0" 对公 and row 1 is "1" 对私. btnInsert relies on this order: index 0 and no
        /// selection both send "0".
        /// </summary>
        private DataTable getDataTableBankPersonal()
        {
            DataTable dtSex = new DataTable("Bank");
            dtSex.Columns.Add("AuthorID");
            dtSex.Columns.Add("AuthorName");

            DataRow row = dtSex.NewRow();
            row["AuthorID"] = "0";
            row["AuthorName"] = "对公";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "1";
            row["AuthorName"] = "对私";
            dtSex.Rows.Add(row);

            return dtSex;
        }
        /// <summary>   
        /// 初始化婚烟   
        /// </summary>   
        /// <returns>   
        /// 返回数据集<C>DataTable</C>表示婚姻数据信息   
        /// </returns>
        private DataTable getDataTableForMar()
        {
            // Four rows; the first, 未知, has the ID "AAAAA", and the others are A to C.
            DataTable dtSex = new DataTable("Mar");
            dtSex.Columns.Add("AuthorID");
            dtSex.Columns.Add("AuthorName");

            DataRow row = dtSex.NewRow();
            row["AuthorID"] = "AAAAA";
            row["AuthorName"] = "未知";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "A";
            row["AuthorName"] = "未婚";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "B";
            row["AuthorName"] = "已婚";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "C";
            row["AuthorName"] = "离异";
            dtSex.Rows.Add(row);
            return dtSex;
        }

        /// <summary>   
        /// 初始化联系人类别   
        /// </summary>   
        /// <returns>   
        /// 返回数据集<C>DataTable</C>表示联系人类别   
        /// </returns>
        private DataTable getDataTableForELevel()
        {
            // Same layout as the marital list: 未知 with ID "AAAAA", then A to C.
            DataTable dtSex = new DataTable("Elevel");
            dtSex.Columns.Add("AuthorID");
            dtSex.Columns.Add("AuthorName");

            DataRow row = dtSex.NewRow();
            row["AuthorID"] = "AAAAA";
            row["AuthorName"] = "未知";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "A";
            row["AuthorName"] = "高级";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "B";
            row["AuthorName"] = "中级";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "C";
            row["AuthorName"] = "初级";
            dtSex.Rows.Add(row);
            return dtSex;
        }

        /// <summary>   
        /// 初始化联系方式   
        /// </summary>   
        /// <returns>   
        /// 返回数据集<C>DataTable</C>表示联系方式   
        /// </returns>
        private DataTable getDataTableForPartner()
        {
            // Three rows with the IDs A, B and C.
            DataTable dtSex = new DataTable("Partner");
            dtSex.Columns.Add("AuthorID");
            dtSex.Columns.Add("AuthorName");

            DataRow row = dtSex.NewRow();
            row["AuthorID"] = "A";
            row["AuthorName"] = "编缉记者";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "B";
            row["AuthorName"] = "媒体广告公司";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "C";
            row["AuthorName"] = "广告公司";
            dtSex.Rows.Add(row);
            return dtSex;
        }

        /// <summary>   
        /// 初始化下拉列表   
        /// </summary>   
        /// <returns>   
        /// 返回数据集<C>DataTable</C>表示部门   
        /// </returns>
        private DataTable getDataTableForDepart()
        {
            // Position levels "0" to "3", bound to comBoxType, whose tooltip describes the levels.
            // A level is saved as its text, e.g. "中层", not as "2".
            DataTable dtSex = new DataTable("Elevel");
            dtSex.Columns.Add("AuthorID");
            dtSex.Columns.Add("AuthorName");

            DataRow row = dtSex.NewRow();
            row["AuthorID"] = "0";
            row["AuthorName"] = "未知";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "1";
            row["AuthorName"] = "高层";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "2";
            row["AuthorName"] = "中层";
            dtSex.Rows.Add(row);

            row = dtSex.NewRow();
            row["AuthorID"] = "3";
            row["AuthorName"] = "基层";
            dtSex.Rows.Add(row);

            return dtSex;
        }

       
        /// <summary>   
        /// 设置控件为只读   
        /// </summary>   
        /// <returns>   
        /// 无   
        /// </returns>
        private void setReadOnly()
        {
            // Walks this.Controls, which are only the direct children of the control, and passes
            // each one to setControlReadOnly.
            foreach (Control c in this.Controls)
            {
                setControlReadOnly(c);
            }
        }

        /// <summary>   
        /// 设置控件为只读   
        /// </summary>   
        /// <returns>   
        /// 无   
        /// </returns>
        private void setControlReadOnly(Control control)
        {
            // Text boxes become read-only. Combo boxes, which have no ReadOnly property, are
            // disabled instead. Any other control is left unchanged.
            if (control is TextBox)
            {
                (control as TextBox).ReadOnly = true;
            }
            if (control is ComboBox)
            {
                (control as ComboBox).Enabled = false;
            }
        }

        private void labLAll_Click(object sender, EventArgs e)
        {
        }

        private void labLSingle_Click(object sender, EventArgs e)
        {
        }

        private void labRSingaler_Click(object sender, EventArgs e)
        {
        }

        private void labRAll_Click(object sender, EventArgs e)
        {

        }

        private void listBoxAttention_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void listBoxAttention1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>  
        /// 初始化当前联系人信息   
        /// </summary>   
        /// <returns>   
        /// 无    
        /// </returns>
        private void getCurrentReporterInfo()
        {
            try
            {
                // Looks the contact up by ID and type. Only the first returned row is used; an
                // empty result leaves the form as it was.
                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                nv.Set("Reporter.ReporterID", strReporterID);
                nv.Set("Reporter.Type", strIType);
                DataTable dt = objDB.getReporterInfoById(nv);
                if (dt.Rows.Count > 0)
                {
                    this.txtReporterName.Text = dt.Rows[0]["Reportername"].ToString();
                    this.txtReporterMobile.Text = dt.Rows[0]["Mobile"].ToString();
                    // Setting Text to the stored value selects the matching item when one exists,
                    // e.g. "女".
                    this.comBoxSex.Text = dt.Rows[0]["Sex"].ToString();
                    // txtBirth is assigned again below from the "Birth" column, so that later
                    // value is the one that stays.
                    this.txtBirth.Text = dt.Rows[0]["Birthday"].ToString();
                    this.txtDepart.Text = dt.Rows[0]["Duty"].ToString();
                    this.txtTel_H.Text = dt.Rows[0]["Tel_H"].ToString();
                    this.txtTel_O.Text = dt.Rows[0]["Tel_O"].ToString();
                    this.txtPostCodeH.Text = dt.Rows[0]["Postcode_H"].ToString();
                    this.txtFax.Text = dt.Rows[0]["Fax"].ToString();
                    this.txtEmail.Text = dt.Rows[0]["Email"].ToString();
                    this.txtAddressH.Text = dt.Rows[0]["Address_H"].ToString();
                    this.txtDepartment.Text = dt.Rows[0]["Department"].ToString();
                    this.txtAddress.Text = dt.Rows[0]["Address_o"].ToString();
                    this.txtPostCode.Text = dt.Rows[0]["Postcode_o"].ToString();
                    this.txtBirth.Text = dt.Rows[0]["Birth"].ToString();
                    // Fills the extra fields. The panel must already hold its text boxes, which
                    // Load builds with LoadPanelReporterInfo before calling this method.
                    LoadPanelData();
                }
            }
            catch (Exception ex)
            {
                // An exception, e.g. a missing column, leaves the fields filled so far and skips
                // the rest without a message.
                ex.Message.ToString();
            }
        }

        private void UAddReporterInfo_Load(object sender, EventArgs e)
        {

            // The drop-downs are bound first, so the later assignment of comBoxSex.Text can select
            // one of their items.
            this.initDropList();
            // Fits the grid inside its group box: gb2 is 984×406, so the grid becomes 974×396 at
            // (5,10).
            this.DGClientList.Location = new Point(5, 10);
            this.DGClientList.Height = gb2.Height - 10;
            this.DGClientList.Width =gb2.Width-10 ;

            this.picBoxMessage.Visible = false;
            // The extra-field panel is moved to start just below the fixed fields and the OK button
            // (125 pixels down at the designed font; the fields are scaled with the font), and is
            // sized to fill the rest of tabPage1.
            this.panelPersonal.Location = new Point(0, btnOK.Bottom + 2);
            this.panelPersonal.Width = tabPage1.Width - 5;
            this.panelPersonal.Height =tabPage1.Height - panelPersonal.Top;
            this.panelPersonal.Visible = true;
            this.panelPersonal.BringToFront();

            // Edit mode: build the extra fields for strIType, fill every field from the server,
            // and show the update and bank buttons. The three mode checks are independent, and one
            // strFlag value matches at most one of them.
            if (strFlag == "0")
            {
                LoadPanelReporterInfo(this.strIType);
                this.getCurrentReporterInfo();
                btnChange.Visible = true;
                btnInsert.Visible = true;
                btnDel.Visible = true;
                btnEdit.Visible = true;
            }
            // Insert mode: the type selector and btnOK are shown. Binding the type list builds the
            // extra fields, and the grid gets the add/delete context menu. btnEdit stays hidden in
            // this mode.
            if (strFlag == "1")
            {
                strEventFlag = "0";//设置事件发生标志
                this.panPersonal.Visible = true;
                this.initMList();
                this.btnInsert.Visible = true;
                this.btnDel.Visible = true;
                this.cBoxIType.Visible = true;
                this.labInsertType.Visible = true;
                this.DGClientList.ContextMenuStrip = this.contextDataGrid;   
                this.btnOK.Visible = true;

            }
            // Prefilled mode: name and mobile come from the caller and are locked. The type list
            // is never bound, so insertReporter sends empty type fields, and the extra-field panel
            // stays empty.
            if (strFlag == "3")
            {
                this.panPersonal.Visible = true;
                this.txtReporterMobile.Text = strReporterMobile;
                this.txtReporterName.Text = strReporterName;
                this.txtReporterMobile.ReadOnly = true;
                this.txtReporterName.ReadOnly = true;
                this.btnOK.Visible = true;
            }
        }


        private void funLoadPanelValue()
        {
            try
            {
                // Without a selection nothing happens. Otherwise the panel is cleared before it is
                // rebuilt, so the fields of two types never mix, and any values already typed are
                // lost.
                if (this.cBoxIType.SelectedIndex >= 0)
                {
                    this.panelPersonal.Controls.Clear();
                    switch (cBoxIType.SelectedValue.ToString())  
                    {
                        case "A":
                            LoadPanelReporterInfo("Reporter");
                            break;
                        case "B":   
                            LoadPanelReporterInfo("Author");
                            break;
                        // "C" leaves the panel empty; the list from getInsertTypeList never
                        // contains it.
                        case "C":
                            break;

                        default:
                            LoadPanelReporterInfo("Reporter");
                            break;

                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a non-modal exception dialog, and the panel may be left
                // cleared or only partly built.
                ThreadExceptionDialog dialog = new ThreadExceptionDialog(ex);
                dialog.Show();
            }
        }

        private void LoadPanelReporterInfo(string strQueryType)
        {
            // Fetches the field definitions for the type: FileEName, FileCName, Status and Remark.
            // This method only adds controls, so callers clear the panel first when they rebuild
            // it.
            System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
            nv.Set("Other.Type", strQueryType);
            DataTable dt = objDB.getReporterOtherColumns(nv);
            if (dt.Rows.Count > 0)
            {
                int i = 0;
                int x = 8;
                int y = 5;
                int labelY = 8;
                int n = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    Label label = new Label();
                    TextBox textBox = new TextBox();    
                    
                    // The n prefix keeps the control names distinct. The label's "l_" marks it as
                    // a label for getCurrentNameValue and LoadPanelData, which skip it.
                    label.Name = n.ToString() + "l_" + dr["FileEName"];    
                    label.Text = dr["FileCName"].ToString();
                    label.Width = 60;
                    label.Height = 17;
                    // Both the label and the text box carry the field's Status value in Tag.
                    label.Tag = dr["Status"];
                    label.Visible = true;
                    // Coordinates are relative to panelPersonal. The label sits 3 pixels below its
                    // text box (labelY 8 against y 5), so the text lines up with the box.
                    label.Location = new System.Drawing.Point(x, labelY);
                    x += 65;

                    textBox.Name = n + "_" + dr["FileEName"];
                    textBox.Tag = dr["Status"];
                    toolTip1.SetToolTip(textBox, dr["Remark"].ToString());

                    textBox.Width = 120;
                    textBox.Height = 20;
                    textBox.Visible = true;
                    textBox.Location = new System.Drawing.Point(x, y);
                    // i counts the width used in the current row, 215 per pair (65 for the label
                    // and 135 for the box slot, plus 15).
                    i += 215;
               
                    x += 135;
                    // With the control at 1000 pixels wide, the row wraps when i + 210 > 990.
                    // After 3 pairs that is 855, so the row continues; after 4 pairs it is 1070,
                    // so the row wraps. Each row therefore holds four pairs, whose boxes start at
                    // x 73, 273, 473 and 673, and each new row is 25 pixels lower.
                    if (i + 210 > this.Width - 10)
                    {
                        x = 8;
                        y += 25;
                        labelY += 25;
                        i = 0;
                    }
                    this.panelPersonal.Controls.Add(label);
                    this.panelPersonal.Controls.Add(textBox);
                    n +=1;

                }
            }
        }

        //绑定数据信息
        private void LoadPanelData()
        {
            try
            {
                // Gets name/value pairs for this contact's extra fields and matches each text
                // box's field name, the part after the first underscore, against the "Name"
                // column.
                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                nv.Set("Other.ReporterID", strReporterID);
                nv.Set("Other.Type", strIType);
                DataTable dt = objDB.getReporterOtherInfo(nv);
                if (this.panelPersonal.Controls.Count > 0)
                {
                    foreach (Control c in this.panelPersonal.Controls)
                    {
                        if (!c.Name.Contains("l_"))
                        {
                            string name = c.Name.Substring(c.Name.IndexOf("_") + 1);
                            foreach (DataRow dr in dt.Rows)
                            {

                                if (dr["Name"].ToString() == name)
                                {
                                    // The first matching row wins. A text box with no matching row
                                    // keeps its current text.
                                    c.Text = dr["Value"].ToString();
                                    break;

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a non-modal exception dialog, and the fields matched before
                // the error keep their values.
                ThreadExceptionDialog dialog = new ThreadExceptionDialog(ex);
                dialog.Show();
            }
        }


        private void initBankDropList()
        {
            // The 对公/对私 list is built locally. The bank list comes from the server, and its "Bank"
            // column serves as both value and display, so the bank name itself is what gets saved.
            this.comBoxBankPersonal.DataSource = getDataTableBankPersonal();
            this.comBoxBankPersonal.ValueMember = "AuthorID"; 
            this.comBoxBankPersonal.DisplayMember = "AuthorName";
            this.comBoxBank.DataSource = objDB.getAllBankInfo();
            this.comBoxBank.ValueMember = "Bank"; 
            this.comBoxBank.DisplayMember = "Bank";
        }

        private void txtReporterName_Enter(object sender, EventArgs e)
        {
            // Hides the duplicate-name result while the name is being edited. The leave handler
            // shows it again after a fresh check.
            this.picBoxMessage.Visible = false;
            this.labMessage.Visible = false;
            this.labMessage.Text = "";
        }

        private void txtReporterName_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Processes pending window messages before the server call that follows.
                Application.DoEvents();
                // An empty name skips the check, so the indicator stays hidden and btnOK keeps
                // whatever enabled state it had.
                if (this.txtReporterName.Text.Trim().Length > 0)
                {
                    System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                    nv.Set("ReporterList.ReporterName", this.txtReporterName.Text.Trim());
                    string strRows = objDB.getReporterListRowsByReporterName(nv);
                    // The server returns how many contacts already have this name. "0" enables
                    // btnOK. Any other count, e.g. "2", disables btnOK and shows "共有2条相同的人,点击查看",
                    // whose click lists those contacts. btnChange is not affected.
                    if (strRows.Equals("0"))
                    {
                        this.picBoxMessage.Image = global::Budget.Properties.Properties.Resources._24_book_blue_check;
                        this.btnOK.Enabled = true;
                    }
                    else
                    {    
                        this.picBoxMessage.Image = global::Budget.Properties.Properties.Resources._24_book_blue_remove;
                        this.labMessage.Text = "共有" + strRows + "条相同的人,点击查看";
                        btnOK.Enabled = false;
                    }

                    this.picBoxMessage.Visible = true;
                    this.labMessage.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
           
        }

        private void labMessage_Click(object sender, EventArgs e)
        {
           // Opens the list of contacts with the same trimmed name as a modal dialog.
           FReporterName f = new FReporterName();
           f.strReporterName = this.txtReporterName.Text.Trim();
           f.ShowDialog();
        }       

        //排版
        private void DGClientList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Shows AuthorName cells in red with a hint that a double-click shows everything, and
            // MyQuery cells in olive. It only acts on cells that have a value.
            if (e.ColumnIndex == DGClientList.Columns["AuthorName"].Index && e.Value != null)
            {
                DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = Color.Red;
                cell.ToolTipText = "撰稿人姓名，双击显示全部信息";
            }
           
            if (e.ColumnIndex == DGClientList.Columns["MyQuery"].Index && e.Value != null)
            {
                DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.Style.ForeColor = Color.Olive;
            }

        }
        //进入
        private void DGClientList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Saves the row's colour into the shared field and highlights the row. Header
                // cells (row -1) are not highlighted.
                if (e.RowIndex >= 0)
                {
                    this.color = DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LemonChiffon;
                }

                // Columns 0 and 1 switch to hover icons here; the mouse-leave handler puts back
                // fix1 and delete1.
                if (e.ColumnIndex == 0)
                {
                    DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.Value = global::Budget.Properties.Properties.Resources.fix2;
                }
                if (e.ColumnIndex == 1)
                {
                    DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.Value = global::Budget.Properties.Properties.Resources.delete;
                }
                // Column 11 asks for two counts for the author: one with this user's client ID and
                // one with ClientID set to an empty string. Tag becomes "0" when the second count
                // is non-empty and not "0", else "1". The click handler reads this Tag.
                if (e.ColumnIndex == 11)
                {
                    DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    string strAuthorID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                    nv.Set("info.WTID", strAuthorID);
                    nv.Set("info.ClientID",UI.Comm.C_Comm.UserID);
                    String strr_mywriter = objDB.getAuthorWriter(nv);
                    nv.Remove("info.ClientID"); nv.Set("info.ClientID", "");
                    String strr_writer = objDB.getAuthorWriter(nv);
                    if (strr_writer != null && strr_writer.Length > 0 && !strr_writer.Equals("0"))
                    {
                        cell.Tag = "0";

                    }
                    else
                    {
                        cell.Tag = "1";

                    }
                    cell.ToolTipText = "当前撰稿人为您共编写" + strr_mywriter + ",共撰稿" + strr_writer;
                }
              

            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        //离开
        private void DGClientList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Puts back the colour saved on enter. Because the field is shared, this is the
                // colour of whichever row was entered last.
                if (e.RowIndex >= 0)
                {
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
                if (e.ColumnIndex == 0)
                {
                    DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.Value = global::Budget.Properties.Properties.Resources.fix1;
                }
                if (e.ColumnIndex == 1)
                {
                    DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.Value = global::Budget.Properties.Properties.Resources.delete1;
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        //选择

        private void DGClientList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            try
            {
                FAuthorReChange faChange;

                // Columns 0 and 3 open the same edit dialog for the row's AuthorID, with strFlag
                // "1".
                if (e.ColumnIndex == 0)
                {
                    //修改
                    faChange = new FAuthorReChange();
                    faChange.strAuthorID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    faChange.strFlag = "1";
                    faChange.ShowDialog();

                }

                // After confirmation the author is flagged Del = "1" on the server. On a reply of
                // "1" the bound DataRowView is deleted, so the row disappears without a reload.
                if (e.ColumnIndex == 1)
                {
                    //删除
                    if (MessageBox.Show("是否要将该选择项删除?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        return;
                    }
                    string strAuthorID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                    nv.Set("Info.Del", "1");
                    nv.Set("Info.AuthorID", strAuthorID);

                    string strReturn = objDB.updateAuthor(nv);
                    if (strReturn.Trim().Equals("1"))
                    {
                        ((DataRowView)DGClientList.Rows[e.RowIndex].DataBoundItem).Delete();
                    }
                    else
                    {
                        MessageBox.Show("删除失败");
                    }

                }

                if (e.ColumnIndex == 3) 
                {
                    faChange = new FAuthorReChange();
                    faChange.strAuthorID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                    faChange.strFlag = "1";
                    faChange.ShowDialog();
                }

                if (e.ColumnIndex == 11) //访问
                {

                    DataGridViewCell cell = DGClientList.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    // The publish dialog opens only if the hover handler has already set Tag to
                    // "0". A click on a cell that was never hovered finds Tag null and shows the
                    // no-articles message.
                    if (cell.Tag != null && cell.Tag.ToString().Equals("0"))
                    {
                        FAuthorPublish faPublish = new FAuthorPublish();
                        faPublish.strAuthorID = DGClientList.Rows[e.RowIndex].Cells["AuthorID"].Value.ToString();
                        faPublish.strFlag = "0";  
                        faPublish.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("该联系人没有发稿，无法访问");
                    }

                }

            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>
        /// Asks for a row count using the same contact filter as the grid query.
        /// </summary>
        private string getRowNumbers()
        {
            System.Collections.Specialized.NameValueCollection nv = getChooseNameValue();
            string strRows = objDB.getAuthorListRowsByEntity(nv);
            return strRows;
        }

        private void showInfoByPage()
        {
            try
            {
                System.Collections.Specialized.NameValueCollection nv = getChooseNameValue();

                
                // "0" is passed unchanged as the second argument of getBankInfoByEntity.
                string strNeedProc = "0";
                // The grid is filled with the bank accounts of the contact (strAddReporterID while
                // adding, strReporterID otherwise), passed as "ReporterList.ReporterID".
                DataTable dt = objDB.getBankInfoByEntity(nv,strNeedProc);
                this.DGClientList.DataSource = dt;
            }
            catch (Exception ex)
            {
                // On an exception the grid keeps its previous data source.
                string str = ex.Message.ToString();
            }
        }

        private System.Collections.Specialized.NameValueCollection getChooseNameValue()
        {
            System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
            // Mode "3" also uses strAddReporterID, which is set only after insertReporter
            // succeeds. Until then, mode "3" and mode "1" send an empty ID.
            nv.Set("ReporterList.ReporterID", strFlag != "0" ? strAddReporterID : strReporterID);
            return nv;
        }



        private void FunBingDataGrid()
        {
            // Loading must come before styling, because setDGStyle addresses columns that exist
            // only once the table is bound.
            try
            { showInfoByPage();
            setDGStyle();

            }
            catch (Exception ex)
            {
                ex.Message.ToString();
                // If an exception gets past the handlers inside the two calls, the user sees a
                // message and the grid is hidden.
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }


        /// <summary>
        /// The ID columns are hidden. MainBank and SubBank are hidden because
        /// the visible Bank column shows them joined.
        /// </summary>
        private void setDGStyle()
        {
            try
            {
                //--列
                this.DGClientList.Columns["iID"].Visible = false;
                this.DGClientList.Columns["ReporterID"].Visible = false;
                this.DGClientList.Columns["Payee"].HeaderText = "收款人";
                this.DGClientList.Columns["Payee"].Width = 140;

                this.DGClientList.Columns["Bank"].HeaderText = "银行信息";
                this.DGClientList.Columns["Bank"].Width = 240;

                this.DGClientList.Columns["BankAccount"].HeaderText = "银行账号";
                this.DGClientList.Columns["BankAccount"].Width = 200;

                this.DGClientList.Columns["Personal"].HeaderText = "对公/对私";
                this.DGClientList.Columns["Personal"].Width = 100;

                this.DGClientList.Columns["MainBank"].Visible = false;
                this.DGClientList.Columns["SubBank"].Visible = false;
                

                // The grid is display-only; bank rows are changed through the editors under it and
                // the Add, Edit and Delete buttons.
                this.DGClientList.AllowUserToAddRows = false;
                this.DGClientList.AllowUserToDeleteRows = false;
                this.DGClientList.ReadOnly = true;
                this.DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                this.DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
                
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        /// <summary>  
        /// 添加联系人银行信息   
        /// </summary>   
        /// <returns>   
        /// 无    
        /// </returns>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // A contact ID is required. Outside mode "0" it exists only after a successful insert
            // on the first tab; in mode "0" it comes from the caller.
            if (strFlag != "0")
            {
                if (strAddReporterID.Length == 0)
                {
                    MessageBox.Show("请先增加联系人");
                    return;
                }
            }
            else
            {
                if (strReporterID.Length == 0)
                {
                    MessageBox.Show("联系人信息不全");
                    return;
                }
            }
            //插入数据信息
            try
            {
                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                if (strFlag != "0")
                {
                    // The contact ID is sent under the key Reporter.ReporterName.
                    nv.Set("Reporter.ReporterName", strAddReporterID);
                }
                else
                {
                    nv.Set("Reporter.ReporterName", strReporterID);
                }
                    nv.Set("Reporter.Payee", this.txtPayee.Text);
                    nv.Set("Reporter.MainBank", this.comBoxBank.Text);
                    nv.Set("Reporter.SubBank", this.txtSubBank.Text);
                    nv.Set("Reporter.BankAccount", this.txtBankAccount.Text);
                    string Personal = "";   
                    // Index 1 (对私) sends its value "1". Index 0 (对公) and no selection both send
                    // "0".
                    if (this.comBoxBankPersonal.SelectedIndex > 0)
                    {
                        nv.Set("Reporter.Personal", this.comBoxBankPersonal.SelectedValue.ToString());
                        Personal = this.comBoxBankPersonal.SelectedValue.ToString();
                    }
                    else
                    {
                        nv.Set("Reporter.Personal", "0");
                        Personal = "0";
                    }
                    string strReturn = objDB.insertBankInfo(nv).Trim();
                    // The reply is "1-<new iID>" on success.
                    if (strReturn != null && strReturn.Split('-')[0].Equals("1"))
                    {
                        // The new row goes straight into the bound table instead of being reloaded
                        // from the server. Its iID cell gets the fixed text "AAAAA", and its
                        // ReporterID is strAddReporterID in every mode.
                        DataTable dt = (DataTable)DGClientList.DataSource;
                        DataRow r = dt.NewRow();
                        r["iID"] = "AAAAA";
                        r["ReporterID"] = strAddReporterID;
                        r["Payee"] = this.txtPayee.Text;
                        r["MainBank"] = this.comBoxBank.Text;
                        r["SubBank"] = this.txtSubBank.Text;
                        r["BankAccount"] = this.txtBankAccount.Text;
                        // Bank is the main bank and the branch joined with no separator, e.g.
                        // "X银行" + "Y支行" gives "X银行Y支行".
                        r["Bank"] = this.comBoxBank.Text + this.txtSubBank.Text;
                        if (Personal == "1")
                        {
                            r["Personal"] = "对私";
                        }
                        else
                        {
                            r["Personal"] = "对公";
                        }
                        dt.Rows.Add(r);
                        this.DGClientList.DataSource = dt;

                        // Points the snapshot at the row just added, so a following Delete or Edit
                        // targets it without clicking the row first.
                        bankInfo.strReporterID = strAddReporterID;
                        bankInfo.strSubBank = this.txtSubBank.Text;
                        bankInfo.strPersonal = Personal;
                        bankInfo.strPayee = this.txtPayee.Text;
                        bankInfo.strMainBank = this.comBoxBank.Text;
                        bankInfo.strBankAccount = this.txtBankAccount.Text; 
                        
                        
                    }
                    else
                    {
                        // A reply whose first part isn't "1" adds no row, and the snapshot keeps
                        // its previous values.
                        MessageBox.Show("新增联系人银行信息失败");
                    }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>  
        /// 删除联系人银行信息   
        /// </summary>   
        /// <returns>   
        /// 无    
        /// </returns>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // The row to delete is identified by strAddReporterID together with the bankInfo
                // snapshot taken from the last grid click or insert. The reply "1" means success.
                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                    // In mode "0" the ID sent is strReporterID instead of strAddReporterID.
                    nv.Set("ReporterList.LReporterName", strFlag != "0" ? strAddReporterID : strReporterID);
                    nv.Set("ReporterList.LPayee", bankInfo.strPayee);
                    nv.Set("ReporterList.LMainBank", bankInfo.strMainBank);
                    nv.Set("ReporterList.LSubBank", bankInfo.strSubBank);
                    nv.Set("ReporterList.LBankAccount", bankInfo.strBankAccount);
                    nv.Set("ReporterList.LPersonal", bankInfo.strPersonal);

                
                string strReturn = objDB.delBankInfo(nv);
                // On success the grid is reloaded from the server. bankInfo is not cleared, so it
                // still holds the deleted row's values. Any other reply shows no message.
                if (strReturn.Equals("1"))
                {
                    MessageBox.Show("删除成功");
                    FunBingDataGrid();
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        /// <summary>  
        /// 加载数据信息  
        /// </summary>   
        /// <returns>   
        /// 无    
        /// </returns>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bank grid and the bank drop-downs are loaded when switching to tabPage2, in every
            // mode (a new contact gets an empty grid to add to). They are loaded again on every such switch.
            if (tabControl1.SelectedTab == tabPage2)
            {
                // The grid is loaded before the drop-downs are bound. Switching to tabPage1 does
                // nothing.
                FunBingDataGrid();
                initBankDropList();
            }
        }

        /// <summary>
        /// 修改联系人银行信息   
        /// </summary>   
        /// <returns>   
        /// 无    
        /// </returns>
        private void btnEdit_Click(object sender, EventArgs e)
        {
           
            try
            {
                // The new values come from the editors and are sent under the plain keys. The old
                // values come from bankInfo and are sent under the "L*" keys, which locate the
                // row. comBoxBankPersonal must have a selection, because its SelectedValue is read
                // directly.
                System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
                nv.Set("ReporterList.LReporterName", strFlag != "0" ? strAddReporterID : strReporterID);
                nv.Set("ReporterList.Payee", this.txtPayee.Text);
                nv.Set("ReporterList.MainBank", this.comBoxBank.Text);
                nv.Set("ReporterList.SubBank", this.txtSubBank.Text);
                nv.Set("ReporterList.Personal", this.comBoxBankPersonal.SelectedValue.ToString());
                nv.Set("ReporterList.BankAccount", this.txtBankAccount.Text);
                nv.Set("ReporterList.LPayee", bankInfo.strPayee);
                nv.Set("ReporterList.LMainBank", bankInfo.strMainBank);
                nv.Set("ReporterList.LSubBank", bankInfo.strSubBank);
                nv.Set("ReporterList.LBankAccount", bankInfo.strBankAccount);
                nv.Set("ReporterList.LPersonal", bankInfo.strPersonal);
                string strReturn = objDB.updateBankInfo(nv);
                // Only "0" counts as failure. Any other reply is accepted silently. The grid is
                // not reloaded and bankInfo is not updated, so a second edit needs the row to be
                // clicked again to send its current values.
                if (strReturn.Equals("0"))
                {
                    MessageBox.Show("更新失败");
                }
                else
                {

                }


            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        private void DGClientList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Turns the row under the pointer blue and saves its previous colour into the
                // shared field; the leave handler puts that colour back.
                if (e.RowIndex >= 0)
                {
                    this.color = DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Blue;


                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
            
        }


        private void DGClientList_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells (row -1) are skipped, both here and on enter.
                if (e.RowIndex >= 0)
                {
                    DGClientList.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        private void DGClientList_CellMouseClick_1(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // Copies the clicked row into the editors. Setting comBoxBankPersonal.Text to
                    // "对公" or "对私" selects the matching item. A DBNull cell becomes empty text.
                    this.txtPayee.Text = DGClientList.Rows[e.RowIndex].Cells["Payee"].Value.ToString();
                    this.comBoxBank.Text = DGClientList.Rows[e.RowIndex].Cells["MainBank"].Value.ToString();
                    this.txtSubBank.Text = DGClientList.Rows[e.RowIndex].Cells["SubBank"].Value.ToString();
                    this.txtBankAccount.Text = DGClientList.Rows[e.RowIndex].Cells["BankAccount"].Value.ToString();
                    this.comBoxBankPersonal.Text = DGClientList.Rows[e.RowIndex].Cells["Personal"].Value.ToString();   
                    string strPersonal = "";
                    // "对公" maps to "0", and any other text, including empty, maps to "1". These
                    // are the values that btnDel and btnEdit send as LPersonal.
                    if (DGClientList.Rows[e.RowIndex].Cells["Personal"].Value != null && DGClientList.Rows[e.RowIndex].Cells["Personal"].Value.ToString().Equals("对公"))
                    {
                        strPersonal = "0";
                    }
                    else 
                    {
                        strPersonal = "1";
                    }
                    // strReporterID in the snapshot is always strAddReporterID. btnDel and btnEdit
                    // do not read it; they pick the contact ID from strFlag themselves.
                    bankInfo.strReporterID = strAddReporterID;  
                    bankInfo.strSubBank = this.txtSubBank.Text;
                    bankInfo.strPersonal = strPersonal;
                    bankInfo.strPayee = this.txtPayee.Text;
                    bankInfo.strMainBank = this.comBoxBank.Text;
                    bankInfo.strBankAccount = this.txtBankAccount.Text;

                }
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }

        private void cBoxIType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of type rebuilds the extra-field panel, and values already typed in the
            // old fields are lost.
            funLoadPanelValue();
            
        }
    }
}
