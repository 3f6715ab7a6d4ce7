/*
 * A Windows Forms user control that shows, adds or edits one person record from
 * CTabResource_person, together with its linked attention items, bound organizations and writing
 * types. The public flag, read in the Load handler, picks the mode: IsInsert shows the OK button
 * and checks the typed name against existing records, while IsQuery and IsCompare load the record
 * named by strReporterID. Slow work goes through RunOperation; before each call the code sets flag
 * or funFlag, and the callBackWork override reads that flag to choose the follow-up, such as
 * filling the form from dtGet1 or reporting the result held in strRet. The ID and name ArrayLists
 * are shared between the loaders, the picker dialogs and getNameValue, so the dialogs' choices are
 * what gets saved.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaVia.Connection.USubModel
{
    public class USubWriterMan : LiProcessUserControl.LiProcessControl
    {
        private Label label1;
        private TextBox txtName;
        private Button btnOK;
        private Button btnChange;
        private TextBox txtDepart;
        private ComboBox cBoxSex;
        private TextBox txtSTel;
        private TextBox txtEmail;
        private TextBox txtOTel;
        private TextBox txtOPost;
        private TextBox txtOAdd;
        private TextBox txtMobile;
        private Label label13;
        private Label label40;
        private Label label44;
        private Label label15;
        private Label label14;
        private Label label9;
        private Label label8;
        private Label label5;
        private Label label3;
        private TextBox txtPenName;
        private Label label4;
        private TextBox txtCompany;
        private TextBox txtAttention;
        private Label label7;
        private TextBox txtMSN;
        private Label label12;
        private TextBox txtQQ;
        private Label label16;
        private Label label17;
        private TextBox txtCResume;
        private Label label19;
        private TextBox txtHome;
        private Label label20;
        private TextBox txtBlog;
        private ToolTip toolTip1;
        private Label label23;
        private TextBox txtLinkClient;
        private Label label24;
        private TextBox txtLinkMan;
        private Label label25;
        private TextBox txtRemark;
        private Label label26;
        private TextBox txtPCount;
        private Label labMessage;
        private PictureBox picBoxMessage;
        private Label label2;
        private TextBox txtType;
        private Label label6;
        private Label label10;
        private TextBox txtUpdateID;
        private TextBox txtUpdateTime;
        private TextBox txtBind;
        private Label label34;
        /// <summary>
        /// Mode of the control. Load reads it to choose between insert and load, and callBackWork
        /// reads it to choose the follow-up. IsQuery and IsCompare both end in doLoadFormData.
        /// </summary>
        public enum Flag
        {
            IsNo = 0,
            IsQuery = 1,
            IsInsert = 2,
            IsCompare = 3
        };

        /// <summary>
        /// Second flag used only for the update path, so an update result is handled apart from the
        /// load and insert flags.
        /// </summary>
        public enum FunFlag
        {
            IsNo = 0,
            IsChange = 1,
            IsInsert = 2
        }
        private FunFlag funFlag = FunFlag.IsNo;

        /// <summary>
        /// objDB runs the insert, the update and the name lookups, while objDB2 runs the generic
        /// select queries against the "media08" source.
        /// </summary>
        UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();

        PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();


        /// <summary>
        /// Parallel lists: the entry at index i of an ID list belongs with the entry at index i of
        /// the matching name list. They are filled by funLoadDataBase, replaced by the picker
        /// dialogs and joined into the save request by getNameValue.
        /// </summary>
        System.Collections.ArrayList listMediaID = new System.Collections.ArrayList();
        System.Collections.ArrayList listMediaName = new System.Collections.ArrayList();
        System.Collections.ArrayList listAttentionID = new System.Collections.ArrayList();
        System.Collections.ArrayList listAttentionName = new System.Collections.ArrayList();

        /// <summary>
        /// ID of the record being shown. getSafeReporterID turns it into the number used in
        /// queries, and doInsertEvent sets it to the new ID after a successful insert.
        /// </summary>
        public string strReporterID = "";
        /// <summary>
        /// Raw result of the last insert or update call: "1" means a successful update, and an
        /// insert returns a status and an ID joined by '-'.
        /// </summary>
        public string strRet = "";
        /// <summary>
        /// Rows from funLoadData, kept until callBackWork calls doLoadFormData to copy them into
        /// the controls.
        /// </summary>
        public DataTable dtGet1 = new DataTable();

        public Flag flag = Flag.IsNo;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each branch resets its flag before doing its work, so a follow-up runs once for each
        /// RunOperation that set it. The flags are checked in sequence, and the base hook runs
        /// last.
        /// </summary>
        protected override void callBackWork()
        {
            if (flag == Flag.IsCompare)
            {
                flag = Flag.IsNo;
                doLoadFormData();
            }
            if (flag == Flag.IsQuery)
            {
                flag = Flag.IsNo;
                doLoadFormData();
            }
            if (flag == Flag.IsInsert)
            {
                flag = Flag.IsNo;
                doInsertEvent();
            }
            if (funFlag == FunFlag.IsChange)
            {
                funFlag = FunFlag.IsNo;
                doPrintMessage();
            }
            base.callBackWork();
        }

        /// <summary>
        /// Used only after an update. Any strRet other than exactly "1", including an empty string,
        /// shows the failure message.
        /// </summary>
        private void doPrintMessage()
        {
            if (strRet == "1")
            {
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }

        /// <summary>
        /// The designer gives labMessage placeholder text, so it is cleared here and the indicator
        /// stays hidden until the name check runs.
        /// </summary>
        public USubWriterMan()
        {
            InitializeComponent();
            labMessage.Text = "";
            picBoxMessage.Visible = false;
        }

        /// <summary>
        /// The drop-down is bound first so that doLoadFormData can later select the sex by value.
        /// In IsQuery mode funLoadData is called directly and starts its own RunOperation, while
        /// IsCompare wraps that call in a further RunOperation.
        /// </summary>
        private void USubLinkMan_Load(object sender, EventArgs e)
        {
            funLoadDropList();
            if (flag == Flag.IsInsert)
            {
                btnOK.Visible = true;
            }
            if (flag == Flag.IsCompare)
            {
                RunOperation(() =>
                {
                    funLoadData();
                });
            }
            if (flag == Flag.IsQuery)
            {
                btnChange.Visible = true;
                funLoadData();
            }
        }

        /// <summary>
        /// The result is always the text of a parsed long or "-1", and this is the only form of the
        /// ID that is put into the WHERE clauses below. For example, "123" gives "123", while "" or
        /// "12a" gives "-1", which matches no normal ID.
        /// </summary>
        private string getSafeReporterID()
        {
            long id;
            if (long.TryParse(strReporterID, out id))
                return id.ToString();
            return "-1";
        }

        /// <summary>
        /// Only fills dtGet1. Copying the row into the controls waits for callBackWork, which runs
        /// doLoadFormData when flag is IsQuery or IsCompare.
        /// </summary>
        private void funLoadData()
        {
            RunOperation(() =>
            {
                NameValueCollection nameValue = new NameValueCollection();
                string strField = "  ResourceName,Attention,PenName,Sex,Birthday,Duty,Tel_O,Tel_H,Mobile,IMNumber,Fax,Email,Address_H,Postcode_H,Remark,Intro,Department,Positionsort,Insert_ID,Insert_Time,";
                strField += "Address_O,Postcode_O,Cooperation,MPublish_count,MEvent_count,MMaintain_count,SmallTel,IntroE,LinkClient,LinkMan,QQ,Nativeplace,Marriage,EnglishLevel,Blogaddress";
                nameValue.Set("List.Select", strField);
                nameValue.Set("List.Table", "  CTabResource_person WHERE (Resource_ID= " + getSafeReporterID() + ") ");
                // The same field list is passed both as the select list and, through
                // ConvertStringToArray, as the third argument, so the two must stay in step when
                // fields are added.
                dtGet1 = objDB2.queryCommDBOther("media08", nameValue, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strField));
            });
        }

        /// <summary>
        /// If several rows come back, each one overwrites the controls, so the last row wins.
        /// funLoadDataBase runs only when at least one row exists, and any exception is caught and
        /// dropped.
        /// </summary>
        private void doLoadFormData()
        {
            try
            {
                if (dtGet1.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtGet1.Rows)
                    {

                        txtName.Text = dr["ResourceName"].ToString();
                        txtPenName.Text = dr["PenName"].ToString();
                        // Works because the combo's ValueMember is "Name", so the stored text must
                        // exactly equal one of the two entries; any other value leaves the
                        // selection as it was.
                        cBoxSex.SelectedValue = dr["Sex"].ToString();
                        txtOTel.Text = dr["Tel_O"].ToString();
                        txtSTel.Text = dr["SmallTel"].ToString();
                        txtMobile.Text = dr["Mobile"].ToString();
                        txtMSN.Text = dr["IMNumber"].ToString();
                        txtEmail.Text = dr["Email"].ToString();
                        txtRemark.Text = dr["Remark"].ToString();
                        txtCResume.Text = dr["Intro"].ToString();
                        txtDepart.Text = dr["Department"].ToString();
                        txtOAdd.Text = dr["Address_O"].ToString();
                        txtOPost.Text = dr["Postcode_O"].ToString();
                        txtHome.Text = dr["Nativeplace"].ToString();
                        txtBlog.Text = dr["Blogaddress"].ToString();
                        txtQQ.Text = dr["QQ"].ToString();
                        txtUpdateID.Text = dr["Insert_ID"].ToString();
                        txtUpdateTime.Text = dr["Insert_Time"].ToString();

                        // This value is replaced by funLoadDataBase, which rebuilds the text from
                        // the linked attention rows.
                        txtAttention.Text = dr["Attention"].ToString();

                    }
                    funLoadDataBase();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }


        /// <summary>
        /// Runs three more queries for the same ID. The code decorates the updater ID, fills the
        /// attention and organization lists, and rebuilds the type text.
        /// </summary>
        private void funLoadDataBase()
        {
            DataTable dtName = objDB.getUserNameByUserID(txtUpdateID.Text);
            string ss = txtUpdateID.Text;
            if (dtName.Rows.Count > 0)
                ss = dtName.Rows[0]["Name"].ToString() + "(" + ss + ")";

            txtUpdateID.Text = ss;

            NameValueCollection nameValue = new NameValueCollection();
            string strField = " ID,Name ";
            nameValue.Set("List.Select", " attentionid as id,attention as name ");
            // The select list is aliased to id and name so that the column names in strField ("
            // ID,Name ") match the result.
            nameValue.Set("List.Table", " CTabResource_Attention inner join CTabAttention on CTabAttention.id= CTabResource_Attention.attentionid  where (ResourceID= " + getSafeReporterID() + ") ");
            DataTable dt = objDB2.queryCommDBOther("media08", nameValue, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strField));

            ss = "";
            // Rows are appended to the lists without clearing them first. The text is joined with
            // a trailing ';', so rows "a" and "b" give "a;b;".
            foreach (DataRow dr in dt.Rows)
            {
                listAttentionID.Add(dr["ID"].ToString());
                listAttentionName.Add(dr["Name"].ToString());

                ss = ss + dr["Name"].ToString() + ";";
            }
            txtAttention.Text = ss;
            nameValue.Clear();
            strField = "ID,Name";

            nameValue.Set("List.Select", " organizationid as id,organizationcname as name ");
            // A left join is used, so an organization link without a matching CTabOrganization row
            // still counts, but its name comes back empty.
            nameValue.Set("List.Table", " CTabResource_Organization left join CTabOrganization on CTabOrganization.organization_id=CTabResource_Organization.organizationid  where (ResourceID= " + getSafeReporterID() + ") ");
            DataTable dtBind = objDB2.queryCommDBOther("media08", nameValue, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strField));

            foreach (DataRow dr in dtBind.Rows)
            {
                listMediaID.Add(dr["ID"].ToString());
                listMediaName.Add(dr["Name"].ToString());
            }
            // The box shows a leading space and the count, for example " 3", and the tooltip lists
            // one name per line under the header.
            txtBind.Text = " " + listMediaID.Count.ToString();
            string strForeword = "------已绑定的资源-------\r\n";
            for (int i = 0; i < listMediaID.Count; i++)
            {
                strForeword = strForeword + listMediaName[i].ToString() + " \r\n";
            }
            toolTip1.SetToolTip(txtBind, strForeword);
            nameValue.Clear();
            strField = "composefeature";

            nameValue.Set("List.Select", " composefeature ");
            nameValue.Set("List.Table", "  TableExtendWriter   where (ResourceID= " + getSafeReporterID() + ") ");
            DataTable dt1 = objDB2.queryCommDBOther("media08", nameValue, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strField));

            strForeword = "";
            // Feature values are joined as "x;y;". txtType_Click relies on this trailing-';' form
            // when it splits the text back into a list.
            foreach (DataRow dr in dt1.Rows)
            {
                strForeword = strForeword + dr["composefeature"].ToString() + ";";
            }
            txtType.Text = strForeword;
        }
        

         

        #region 函数区 函数

        /// <summary>
        /// DisplayMember and ValueMember are both "Name", so SelectedValue, Text and the stored Sex
        /// value are the same string.
        /// </summary>
        private void funLoadDropList()
        {
            cBoxSex.DataSource = getDataTableForSex();
            cBoxSex.DisplayMember = "Name";
            cBoxSex.ValueMember = "Name";
        }

         

        /// <summary>
        /// Builds a one-column "Name" table. The row order is the order shown in the drop-down.
        /// </summary>
        private DataTable getDataTableForSex()
        {
            DataTable dt = new DataTable("Sex");
            dt.Columns.Add("Name");
            DataRow row = dt.NewRow();
            row["Name"] = "男";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "女";
            dt.Rows.Add(row);
            return dt;
        }

        /// <summary>
        /// Same one-column pattern as the sex table, here with four rows in fixed order.
        /// </summary>
        private DataTable getDataTableForMar()
        {
            DataTable dt = new DataTable("Mar");
            dt.Columns.Add("Name");
            DataRow row = dt.NewRow();
            row["Name"] = "未知";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "未婚";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "已婚";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "离异";
            dt.Rows.Add(row);
            return dt;
        }

        private DataTable getDataTableForELevel()
        {
            DataTable dt = new DataTable("Elevel");
            dt.Columns.Add("Name");
            DataRow row = dt.NewRow();
            row["Name"] = "未知";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "高级";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "中级";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "初级";
            dt.Rows.Add(row);
            return dt;
        }

        private DataTable getDataTableForPartner()
        {
            DataTable dt = new DataTable("Partner");
            dt.Columns.Add("Name");
            DataRow row = dt.NewRow();
            row["Name"] = "编缉记者";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "媒体广告公司";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "广告公司";
            dt.Rows.Add(row);
            return dt;
        }

        private DataTable getDataTableForDepart()
        {
            DataTable dt = new DataTable("Elevel");
            dt.Columns.Add("Name");
            DataRow row = dt.NewRow();
            row["Name"] = "未知";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "高层";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "中层";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["Name"] = "基层";
            dt.Rows.Add(row);
            return dt;
        }

        #endregion

        /// <summary>
        /// Wired to the name box's MouseLeave and active only in insert mode. A blank name after
        /// trimming does nothing, so the OK button keeps its current enabled state.
        /// </summary>
        private void txtReporterName_MouseLeave(object sender, EventArgs e)
        {
            if (flag == Flag.IsInsert)
            {
                try
                {

                    // Lets pending window messages run before the blocking lookup call.
                    Application.DoEvents();
                    if (txtName.Text.Trim().Length > 0)
                    {
                        NameValueCollection nameValue = new NameValueCollection();
                        nameValue.Set("ReporterList.ReporterName", txtName.Text.Trim());
                        string nValue = objDB.getReporterListRowsByReporterName(nameValue);
                        // The lookup returns a count as text. "0" means no record has this name,
                        // so saving is allowed; any other value disables OK and invites the user
                        // to click the message to see the matches.
                        if (nValue.Equals("0"))
                        {
                            picBoxMessage.Image = Budget.Properties.Properties.Resources._24_book_blue_check;
                            btnOK.Enabled = true;
                        }
                        else
                        {
                            picBoxMessage.Image = Budget.Properties.Properties.Resources._24_book_blue_remove;
                            labMessage.Text = "共有" + nValue + "条相同的人,点击查看";
                            btnOK.Enabled = false;
                        }
                        picBoxMessage.Visible = true;
                        labMessage.Visible = true;
                    }
                }
                catch (Exception ex)
                {
                    ex.Message.ToString();
                }
            }
        }

        /// <summary>
        /// Opens a modal list of records with the same trimmed name; it does not change this
        /// control's state.
        /// </summary>
        private void labMessage_Click(object sender, EventArgs e)
        {
            UI.FReporterName fn = new UI.FReporterName();
            fn.strReporterName = txtName.Text.Trim();
            fn.ShowDialog();
        }

        /// <summary>
        /// Wired to the name box's MouseEnter. It hides the previous check result so that a stale
        /// result is not shown while the name is being edited.
        /// </summary>
        private void txtReporterName_Enter(object sender, EventArgs e)
        {
            if (flag == Flag.IsInsert)
            {
                picBoxMessage.Visible = false;
                labMessage.Visible = false;
                labMessage.Text = "";
            }
        }

        #region 保存
        //插入记录

        private void doInsertEvent()
        {
            // The insert result is expected as status and ID separated by '-': "1-123" gives
            // status "1" and new ID "123". The local variable named flag hides the field of the
            // same name inside this method.
            string[] arr = strRet.Split(new Char[] { Char.Parse("-") });
            string flag = arr[0];
            string id = arr[1];
            
            if (flag == "1")  
            {
                MessageBox.Show("保存成功");
                strReporterID = id;
                try
                {
                    // The owning control is looked up three parents up. If it is not that type,
                    // "as" yields null, the assignment throws, and the catch drops the error, so
                    // only strReporterID holds the new ID.
                    UI.Model.UAddReporterInfoNew container = this.Parent.Parent.Parent as UI.Model.UAddReporterInfoNew;
                    container.strAddReporterID = strReporterID;
                    container.strReporterID = strReporterID;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }
        #endregion

        /// <summary>
        /// Builds the save request shared by insert and update. The user ID and member name come
        /// from the application settings, the local IP comes from C_Comm, and all other values come
        /// straight from the controls' text.
        /// </summary>
        private NameValueCollection getNameValue()
        {
            string id = Budget.Properties.Properties.Settings.Default.UserID;
            PelsaVia.Class.ClassMember classMember = new PelsaVia.Class.ClassMember();
            string name = classMember.getMemberNameByID(Budget.Properties.Properties.Settings.Default.UserID);


            UI.Comm.C_Comm curC_Comm = new UI.Comm.C_Comm();
            string ip = curC_Comm.funReaderLocalIpString();

            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Set("List.ResourcName", txtName.Text);
            nameValue.Set("List.PenName", txtPenName.Text);
            nameValue.Set("List.Sex", cBoxSex.Text);
            nameValue.Set("List.Tel_O", txtOTel.Text);
            nameValue.Set("List.SmallTel", txtSTel.Text);
            nameValue.Set("List.Mobile", txtMobile.Text);
            nameValue.Set("List.IMNumber", txtMSN.Text);
            nameValue.Set("List.Email", txtEmail.Text);
            nameValue.Set("List.Remark", txtRemark.Text);
            nameValue.Set("List.Insert_ID", id);
            nameValue.Set("List.InsertName", name);
            nameValue.Set("List.Insert_IP", ip);
            nameValue.Set("List.Intro", txtCResume.Text);
            nameValue.Set("List.Department", txtDepart.Text);
            nameValue.Set("List.Address_O", txtOAdd.Text);
            nameValue.Set("List.Postcode_O", txtOPost.Text);
            nameValue.Set("List.NativePlace", txtHome.Text);
            nameValue.Set("List.Blogaddress", txtBlog.Text);
            nameValue.Set("List.QQ", txtQQ.Text);
            nameValue.Set("List.LinkClient", txtLinkClient.Text);
            nameValue.Set("List.LinkMan", txtLinkMan.Text);
            nameValue.Set("List.Attention", txtAttention.Text);

            string strID = "";
            // IDs are joined with a trailing '-': ["3","7"] becomes "3-7-", and an empty list
            // gives "".
            for (int i = 0; i < listAttentionID.Count; i++)
            {
                strID = strID + listAttentionID[i].ToString() + "-";
            }
            nameValue.Set("List.AttentionID", strID);

            nameValue.Set("List.WirterFeature", txtType.Text);

            string strbind = "";
            for (int i = 0; i < listMediaID.Count; i++)
            {
                strbind = strbind + listMediaID[i].ToString() + "-";
            }
            nameValue.Set("List.MList", strbind);
            return nameValue;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which focuses the field where there
        /// is one and shows a message. The result is 0 for a failure and 1 when all checks pass.
        /// </summary>
        private int CheckInput()
        {
            if (txtName.Text.Trim().Length == 0)
            {
                txtName.Focus();
                MessageBox.Show("名字不能为空");
                return 0;
            }
            if (cBoxSex.SelectedIndex < 0)
            {
                cBoxSex.Select();
                MessageBox.Show("性别不能为空");
                return 0;
            }
            if (txtAttention.Text.Trim().Length == 0)
            {
                txtAttention.Focus();
                MessageBox.Show("跟踪行业不能为空");
                return 0;
            }
            // At least one of the three phone boxes must be non-blank after trimming.
            if (txtOTel.Text.Trim().Length == 0 && txtSTel.Text.Trim().Length == 0 && txtMobile.Text.Trim().Length == 0)
            {
                MessageBox.Show("小灵通，手机，或办公电话，不能全为空");
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// flag is set to IsInsert before the operation starts so that callBackWork routes the
        /// result to doInsertEvent. The request is built from the controls before the lambda, so
        /// the lambda only uses the prepared collection.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckInput() == 0) return;
            flag = Flag.IsInsert;
            NameValueCollection nameValue = getNameValue();
            RunOperation(() =>
            {
                strRet = objDB.insertResourceWriter(nameValue);
            });
        }


        /// <summary>
        /// The current lists go into the dialog, and after ShowDialog returns, whatever lists the
        /// dialog holds become this control's lists. The text is then rebuilt as "a;b;".
        /// </summary>
        private void txtAttention_Click(object sender, EventArgs e)
        {
            FrmShowItem fn = new FrmShowItem();
            fn.arrayList = listAttentionID;
            fn.arraylistCurrent = listAttentionName;
            fn.ShowDialog();

            listAttentionID = fn.arrayList;
            listAttentionName = fn.arraylistCurrent;
            string strAttention = "";
            for (int i = 0; i < fn.arraylistCurrent.Count; i++)
            {
                strAttention = strAttention + fn.arraylistCurrent[i].ToString() + ";";
            }
            txtAttention.Text = strAttention;
        }

        private void txtType_Click(object sender, EventArgs e)
        {
            FrmShowType fn = new FrmShowType();
            ArrayList arrList = new ArrayList();
            if (txtType.Text.Length > 0)
            {
                // The type text ends with ';', so the split leaves an empty last piece, which
                // is dropped: "a;b;" gives ["a","b"].
                string[] arr = txtType.Text.Split(new char[] { char.Parse(";") });

                for (int i = 0; i < arr.Length; i++)
                {
                    string ss = arr[i];
                    if (ss != "")
                    {
                        arrList.Add(ss);
                    }
                }
            }
            // The dialog gets a fresh list parsed from the text. Its list after closing is joined
            // back with trailing ';', so the text is always in the same form funLoadDataBase
            // produces.
            fn.arrayList = arrList;
            fn.ShowDialog();


            string strAttention = "";
            for (int i = 0; i < fn.arrayList.Count; i++)
            {
                strAttention = strAttention + fn.arrayList[i].ToString() + ";";
            }
            txtType.Text = strAttention;


        }

        /// <summary>
        /// Same hand-off as the attention picker. Here the count box and the tooltip are rebuilt,
        /// and each name in the tooltip is prefixed with a label.
        /// </summary>
        private void txtBind_Click(object sender, EventArgs e)
        {
            FrmShowInsitution frmInsitution = new FrmShowInsitution();
            frmInsitution.arrayList = listMediaID;
            frmInsitution.arraylistCurrent = listMediaName;
            frmInsitution.ShowDialog();

            listMediaID = frmInsitution.arrayList;
            listMediaName = frmInsitution.arraylistCurrent;

            txtBind.Text = " " + frmInsitution.arrayList.Count.ToString();
            string strForeword = "------已绑定的资源-------\r\n";
            for (int i = 0; i < listMediaID.Count; i++)
            {
                strForeword = strForeword + "机构名称" + listMediaName[i].ToString() + " \r\n";
            }
            toolTip1.SetToolTip(txtBind, strForeword);
        }

        

        /// <summary>
        /// Uses the same validation and request as insert, plus the record ID. funFlag, not flag,
        /// is set, so callBackWork shows the result through doPrintMessage, which expects "1".
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (CheckInput() == 0) return;
            funFlag = FunFlag.IsChange;
            NameValueCollection nameValue = getNameValue();
            nameValue.Set("List.ResourceID", strReporterID);
            RunOperation(() =>
                {
                    strRet = objDB.updateResourceWriter(nameValue);
                });

        }

        /// <summary>
        /// Disposes the designer container, which owns toolTip1, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. btnOK and btnChange start hidden until Load shows one of them for the
        /// mode, and the read-only attention, type and bind boxes open their pickers on click. The
        /// name box runs the duplicate check on MouseLeave and clears it on MouseEnter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USubWriterMan));
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.txtDepart = new System.Windows.Forms.TextBox();
            this.cBoxSex = new System.Windows.Forms.ComboBox();
            this.txtSTel = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtOTel = new System.Windows.Forms.TextBox();
            this.txtOPost = new System.Windows.Forms.TextBox();
            this.txtOAdd = new System.Windows.Forms.TextBox();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPenName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtAttention = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMSN = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtQQ = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCResume = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHome = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtBlog = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.txtLinkClient = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtLinkMan = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtPCount = new System.Windows.Forms.TextBox();
            this.labMessage = new System.Windows.Forms.Label();
            this.picBoxMessage = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtType = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUpdateID = new System.Windows.Forms.TextBox();
            this.txtUpdateTime = new System.Windows.Forms.TextBox();
            this.txtBind = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(33, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(70, 0);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(124, 21);
            this.txtName.TabIndex = 1;
            this.txtName.MouseLeave += new System.EventHandler(this.txtReporterName_MouseLeave);
            this.txtName.MouseEnter += new System.EventHandler(this.txtReporterName_Enter);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(798, 322);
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
            this.btnChange.Location = new System.Drawing.Point(798, 351);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(66, 23);
            this.btnChange.TabIndex = 141;
            this.btnChange.Text = "保存";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // txtDepart
            // 
            this.txtDepart.Location = new System.Drawing.Point(763, 1);
            this.txtDepart.Name = "txtDepart";
            this.txtDepart.Size = new System.Drawing.Size(100, 21);
            this.txtDepart.TabIndex = 133;
            // 
            // cBoxSex
            // 
            this.cBoxSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSex.FormattingEnabled = true;
            this.cBoxSex.Location = new System.Drawing.Point(433, 0);
            this.cBoxSex.Name = "cBoxSex";
            this.cBoxSex.Size = new System.Drawing.Size(55, 20);
            this.cBoxSex.TabIndex = 139;
            // 
            // txtSTel
            // 
            this.txtSTel.Location = new System.Drawing.Point(251, 75);
            this.txtSTel.Name = "txtSTel";
            this.txtSTel.Size = new System.Drawing.Size(122, 21);
            this.txtSTel.TabIndex = 132;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(433, 24);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(138, 21);
            this.txtEmail.TabIndex = 134;
            // 
            // txtOTel
            // 
            this.txtOTel.Location = new System.Drawing.Point(68, 75);
            this.txtOTel.Name = "txtOTel";
            this.txtOTel.Size = new System.Drawing.Size(138, 21);
            this.txtOTel.TabIndex = 130;
            // 
            // txtOPost
            // 
            this.txtOPost.Location = new System.Drawing.Point(265, 105);
            this.txtOPost.Name = "txtOPost";
            this.txtOPost.Size = new System.Drawing.Size(108, 21);
            this.txtOPost.TabIndex = 135;
            // 
            // txtOAdd
            // 
            this.txtOAdd.Location = new System.Drawing.Point(68, 105);
            this.txtOAdd.Name = "txtOAdd";
            this.txtOAdd.Size = new System.Drawing.Size(138, 21);
            this.txtOAdd.TabIndex = 138;
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(70, 24);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(121, 21);
            this.txtMobile.TabIndex = 137;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(735, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 115;
            this.label13.Text = "部门";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(396, 27);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(35, 12);
            this.label40.TabIndex = 123;
            this.label40.Text = "EMail";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Red;
            this.label44.Location = new System.Drawing.Point(9, 80);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 12);
            this.label44.TabIndex = 119;
            this.label44.Text = "办公电话";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(207, 111);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 117;
            this.label15.Text = "办公邮编";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Tomato;
            this.label14.Location = new System.Drawing.Point(206, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 118;
            this.label14.Text = "小灵通";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(398, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 120;
            this.label9.Text = "性别";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(8, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 121;
            this.label8.Text = "跟踪行业";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Tomato;
            this.label5.Location = new System.Drawing.Point(3, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 113;
            this.label5.Text = "联系人手机";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(592, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 116;
            this.label3.Text = "笔名";
            // 
            // txtPenName
            // 
            this.txtPenName.Location = new System.Drawing.Point(627, 24);
            this.txtPenName.Name = "txtPenName";
            this.txtPenName.Size = new System.Drawing.Size(100, 21);
            this.txtPenName.TabIndex = 129;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(524, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 118;
            this.label4.Text = "所属单位";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(576, 1);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(152, 21);
            this.txtCompany.TabIndex = 132;
            // 
            // txtAttention
            // 
            this.txtAttention.Location = new System.Drawing.Point(70, 50);
            this.txtAttention.Name = "txtAttention";
            this.txtAttention.ReadOnly = true;
            this.txtAttention.Size = new System.Drawing.Size(334, 21);
            this.txtAttention.TabIndex = 132;
            this.toolTip1.SetToolTip(this.txtAttention, "双击打开后选择行业信息");
            this.txtAttention.Click += new System.EventHandler(this.txtAttention_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(407, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 12);
            this.label7.TabIndex = 118;
            this.label7.Text = "MSN";
            // 
            // txtMSN
            // 
            this.txtMSN.Location = new System.Drawing.Point(433, 75);
            this.txtMSN.Name = "txtMSN";
            this.txtMSN.Size = new System.Drawing.Size(125, 21);
            this.txtMSN.TabIndex = 132;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(569, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 118;
            this.label12.Text = "QQ";
            // 
            // txtQQ
            // 
            this.txtQQ.Location = new System.Drawing.Point(585, 75);
            this.txtQQ.Name = "txtQQ";
            this.txtQQ.Size = new System.Drawing.Size(125, 21);
            this.txtQQ.TabIndex = 132;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 111);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 119;
            this.label16.Text = "办公地址";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 194);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 124;
            this.label17.Text = "中文简历";
            // 
            // txtCResume
            // 
            this.txtCResume.Location = new System.Drawing.Point(67, 188);
            this.txtCResume.Multiline = true;
            this.txtCResume.Name = "txtCResume";
            this.txtCResume.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCResume.Size = new System.Drawing.Size(794, 84);
            this.txtCResume.TabIndex = 127;
            this.toolTip1.SetToolTip(this.txtCResume, "请填写:\r\n基本信息、教育背景、工作经历、兴趣爱好、\r\n家庭情况。");
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(37, 134);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 118;
            this.label19.Text = "籍贯";
            // 
            // txtHome
            // 
            this.txtHome.Location = new System.Drawing.Point(68, 131);
            this.txtHome.Name = "txtHome";
            this.txtHome.Size = new System.Drawing.Size(138, 21);
            this.txtHome.TabIndex = 132;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(381, 111);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 118;
            this.label20.Text = "博客地址";
            // 
            // txtBlog
            // 
            this.txtBlog.Location = new System.Drawing.Point(433, 105);
            this.txtBlog.Name = "txtBlog";
            this.txtBlog.Size = new System.Drawing.Size(277, 21);
            this.txtBlog.TabIndex = 132;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 162);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 124;
            this.label23.Text = "联络客户";
            this.label23.Visible = false;
            // 
            // txtLinkClient
            // 
            this.txtLinkClient.Location = new System.Drawing.Point(68, 159);
            this.txtLinkClient.Name = "txtLinkClient";
            this.txtLinkClient.ReadOnly = true;
            this.txtLinkClient.Size = new System.Drawing.Size(308, 21);
            this.txtLinkClient.TabIndex = 128;
            this.txtLinkClient.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(416, 162);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 124;
            this.label24.Text = "最近联络人";
            this.label24.Visible = false;
            // 
            // txtLinkMan
            // 
            this.txtLinkMan.Location = new System.Drawing.Point(487, 159);
            this.txtLinkMan.Name = "txtLinkMan";
            this.txtLinkMan.ReadOnly = true;
            this.txtLinkMan.Size = new System.Drawing.Size(375, 21);
            this.txtLinkMan.TabIndex = 128;
            this.txtLinkMan.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(33, 327);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 12);
            this.label25.TabIndex = 124;
            this.label25.Text = "备注";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(68, 323);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(724, 21);
            this.txtRemark.TabIndex = 128;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(547, 289);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 124;
            this.label26.Text = "撰稿记录";
            // 
            // txtPCount
            // 
            this.txtPCount.Location = new System.Drawing.Point(605, 283);
            this.txtPCount.Name = "txtPCount";
            this.txtPCount.ReadOnly = true;
            this.txtPCount.Size = new System.Drawing.Size(105, 21);
            this.txtPCount.TabIndex = 128;
            this.txtPCount.Text = "0";
            // 
            // labMessage
            // 
            this.labMessage.AutoSize = true;
            this.labMessage.Location = new System.Drawing.Point(238, 4);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(41, 12);
            this.labMessage.TabIndex = 145;
            this.labMessage.Text = "label2";
            this.labMessage.Click += new System.EventHandler(this.labMessage_Click);
            // 
            // picBoxMessage
            // 
            this.picBoxMessage.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picBoxMessage.ErrorImage")));
            this.picBoxMessage.Image = ((System.Drawing.Image)(resources.GetObject("picBoxMessage.Image")));
            this.picBoxMessage.InitialImage = ((System.Drawing.Image)(resources.GetObject("picBoxMessage.InitialImage")));
            this.picBoxMessage.Location = new System.Drawing.Point(206, 0);
            this.picBoxMessage.Name = "picBoxMessage";
            this.picBoxMessage.Size = new System.Drawing.Size(26, 22);
            this.picBoxMessage.TabIndex = 144;
            this.picBoxMessage.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(408, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 116;
            this.label2.Text = "所擅长稿件类型";
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(503, 51);
            this.txtType.Name = "txtType";
            this.txtType.ReadOnly = true;
            this.txtType.Size = new System.Drawing.Size(358, 21);
            this.txtType.TabIndex = 132;
            this.txtType.Click += new System.EventHandler(this.txtType_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 292);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 124;
            this.label6.Text = "最后更新人";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(207, 289);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 124;
            this.label10.Text = "最后更新时间";
            // 
            // txtUpdateID
            // 
            this.txtUpdateID.Location = new System.Drawing.Point(70, 283);
            this.txtUpdateID.Name = "txtUpdateID";
            this.txtUpdateID.ReadOnly = true;
            this.txtUpdateID.Size = new System.Drawing.Size(121, 21);
            this.txtUpdateID.TabIndex = 146;
            // 
            // txtUpdateTime
            // 
            this.txtUpdateTime.Location = new System.Drawing.Point(290, 283);
            this.txtUpdateTime.Name = "txtUpdateTime";
            this.txtUpdateTime.ReadOnly = true;
            this.txtUpdateTime.Size = new System.Drawing.Size(168, 21);
            this.txtUpdateTime.TabIndex = 146;
            // 
            // txtBind
            // 
            this.txtBind.Location = new System.Drawing.Point(269, 24);
            this.txtBind.Name = "txtBind";
            this.txtBind.ReadOnly = true;
            this.txtBind.Size = new System.Drawing.Size(104, 21);
            this.txtBind.TabIndex = 151;
            this.txtBind.Text = " 0";
            this.txtBind.Click += new System.EventHandler(this.txtBind_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(210, 29);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 12);
            this.label34.TabIndex = 150;
            this.label34.Text = "绑定资源";
            // 
            // USubWriterMan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.txtBind);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.txtUpdateTime);
            this.Controls.Add(this.txtUpdateID);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.picBoxMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.txtDepart);
            this.Controls.Add(this.cBoxSex);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.txtAttention);
            this.Controls.Add(this.txtBlog);
            this.Controls.Add(this.txtHome);
            this.Controls.Add(this.txtQQ);
            this.Controls.Add(this.txtMSN);
            this.Controls.Add(this.txtSTel);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtLinkMan);
            this.Controls.Add(this.txtPCount);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtLinkClient);
            this.Controls.Add(this.txtCResume);
            this.Controls.Add(this.txtOTel);
            this.Controls.Add(this.txtPenName);
            this.Controls.Add(this.txtOPost);
            this.Controls.Add(this.txtOAdd);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.Name = "USubWriterMan";
            this.Size = new System.Drawing.Size(866, 400);
            this.Load += new System.EventHandler(this.USubLinkMan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxMessage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
