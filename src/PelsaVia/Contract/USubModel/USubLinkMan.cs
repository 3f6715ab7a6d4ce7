/*
 * Edits one contact record, either entering a new one or showing and updating an existing one, and
 * links it to attention items, media resources and an uploaded photo. The host sets flag before
 * the panel loads; Load binds the five drop-down lists and, in query or compare mode, starts
 * funLoadData, whose background delegate fills dtGet1. callBackWork then resets the flag and calls
 * doLoadFormData, which copies the row into the controls and loads the linked lists. Saving runs
 * CheckInput, starts any pending photo upload, builds the field collection on the UI thread and
 * runs the insert or update call in the background. callBackWork then reports strRet through
 * doInsertEvent or doPrintReturn, chosen by flag or funFlag, while photo uploads finish on their
 * own through FuClient_UploadFileCompleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using PelsaVia.Tools.Class;
using com.ixmevio.common.RPC;
using LiProcessUserControl;
using UI.DBWeb;
namespace PelsaVia.Contract.USubModel
{
    public partial class USubLinkMan : LiProcessControl
    {
        /// <summary>
        /// objDB serves the duplicate-name check, the user-name lookup, insert and update; objDB2
        /// serves the generic table queries and the photo download.
        /// </summary>
        DBAllInfoRead objDB = new DBAllInfoRead();
        PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();
        /// <summary>
        /// Id of the record being shown; set by the host before Load for query mode, and replaced
        /// by the new id after a successful insert.
        /// </summary>
        public string strReporterID = "";
        /// <summary>
        /// Raw reply of the last insert or update, written inside the background delegate and read
        /// in callBackWork; an insert reply is parsed as "result-newId", an update reply is
        /// compared with "1".
        /// </summary>
        public string strRet = "";
        /// <summary>
        /// Category of the logged-in member, read in Load; only the values "11" and "7" reveal the
        /// log button in query mode.
        /// </summary>
        String strSeat = "";
        /// <summary>
        /// Result of funLoadData, handed from the background delegate to doLoadFormData through
        /// this field.
        /// </summary>
        public DataTable dtGet1 = new DataTable();
        String strMemberID = "";
        /// <summary>
        /// listMediaID and listMediaName are parallel lists: index i of each describes the same
        /// bound resource, and the tooltip and count on txtBind rely on that pairing.
        /// </summary>
        ArrayList listMediaID = new ArrayList();
        ArrayList listMediaName = new ArrayList();
        /// <summary>
        /// Parallel id and name lists of the selected attention items; the ids are sent on save,
        /// the names are joined into txtAttention.
        /// </summary>
        ArrayList listAttentionID = new ArrayList();
        ArrayList listAttentionName = new ArrayList();
        /// <summary>
        /// Local path of a photo picked by the user; non-empty means the next save uploads it.
        /// </summary>
        private string strPath = "";
        /// <summary>
        /// FileUploader objects whose upload has started but whose completion handler has not yet
        /// removed them.
        /// </summary>
        private ArrayList arUploadFiles = new ArrayList();
        /// <summary>
        /// Document id of the contact photo, read from the Photo column, or replaced by a fresh id
        /// when a new photo is uploaded, and sent back as List.Photo.
        /// </summary>
        private String uuid = String.Empty;
        private WebBrowser web = new WebBrowser();//显示联系人头像
        /// <summary>
        /// Mode chosen by the host before Load: IsInsert shows the OK button, IsQuery and IsCompare
        /// load an existing record, and IsInsert is set again by btnOK_Click so that callBackWork
        /// reports the insert.
        /// </summary>
        public enum Flag
        {
            IsNo=0,
            IsQuery=1,
            IsInsert=2,
            IsCompare=3
        }
        /// <summary>
        /// Set only inside this panel; btnChange_Click sets IsQuery so that callBackWork reports
        /// the update through doPrintReturn.
        /// </summary>
        private enum FunFlag
        {
            IsNo=0,
            IsInsert=1,
            IsQuery=2
        }
        public Flag flag = Flag.IsNo;
        private FunFlag funFlag = FunFlag.IsNo;
        #region 回调
        /// <summary>
        /// Each test is independent, so several follow-ups could run in one call; every flag is set
        /// back to IsNo before acting so that a later callback does not repeat the same step. After
        /// a query load flag is IsNo, which also switches off the duplicate-name check handlers
        /// that test for IsInsert.
        /// </summary>
        protected override void callBackWork()
        {
            if (flag == Flag.IsCompare)
            {
                flag = Flag.IsNo;
                //显示
                doLoadFormData();
            }
            if (flag == Flag.IsQuery)
            {
                flag = Flag.IsNo;
                //显示
                doLoadFormData();
            }
            if (flag == Flag.IsInsert)
            {
                flag = Flag.IsNo;
                doInsertEvent();
            }
            // FunFlag.IsInsert leads to the same insert report as Flag.IsInsert.
            if (funFlag == FunFlag.IsInsert)
            {
                funFlag = FunFlag.IsNo;
                doInsertEvent();
            }
            if (funFlag == FunFlag.IsQuery)
            {
                funFlag = FunFlag.IsNo;
                doPrintReturn();
            }
            base.callBackWork();
        }
        #endregion
        #region 初始化
        /// <summary>
        /// The designer leaves labMessage with placeholder text, so it is cleared and the status
        /// icon hidden until a duplicate check has a result.
        /// </summary>
        public USubLinkMan()
        {
            InitializeComponent();
            labMessage.Text = "";
            picBoxMessage.Visible = false;
        }

        /// <summary>
        /// funLoadDropList must run before funLoadData, since doLoadFormData sets SelectedValue,
        /// which only matches an item once each combo has its DataSource.
        /// </summary>
        private void USubLinkMan_Load(object sender, EventArgs e)
        {
            PelsaVia.Class.ClassMember clLogin = new PelsaVia.Class.ClassMember();
            strSeat = clLogin.getMemberCateGoryByID(Budget.Properties.Properties.Settings.Default.UserID);
            funLoadDropList();
            if (flag == Flag.IsInsert)
            {
                btnOK.Visible = true;
            }
            if (flag == Flag.IsCompare)
            {
                funLoadData();
            }
            if (flag == Flag.IsQuery)
            {
                funLoadData();
                // Members outside categories "11" and "7" can save changes but cannot open the
                // change log.
                if (strSeat == "11" || strSeat=="7")
                    btnRemark.Visible = true;
                btnChange.Visible = true;
            }
            initUserHeadPH();
        }

        /// <summary>
        /// Lays a WebBrowser over pictureBox1 with the same bounds to show the remote photo, then a
        /// TPictureBox on top of it carrying the upload context menu; if any step throws,
        /// pictureBox1 is brought back to the front instead.
        /// </summary>
        private void initUserHeadPH()
        {
            try
            {
                web.Width = pictureBox1.Width;
                web.Height = pictureBox1.Height;
                web.Location = pictureBox1.Location;
                web.ScrollBarsEnabled = false;
                web.IsWebBrowserContextMenuEnabled = false;
                this.Controls.Add(web);
                web.BringToFront();
                TPictureBox tPic = new TPictureBox();
                tPic.Location = web.Location;
                tPic.Size = web.Size;
                this.Controls.Add(tPic);
                tPic.BringToFront();
                tPic.ContextMenuStrip = this.contextMenuStrip1;
            }
            catch(System.Exception e)
            {
                pictureBox1.BringToFront();
            }
        }

        /// <summary>
        /// Update results only: any reply other than "1" counts as a failure, and both branches
        /// re-enable the save button disabled by btnChange_Click.
        /// </summary>
        private void doPrintReturn()
        {
            if (strRet == "1")
            {
                MessageBox.Show("保存成功");
                btnChange.Enabled = true;
            }
            else
            {
                MessageBox.Show("保存失败,由于你的网络不稳定导致保存失败，请稍后重试！");
                btnChange.Enabled = true;
            }
        }

        /// <summary>
        /// Turns strReporterID into the numeric text spliced into the WHERE clauses; long.TryParse
        /// accepts surrounding blanks and a sign, so " 42 " gives "42" and "-5" gives "-5", while
        /// "", "abc" or "12a" give "0".
        /// </summary>
        private string getSafeReporterID()
        {
            long id;
            if (long.TryParse(strReporterID, out id))
                return id.ToString();
            return "0";
        }

        /// <summary>
        /// Only the query runs inside the delegate; the controls are filled later by doLoadFormData
        /// from dtGet1, once callBackWork sees the query or compare flag.
        /// </summary>
        private void funLoadData()
        {
            LiProcess liProcess = new LiProcess(delegate()
            {
                NameValueCollection nameValue = new NameValueCollection();
                String strSql = " ResourceName,Attention,PenName,Sex,Birthday,Duty,Tel_O,Tel_H,Mobile,IMNumber,Fax,Email,Address_H,Postcode_H,Remark,Intro,Department,Positionsort,Insert_ID,Insert_Time,";
                // The same column list is passed both as the select text and, split by
                // ConvertStringToArray, as the column names for the returned table.
                strSql += "Address_O,Postcode_O,Cooperation,MPublish_count,MEvent_count,MMaintain_count,SmallTel,IntroE,LinkClient,LinkMan,QQ,Nativeplace,Marriage,EnglishLevel,Blogaddress,Photo";
                nameValue.Set("List.Select", strSql);
                nameValue.Set("List.Table", "  CTabResource_person WHERE (Resource_ID= " + getSafeReporterID() + ") ");
                dtGet1 = objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(strSql));
            });
            RunOperation(liProcess);
        }

        /// <summary>
        /// Copies the row into the controls; with several rows the last one wins. The linked lists
        /// and the photo download are run once, after the loop, and any exception ends the whole
        /// method silently.
        /// </summary>
        private void doLoadFormData()
        {
            try
            {
                if (dtGet1.Rows.Count > 0)
                {
                    foreach (DataRow row in dtGet1.Rows)
                    {
                        txtName.Text = row["ResourceName"].ToString();
                        txtPenName.Text = row["PenName"].ToString();
                        // Combos use Name as ValueMember, so the stored text selects the matching
                        // item; a value not among the items selects none.
                        cBoxSex.SelectedValue = row["Sex"].ToString();
                        txtBirth.Text = row["Birthday"].ToString();
                        txtDuty.Text = row["Duty"].ToString();
                        txtOTel.Text = row["Tel_O"].ToString();
                        txtSTel.Text = row["SmallTel"].ToString();
                        txtMobile.Text = row["Mobile"].ToString();
                        txtMSN.Text = row["IMNumber"].ToString();
                        txtFax.Text = row["Fax"].ToString();
                        txtEmail.Text = row["Email"].ToString();
                        txtRemark.Text = row["Remark"].ToString();
                        txtCResume.Text = row["Intro"].ToString();
                        txtDepart.Text = row["Department"].ToString();
                        cBoxDType.SelectedValue = row["Positionsort"].ToString();
                        txtOAdd.Text = row["Address_O"].ToString();
                        txtOPost.Text = row["Postcode_O"].ToString();
                        cBoxPType.SelectedValue = row["Cooperation"].ToString();
                        txtEResume.Text = row["IntroE"].ToString();
                        txtHome.Text = row["Nativeplace"].ToString();
                        cBoxMType.SelectedValue = row["Marriage"].ToString();
                        cBoxEType.SelectedValue = row["EnglishLevel"].ToString();
                        txtBlog.Text = row["Blogaddress"].ToString();
                        txtQQ.Text = row["QQ"].ToString();
                        txtAttention.Text = row["Attention"].ToString();
                        uuid = row["Photo"].ToString();
                        // An empty Photo column leaves the browser blank and makes FunDownLoadFile
                        // return at once.
                        if (uuid != "")
                        {
                            String url = Budget.Properties.Properties.Settings.Default.DocServer + "/docindex/mediashare/mediaFile/AdminHeadPic.jsp?ID=";
                            web.Navigate(url + uuid + ".jpg");
                        }
                        txtTime.Text = row["Insert_Time"].ToString();
                        // Holds the bare user id here; funGetOtherData later turns the text into
                        // "Name(id)".
                        strMemberID = txtUserID.Text = row["Insert_ID"].ToString();
                    }
                    funGetOtherData();
                    FunDownLoadFile();
                }
            }
            catch (System.Exception ee)
            {
                ee.ToString();
            }
        }

        /// <summary>
        /// Replaces the user id with "Name(id)", so an id of 105 with a matching user reads
        /// "Name(105)", then loads the attention and media links of the record. Items are appended
        /// to the existing lists, so a second call would add them again.
        /// </summary>
        private void funGetOtherData()
        {
            try
            {
                DataTable dtTemp = objDB.getUserNameByUserID(txtUserID.Text);
                String strValue = txtUserID.Text;
                if (dtTemp.Rows.Count > 0)
                    strValue = dtTemp.Rows[0]["Name"].ToString() + "(" + strValue + ")";
                txtUserID.Text = strValue;
                NameValueCollection nameValue = new NameValueCollection();
                // Column names for the result table, matching the id and name aliases in the
                // select list.
                String strSql = " ID,Name ";
                nameValue.Set("List.Select", " attentionid as id,attention as name ");
                nameValue.Set("List.Table", " CTabResource_Attention inner join CTabAttention on CTabAttention.id= CTabResource_Attention.attentionid  where (ResourceID= " + getSafeReporterID() + ") ");
                DataTable dt = objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(strSql));
                String strValue1 = "";
                foreach (DataRow row in dt.Rows)
                {
                    listAttentionID.Add(row["ID"].ToString());
                    listAttentionName.Add(row["Name"].ToString());
                    // Names are joined with a trailing semicolon, so items A and B read "A;B;".
                    strValue1 += row["Name"].ToString() + ";";
                }
                txtAttention.Text = strValue1;
                nameValue.Clear();
                strSql = "ID,Name";
                nameValue.Set("List.Select", " organizationid as id,organizationcname as name ");
                nameValue.Set("List.Table", " CTabResource_Organization right join CTabOrganization on CTabOrganization.organization_id=CTabResource_Organization.organizationid  where (ResourceID= " + getSafeReporterID() + ") ");
                DataTable dtTable1 = objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(strSql));
                foreach (DataRow row in dtTable1.Rows)
                {
                    listMediaID.Add(row["ID"].ToString());
                    listMediaName.Add(row["Name"].ToString());
                }
                // The count has a leading space, so two bound resources show " 2"; txtBind_Click
                // writes it the same way.
                txtBind.Text = " " + listMediaID.Count.ToString();
                String strValue2 = "------已绑定的资源-------\r\n";
                for (int i = 0; i < listMediaID.Count; i++)
                {
                    strValue2 += listMediaName[i].ToString() + " \r\n";
                }
                this.toolTip1.SetToolTip(this.txtBind, strValue2);
            }
            catch (System.Exception ee)
            { }
        }

        #endregion
        #region 加载列表
        /// <summary>
        /// Every list is one Name column whose text is both shown and used as the value, with a
        /// blank row at index 0 that CheckInput treats as no choice for the sex, position and
        /// partner lists.
        /// </summary>
        private void funLoadDropList()
        {
            cBoxDType.DataSource = getDataTableForDepart();
            cBoxDType.DisplayMember = "Name";
            cBoxDType.ValueMember = "Name";

            cBoxMType.DataSource = getDataTableForMar();
            cBoxMType.DisplayMember = "Name";
            cBoxMType.ValueMember = "Name";

            cBoxEType.DataSource = getDataTableForELevel();
            cBoxEType.DisplayMember = "Name";
            cBoxEType.ValueMember = "Name";

            cBoxPType.DataSource = getDataTableForPartner();
            cBoxPType.DisplayMember = "Name";
            cBoxPType.ValueMember = "Name";

            cBoxSex.DataSource = getDataTableForSex();
            cBoxSex.DisplayMember = "Name";
            cBoxSex.ValueMember = "Name";
        }

        /// <summary>
        /// The blank row is inserted at index 0 after the real items, so the order is blank, 男, 女.
        /// </summary>
        private DataTable getDataTableForSex()
        {
            DataTable dt1 = new DataTable("Sex");
            dt1.Columns.Add("Name");

            DataRow dr1 = dt1.NewRow();
            dr1["Name"] = "男";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "女";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dt1.Rows.InsertAt(dr1, 0);
            return dt1;
        }

        private DataTable getDataTableForMar()
        {
            DataTable dt1 = new DataTable("Mar");
            dt1.Columns.Add("Name");

            DataRow dr1 = dt1.NewRow();
            dr1["Name"] = "未知";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "未婚";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "已婚";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "离异";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dt1.Rows.InsertAt(dr1, 0);
            return dt1;
        }

        private DataTable getDataTableForELevel()
        {
            DataTable dt1 = new DataTable("Elevel");
            dt1.Columns.Add("Name");

            DataRow dr1 = dt1.NewRow();
            dr1["Name"] = "高级";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "中级";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "初级";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dt1.Rows.InsertAt(dr1, 0);
            return dt1;
        }

        private DataTable getDataTableForPartner()
        {
            DataTable dt1 = new DataTable("Partner");
            dt1.Columns.Add("Name");

            DataRow dr1 = dt1.NewRow();
            dr1["Name"] = "编缉记者";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "媒体广告部";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "广告公司";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dt1.Rows.InsertAt(dr1, 0);
            return dt1;
        }

        /// <summary>
        /// Adds the blank row first and then appends, reaching the same blank-first order as the
        /// other builders.
        /// </summary>
        private DataTable getDataTableForDepart()
        {
            DataTable dt1 = new DataTable("Elevel");
            dt1.Columns.Add("Name");
            DataRow dr1;

            dr1 = dt1.NewRow();
            dt1.Rows.InsertAt(dr1, 0);

            dr1 = dt1.NewRow();
            dr1["Name"] = "高层";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "中层";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["Name"] = "基层";
            dt1.Rows.Add(dr1);

            return dt1;
        }

        /// <summary>
        /// Shared by the name and mobile boxes and only active in insert mode: when the pointer
        /// leaves either box with a non-empty name, it counts stored contacts with the same name
        /// and mobile. A count of "0" shows the check icon and enables OK; any other count shows
        /// the remove icon and "共有N条相同,点击查看" and disables OK so the duplicate is seen first.
        /// </summary>
        private void txtReporterName_MouseLeave(object sender, EventArgs e)
        {

            if (flag == Flag.IsInsert)
            {
                try
                {
                    // Lets pending UI messages run before the blocking lookup.
                    Application.DoEvents();
                    if (txtName.Text.Trim().Length > 0)
                    {
                        NameValueCollection nameValue = new NameValueCollection();
                        nameValue.Set("ReporterList.ReporterName", txtName.Text.Trim());
                        nameValue.Set("ReporterList.Mobile", txtMobile.Text.Trim());
                        String Ret = objDB.getReporterListRowsByReporterName(nameValue);
                        if (Ret.Equals("0"))
                        {
                            picBoxMessage.Image = Budget.Properties.Properties.Resources._24_book_blue_check;
                            btnOK.Enabled = true;
                        }
                        else
                        {
                            picBoxMessage.Image = Budget.Properties.Properties.Resources._24_book_blue_remove;
                            labMessage.Text = "共有" + Ret + "条相同,点击查看";
                            btnOK.Enabled = false;
                        }
                        picBoxMessage.Visible = true;
                        labMessage.Visible = true;
                    }
                }
                catch (System.Exception ex)
                {
                    ex.Message.ToString();
                }
            }
           
        }

        /// <summary>
        /// Opens the matching-contacts list for the current name and mobile; it is reached through
        /// the message shown by the duplicate check.
        /// </summary>
        private void labMessage_Click(object sender, EventArgs e)
        {
            UI.FReporterName subForm = new UI.FReporterName();
            subForm.strReporterName = txtName.Text.Trim();
            subForm.strMobile = txtMobile.Text.Trim();
            subForm.ShowDialog();
        }

        /// <summary>
        /// Wired to MouseEnter on the name and mobile boxes; clears the previous check result so a
        /// stale icon is not shown while the text is edited.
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
        #endregion
        /// <summary>
        /// Expects strRet as "result-newId", for example "1-345" gives ret "1" and id "345", and a
        /// reply without a dash fails at the index. On success the new id is kept and written into
        /// the UAddReporterInfoNew found three parents up; a different parent type throws inside
        /// the try, which leaves only the local id set.
        /// </summary>
        private void doInsertEvent()
        {
            String[] arrayString = strRet.Split('-');
            String ret = arrayString[0];
            String strnewreporterid = arrayString[1];
            if (ret == "1")
            {
                MessageBox.Show("保存成功");
                btnOK.Enabled = true;
                strReporterID = strnewreporterid;
                try
                {
                    ((UI.Model.UAddReporterInfoNew)this.Parent.Parent.Parent).strAddReporterID=strReporterID;
                    ((UI.Model.UAddReporterInfoNew)this.Parent.Parent.Parent).strReporterID = strReporterID;
                }
                catch (System.Exception e)
                {
                    e.ToString();
                }
            }
            else
            {
                btnOK.Enabled = true;
                MessageBox.Show("保存失败");
            }
        }
        /// <summary>
        /// Reads every control on the UI thread so that the background delegate only sends the
        /// collection. Combo values are sent as their Text, so a blank row sends an empty string,
        /// and cBoxEType accepts typed text. Must be called after FunUploadFile so that List.Photo
        /// carries the new photo id.
        /// </summary>
        private NameValueCollection getNameValue()
        {
            String strUserID = Budget.Properties.Properties.Settings.Default.UserID;
            PelsaVia.Class.ClassMember cl = new PelsaVia.Class.ClassMember();
            String strInsert_Name = cl.getMemberNameByID(Budget.Properties.Properties.Settings.Default.UserID);
            UI.Comm.C_Comm comm = new UI.Comm.C_Comm();
            String ip = comm.funReaderLocalIpString();
            NameValueCollection nameValue = new NameValueCollection();
            nameValue.Set("List.ResourcName", txtName.Text);
            nameValue.Set("List.PenName", txtPenName.Text);
            nameValue.Set("List.Sex", cBoxSex.Text);
            nameValue.Set("List.Birth", txtBirth.Text);
            nameValue.Set("List.Duty", txtDuty.Text);
            nameValue.Set("List.Tel_O", txtOTel.Text);
            nameValue.Set("List.SmallTel", txtSTel.Text);
            // The home phone, home address and home postcode are not on the panel and are not
            // sent; the link fields are always sent empty.
            nameValue.Set("List.Mobile", txtMobile.Text);
            nameValue.Set("List.IMNumber", txtMSN.Text);
            nameValue.Set("List.Fax", txtFax.Text);
            nameValue.Set("List.Email", txtEmail.Text);
            nameValue.Set("List.Remark", txtRemark.Text);
            nameValue.Set("List.Insert_ID", strUserID);
            nameValue.Set("List.InsertName", strInsert_Name);
            nameValue.Set("List.Insert_IP", ip);
            nameValue.Set("List.Intro", txtCResume.Text);
            nameValue.Set("List.Department", txtDepart.Text);
            nameValue.Set("List.Positionsort", cBoxDType.Text);
            nameValue.Set("List.Address_O", txtOAdd.Text);
            nameValue.Set("List.Postcode_O", txtOPost.Text);
            nameValue.Set("List.Cooperation", cBoxPType.Text);
            nameValue.Set("List.IntroE", txtEResume.Text);
            nameValue.Set("List.NativePlace", txtHome.Text);
            nameValue.Set("List.Marriage", cBoxMType.Text);
            nameValue.Set("List.Englishlevel", cBoxEType.Text);
            nameValue.Set("List.Blogaddress", txtBlog.Text);
            nameValue.Set("List.QQ", txtQQ.Text);
            nameValue.Set("List.LinkClient", "");
            nameValue.Set("List.LinkMan", "");
            nameValue.Set("List.Attention", txtAttention.Text);
            // Ids are joined with a trailing dash, so ids 3 and 7 give "3-7-" and an empty list
            // gives "".
            String tempString = "";
            for (int i = 0; i < listAttentionID.Count; i++)
            {
                tempString += listAttentionID[i].ToString() + "-";
            }
            nameValue.Set("List.AttentionID", tempString);
            nameValue.Set("List.Photo", uuid);
            String strTemp = "";
            for (int i = 0; i < listMediaID.Count; i++)
            {
                strTemp += listMediaID[i].ToString() + "-";
            }
            nameValue.Set("List.MList", strTemp);
            return nameValue;
        }

        /// <summary>
        /// Returns 1 if all checks pass, otherwise shows the first failure, focuses the field where
        /// one is named and returns 0. At least one of office phone, small phone and mobile is
        /// needed, a given mobile must be 11 characters (so a 10-digit number fails), and one media
        /// resource must be bound.
        /// </summary>
        private int CheckInput()
        {
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("标红色的选项有空值");
                txtName.Focus();
                return 0;
            }
            if (txtDuty.Text.Trim().Length == 0)
            {
                MessageBox.Show("标红色的选项有空值");
                txtDuty.Focus();
                return 0;
            }
            if (txtDepart.Text.Trim().Length == 0)
            {
                MessageBox.Show("标红色的选项有空值");
                txtDepart.Focus();
                return 0;
            }
            if (txtAttention.Text.Trim().Length == 0)
            {
                MessageBox.Show("标红色的选项有空值");
                txtAttention.Focus();
                return 0;
            }
            if (txtOTel.Text.Trim().Length == 0 && txtSTel.Text.Trim().Length == 0 && txtMobile.Text.Trim().Length == 0)
            {
                MessageBox.Show("小灵通，手机，或办公电话，不能全为空");
                return 0;
            }
            if (txtMobile.Text.Trim().Length != 0 && txtMobile.Text.Trim().Length != 11)
            {
                MessageBox.Show("手机号填写错误");
                return 0;
            }
            if (listMediaID.Count == 0)
            {
                MessageBox.Show("请先绑定媒体");
                return 0;
            }
            // SelectedIndex 0 is the blank row and -1 is no selection, so both count as empty.
            if (cBoxDType.SelectedIndex < 1)
            {
                MessageBox.Show("标红色的选项有空值");
                this.cBoxDType.Select();
                return 0;
            }
            if (cBoxPType.SelectedIndex < 1)
            {
                MessageBox.Show("标红色的选项有空值");
                this.cBoxPType.Select();
                return 0;
            }
            if (cBoxSex.SelectedIndex < 1)
            {
                MessageBox.Show("标红色的选项有空值");
                this.cBoxSex.Select();
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// flag is set before the operation starts so that callBackWork routes the reply to
        /// doInsertEvent, and OK stays disabled until that method enables it again. The photo
        /// upload is asynchronous, so the record can be saved before the upload completes; only the
        /// new photo id is needed at save time.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            if (CheckInput() == 0)
                return;
            flag = Flag.IsInsert;
            btnOK.Enabled = false;
            this.FunUploadFile();
            NameValueCollection nameValue = getNameValue();
            LiProcess liProcess = new LiProcess(delegate()
            {
                strRet = objDB.insertResource(nameValue);
            });
            this.RunOperation(liProcess);
        }

        /// <summary>
        /// Hands both lists to the picker and takes back whatever lists it exposes after closing,
        /// then rebuilds the box text from the returned names in "A;B;" form.
        /// </summary>
        private void txtAttention_Click(object sender, EventArgs e)
        {
            PelsaVia.Connection.USubModel.FrmShowItem subForm = new PelsaVia.Connection.USubModel.FrmShowItem();
            subForm.arrayList = listAttentionID;
            subForm.arraylistCurrent = listAttentionName;
            subForm.ShowDialog();
            listAttentionID = subForm.arrayList;
            listAttentionName = subForm.arraylistCurrent;
            String strRow = "";
            for (int i = 0; i < subForm.arraylistCurrent.Count; i++)
            {
                strRow += subForm.arraylistCurrent[i].ToString() + ";";
            }
            txtAttention.Text = strRow;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("ddd");
            OpenFileDialog opf = new OpenFileDialog();
            opf.Filter = "All files (*.jpg)|*.jpg|All files (*.bmp)|*.bmp";
            opf.InitialDirectory = "c:\\";
            if (opf.ShowDialog() == DialogResult.OK)
            {
                // The picked path is kept for upload at the next save; the preview comes straight
                // from the local file.
                strPath = opf.FileName;
                pictureBox1.Image = Image.FromFile(strPath);
            }
            if (!opf.CheckFileExists) { return; }
        }


        /// <summary>
        /// Gets a fresh document id from RPCController.getWriData(3) and starts the upload under
        /// it. strPath is kept afterwards, so each later save uploads the same file again under a
        /// new id.
        /// </summary>
        private void FunUploadFile() {
            if (strPath != "")
            {
                uuid = RPCController.getWriData(3).Trim();
                SetContext(strPath, uuid);
            }
        }
     
        /// <summary>
        /// Fills the uploader with the file details and fixed document attributes, registers the
        /// completion handler and tracks the uploader in arUploadFiles before starting the
        /// asynchronous upload. FileInfo.Length throws if the file no longer exists, which ends the
        /// save handler before the record call.
        /// </summary>
        public void SetContext(string filePath, string uuid)
        {
            FileUploader fileUploader = new FileUploader();
            fileUploader.FuLocalFilePath = filePath;
            FileInfo fileInfo = new FileInfo(filePath);
            fileUploader.FuDocSize = fileInfo.Length.ToString();
            fileUploader.FuUUID = uuid;
            fileUploader.FuDocName = System.IO.Path.GetFileNameWithoutExtension(filePath);
            fileUploader.FuMemo = "我上传我快乐";
            fileUploader.FuOwner = "Y9999";
            fileUploader.ExtType4 = "@北京蓝标";
            fileUploader.ExtType5 = "@北京媒介部";
            fileUploader.ExtType6 = "@北京媒介";
            fileUploader.ExtType7 = "项目";
            fileUploader.Xingzhi = "000G00010000";
            fileUploader.ExtType8 = "@other";
            fileUploader.ExtType9 = "@other";
            fileUploader.FuClient.UploadFileCompleted += new UploadFileCompletedEventHandler(FuClient_UploadFileCompleted);
            // Preset to the finished code; the completion handler reads this header back to decide
            // whether the transfer succeeded.
            fileUploader.FuClient.Headers.Set(FileUploader.CODE_COMPLETE, FileUploader.CODE_FINISHED + "");
            arUploadFiles.Add(fileUploader);
            RPCUtil.rpcUploadFileAsync(fileUploader);
        }

        /// <summary>
        /// 文件上传完成事件函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FuClient_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            // Runs when a transfer ends: if the status header holds the finished code, it finds
            // the uploader owning this WebClient and, unless it is an edit operation, registers
            // the document through rpcUploadFileInfo and reports the result. Errors are swallowed
            // so that the cleanup below always runs.
            WebClient webClient = sender as WebClient;
            String UUID = webClient.Headers.Get("uuid");
            try
            {
               
                string sZt = "";
                int iZt = Convert.ToInt32(webClient.Headers.Get(FileUploader.CODE_COMPLETE));
                sZt = FileUploader.COMPLETE_VALUE[iZt];
                if (iZt == FileUploader.CODE_FINISHED)
                {//向DocServer上传文件成功
                    //根据上传的文件名查找对应的上传对象，并存入数据库
                    FileUploader fileUploader = null;
                    for (int i = 0; i < arUploadFiles.Count; i++)
                    {
                        fileUploader = arUploadFiles[i] as FileUploader;
                        if (webClient.Equals(fileUploader.FuClient))
                        {
                            fileUploader = arUploadFiles[i] as FileUploader;
                            break;
                        }
                    }
                    if (fileUploader != null)
                    {
                        if (!fileUploader.BDoEditOperation)
                        {
                            //调用RPC接口登记文档信息（存入数据库）
                            string strRet = rpcUploadFileInfo(fileUploader).Trim();
                            // An empty or null reply is replaced by the failed code before
                            // conversion, so a missing reply reads as a failed upload.
                            int iRet = Convert.ToInt32(com.ixmevio.lannetia.client.Utils.StringUtil.nullFilter(strRet,
                                        FileUploader.CODE_FAILED + ""));
                            sZt =  FileUploader.COMPLETE_VALUE[iRet];
                            if (iRet == FileUploader.CODE_FINISHED)
                            {
                              
                                MessageBox.Show("上传成功");
                                
                            }
                            else
                            {
                              
                                MessageBox.Show("上传失败");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            //移除上传结束的文件上传对象
            for (int i = arUploadFiles.Count - 1; i >= 0; i--)
            {
                // Walks backwards so RemoveAt does not shift entries that are still to be checked.
                FileUploader finished = arUploadFiles[i] as FileUploader;
                if (finished != null && webClient.Equals(finished.FuClient))
                    arUploadFiles.RemoveAt(i);
            }
            webClient.Dispose();
        }
        /// <summary>
        /// Posts the uploader's name, size, owner, memo, type codes, id and local path as
        /// DSP_COM_DOC fields to RPCController.postRemoteData(11, ...), keyed by the trimmed id,
        /// and returns the raw reply string for the caller to convert.
        /// </summary>
        public String rpcUploadFileInfo(FileUploader fileUploader)
        {
            NameValueCollection postKeys = new NameValueCollection();
            //基本信息，文件名、文件大小
            postKeys.Add("DSP_COM_DOC.NAME_DOC", fileUploader.FuDocName);
            postKeys.Add("DSP_COM_DOC.FILEEXT", fileUploader.FuFileExt);
            postKeys.Add("DSP_COM_DOC.FILESIZE", fileUploader.FuDocSize);
            postKeys.Add("DSP_COM_DOC.OWNER", fileUploader.FuOwner);
            postKeys.Add("DSP_COM_DOC.MEMO", fileUploader.FuMemo);
            //扩展信息
            postKeys.Add("DSP_COM_DOC.CODE_TYPE1", fileUploader.ExtType1);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE2", fileUploader.ExtType2);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE3", fileUploader.ExtType3);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE4", fileUploader.ExtType4);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE5", fileUploader.ExtType5);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE6", fileUploader.ExtType6);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE7", fileUploader.ExtType7);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE8", fileUploader.ExtType8);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE9", fileUploader.ExtType9);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE10", fileUploader.ExtType10);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE11", fileUploader.ExtType11);
            postKeys.Add("DSP_COM_DOC.CODE_TYPE12", fileUploader.ExtType12);
            postKeys.Add("DSP_COM_DOC.ID_DOC", fileUploader.FuUUID.Trim());
            postKeys.Add("DSP_COM_DOC.XINGZHI", fileUploader.Xingzhi);
            postKeys.Add("DSP_COM_DOC.BINREL", fileUploader.FuLocalFilePath);
            return RPCController.postRemoteData(11, "uuid=" + fileUploader.FuUUID.Trim(), postKeys);
        }

        /// <summary>
        /// Makes sure the local folder under the application start path exists, then asks objDB2 to
        /// fetch the photo with the current id into it; without a photo id it does nothing.
        /// </summary>
        private void FunDownLoadFile()
        {
            if (uuid == "")
                return;

            String strCSPath = Application.StartupPath + @"\MediaFile\Reporter";
            DirectoryInfo folder = new DirectoryInfo(strCSPath);
            if (!Directory.Exists(strCSPath))
                folder.Create();

            objDB2.getServerPath(uuid, strCSPath);
        }

        /// <summary>
        /// Same exchange as txtAttention_Click for the media lists; the count and tooltip are
        /// rebuilt from the returned lists, so cancelling with unchanged lists leaves them as they
        /// were.
        /// </summary>
        private void txtBind_Click(object sender, EventArgs e)
        {
            PelsaVia.Connection.USubModel.FrmShowInsitution subForm = new PelsaVia.Connection.USubModel.FrmShowInsitution();
            subForm.arrayList = listMediaID;
            subForm.arraylistCurrent = listMediaName;
            subForm.ShowDialog();
            listMediaID = subForm.arrayList;
            listMediaName = subForm.arraylistCurrent;
            txtBind.Text = " " + subForm.arrayList.Count.ToString();
            String strValue = "------已绑定的资源-------\r\n";
            for (int i = 0; i < listMediaID.Count; i++)
            {
                strValue += listMediaName[i].ToString() + " \r\n";
            }
            this.toolTip1.SetToolTip(this.txtBind, strValue);
        }

        /// <summary>
        /// Opens the change log of the current record; the button is only shown in query mode for
        /// the member categories chosen in Load.
        /// </summary>
        private void btnRemark_Click(object sender, EventArgs e)
        {
            PelsaVia.Connection.USubModel.FrmShowDetailLog subForm = new PelsaVia.Connection.USubModel.FrmShowDetailLog();
            subForm.strProID = strReporterID;
            subForm.ShowDialog();
        }
        /// <summary>
        /// Same sequence as btnOK_Click, but the record id is added so that the call updates the
        /// record, and funFlag, not flag, routes the reply to doPrintReturn, which re-enables this
        /// button.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if(CheckInput()==0)
                return;
            btnChange.Enabled = false;
            funFlag = FunFlag.IsQuery;
            FunUploadFile();
            NameValueCollection nameValue = getNameValue();
            nameValue.Set("List.ResourceID", strReporterID);
            LiProcess liProcess = new LiProcess(delegate()
            {
                strRet = objDB.udpateResource(nameValue);
            });
            this.RunOperation(liProcess);
        }

        /// <summary>
        /// Only records the chosen path: the photo is uploaded at the next save and the overlaid
        /// browser keeps showing the old picture until then.
        /// </summary>
        private void toolUp_Click(object sender, EventArgs e)
        {
            OpenFileDialog opf = new OpenFileDialog();
            opf.Filter = "All files (*.jpg)|*.jpg|All files (*.bmp)|*.bmp";
            opf.InitialDirectory = "c:\\";
            if (opf.ShowDialog() == DialogResult.OK)
            {
                strPath = opf.FileName;
            }
            if (!opf.CheckFileExists) { return; }
        }
    }
}
