/*
 * Shows, creates and edits one media organization record in a WinForms user control, and uploads
 * its logo image and three kinds of attached files. Before the control loads, the caller sets the
 * public flag (insert, query or compare) and strResourceID. Load fills the drop-down lists, shows
 * the buttons for that mode and starts a background query into dtGet1; callBackWork, seeing the
 * same flag, copies that row into the fields. Saving runs CheckInput and getNameValue, then
 * insertOrganization or updateOrganization through RunOperation, and callBackWork reports the
 * reply held in strRet. Attached files are recorded in one of three tables, sent by FileUploader,
 * finished in FuClient_UploadFileCompleted and counted by funLoadPageCount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using com.ixmevio.common.RPC;
using PelsaVia.Tools.Class;
using UI.Comm;
using UI;
using System.Net;
using PelsaVia.Class;
using System.IO;
using PelsaVia.Connection.USubModel;
using PelsaVia.Contract.USubModel;
using com.ixmevio.lannetia.client.Utils;
using LiProcessUserControl;
using PelsaVia.DBWeb;
using Budget.Properties.Properties;

namespace PelsaVia.Resource.SubResource
{
    public partial class USubResource : LiProcessControl
    {
        /// <summary>
        /// Starts as IsNo and is set only by FuClient_UploadFileCompleted. subFileUpload reads it
        /// to decide whether to insert the database record, so it carries the outcome of the
        /// previous upload, not the current one.
        /// </summary>
        UpFileResult upFileResult = UpFileResult.IsNo;
        /// <summary>
        /// Member category of the current user, fetched in Load. Only the values "7" and "11" are
        /// tested, to show the log button.
        /// </summary>
        private string strSeat = "";
        /// <summary>
        /// Id of the organization shown. It stays empty for a new record until doInsertEvent copies
        /// the id from the insert reply. It feeds every query filter, the upload records and the
        /// logo image file name.
        /// </summary>
        public string strResourceID = "";
        /// <summary>
        /// Raw reply of insertOrganization or updateOrganization, written inside the background
        /// delegate and read later by doInsertEvent or doFormFlagUpdate.
        /// </summary>
        public string strRet = "";
        /// <summary>
        /// Result of the load query in funLoadFormData, consumed by doLoadFormData.
        /// </summary>
        public DataTable dtGet1 = new DataTable();
        /// <summary>
        /// Placed over pictureBox1 by initUserHeadPH and navigated again after a logo upload so the
        /// new image shows.
        /// </summary>
        private WebBrowser myweb = new System.Windows.Forms.WebBrowser();//显示媒体photo
        private UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
        private PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();

        /// <summary>
        /// FileUploader objects added by SetContext; the completion handler searches them for the
        /// one whose FuClient raised the event.
        /// </summary>
        private ArrayList arUploadFiles = new ArrayList();
        /// <summary>
        /// Logo document id, taken from the MediaLogo column on load and replaced by a new value in
        /// FunUploadFile; FunDownLoadFile does nothing while it is empty.
        /// </summary>
        private String uuid = string.Empty;
        private string strPath = string.Empty;//上传图片本地路径
        /// <summary>
        /// Mode chosen by the caller before Load. Load uses it to pick buttons and whether to
        /// query, and callBackWork uses IsQuery or IsCompare to fill the fields after that query.
        /// </summary>
        public Flag flag = Flag.IsNo;
        /// <summary>
        /// Marks which follow-up callBackWork must run after a background operation: IsInsert is
        /// set by btnOK_Click and IsUpdate by btnChange_Click.
        /// </summary>
        private FormFlag formFlag = FormFlag.IsNo;
        //下拉列表用到
        private DataTable dtMainType = new DataTable();
        /// <summary>
        /// Dictionary rows for the publishing-area list (DictCode, DictName), with a blank row
        /// inserted at index 0 by FunLoadDropList.
        /// </summary>
        private DataTable dtMainArea = new DataTable();

        /// <summary>
        /// Screen modes; Load and callBackWork act on IsInsert, IsQuery and IsCompare.
        /// </summary>
        public enum Flag
        {
            IsNo,
            IsQuery,
            IsInsert,
            IsCompare,
            IsLoadDrop
        }

        /// <summary>
        /// Pending follow-up for callBackWork, separate from Flag so a save does not re-trigger the
        /// form fill.
        /// </summary>
        private enum FormFlag
        {
            IsNo,
            IsLoad,
            IsUpdate,
            IsInsert
        }

        /// <summary>
        /// 文件上传完的状态
        /// </summary>
        private enum UpFileResult
        {
            /// <summary>
            /// IsNo means no upload has finished yet, IsS the last metadata post succeeded, IsF it
            /// failed.
            /// </summary>
            IsNo,
            IsS,
            IsF
        }

        /// <summary>
        /// 上传文件类别
        /// </summary>
        private enum UpLoadFile
        {
            /// <summary>
            /// Each value selects the table subFileUpload inserts into and the matching count in
            /// funLoadPageCount.
            /// </summary>
            IsArrayDate,
            IsFrameWork,
            IsPublish
        }

        /// <summary>
        /// Each branch resets its flag before acting, so a later callback for another operation
        /// does not run the same follow-up again. The query branches run doLoadFormData once dtGet1
        /// has been filled; the insert and update branches read strRet. base.callBackWork runs
        /// last, after these handlers.
        /// </summary>
        protected override void callBackWork()
        {
            if (formFlag == FormFlag.IsLoad)
            {
                formFlag = FormFlag.IsNo;
                FunLoadDropList();
            }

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

            if (formFlag == FormFlag.IsInsert)
            {
                formFlag = FormFlag.IsNo;
                doInsertEvent();
            }

            if (formFlag == FormFlag.IsUpdate)
            {
                formFlag = FormFlag.IsNo;
                doFormFlagUpdate();
            }

            base.callBackWork();
        }

        /// <summary>
        /// 跳过图片加载错误信息
        /// </summary>
        private void initUserHeadPH()
        {
            try
            {
                // The browser takes the bounds of pictureBox1 exactly so that it covers the static
                // picture.
                myweb.Width = pictureBox1.Width;
                myweb.Height = pictureBox1.Height;
                myweb.Location = pictureBox1.Location;
                myweb.ScrollBarsEnabled = false;
                // The image URL is the document server address plus MediaImage.jsp with
                // ID=<resource id>.jpg; toolStripMenuItem1_Click uploads to that same file name,
                // so the browser shows the latest upload.
                string getPhotoAddr = Settings.Default.DocServer + "/mediashare/mediaFile/MediaImage.jsp?ID=";
                myweb.Navigate(getPhotoAddr + strResourceID + ".jpg");
                myweb.IsWebBrowserContextMenuEnabled = false;
                this.Controls.Add(myweb);
                myweb.BringToFront();

                // A TPictureBox with the same bounds is stacked above the browser and carries
                // contextMenuStrip1, so a right-click over the image opens the upload menu item.
                TPictureBox tab = new TPictureBox();
                tab.ContextMenuStrip = contextMenuStrip1;
                tab.Location = myweb.Location;
                tab.Size = myweb.Size;
                this.Controls.Add(tab);
                tab.BringToFront();
            }
            catch (Exception e)
            {
                // If any step fails, pictureBox1 is raised so the built-in picture stays visible.
                pictureBox1.BringToFront();
            }
        }

        /// <summary>
        /// 更新后操作
        /// </summary>
        private void doFormFlagUpdate()
        {
            // Only the exact reply "1" counts as a saved update; any other text, including an
            // empty one, shows the failure message.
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
        /// 设一参数，判断是载入是媒体基本信息时的下拉列表操作
        /// </summary>
        private void FunLoadDropList()
        {
            // A blank row is put at index 0 of each table so both lists start with an empty
            // choice; CheckInput treats index 0 as nothing selected.
            DataRow dr = dtMainArea.NewRow();
            dtMainArea.Rows.InsertAt(dr, 0);
            dr = dtMainType.NewRow();
            dtMainType.Rows.InsertAt(dr, 0);

            cBoxType.DataSource = dtMainType;
            // Value and display are both the sort name, so doLoadFormData can select the type by
            // the stored Mediasortname text.
            cBoxType.ValueMember = "MediaSortName";
            cBoxType.DisplayMember = "MediaSortName";

            cBoxMainArea.DataSource = dtMainArea;
            // The area list's value is DictCode, which cBoxMainArea_SelectedIndexChanged passes to
            // getAllCityByDictCode; the display is DictName, which is what gets saved.
            cBoxMainArea.ValueMember = "DictCode";
            cBoxMainArea.DisplayMember = "DictName";
        }

        #region 设定变量和初始化
        public USubResource()
        {
            InitializeComponent();
        }

        private void USubLinkMan_Load(object sender, EventArgs e)
        {
            ClassMember member = new ClassMember();
            // The category is fetched once on load; only the query mode uses it.
            strSeat = member.getMemberCateGoryByID(Settings.Default.UserID);

            // The drop-down lists must be bound before the load query runs, because doLoadFormData
            // selects area and type by searching the bound items.
            funCreateDT();
            if (flag == Flag.IsInsert)
            {
                // In insert mode only the confirm button is shown; the save and log buttons stay
                // hidden.
                btnOK.Visible = true;
            }

            // Compare mode loads the record but, unlike query mode, shows no save or log button.
            if (flag == Flag.IsCompare)
            {
                funLoadFormData();
            }

            if (flag == Flag.IsQuery)
            {
                funLoadFormData();
                if (strSeat == "7" || strSeat == "11")
                {
                    btnLog.Visible = true;
                }
                btnChange.Visible = true;

            }
            // The logo overlay is built in every mode, even when strResourceID is still empty.
            initUserHeadPH();
        }

        /// <summary>
        /// 载入窗体信息，先取第一个查询结果值，再进行赋值。
        /// </summary>
        private void funLoadFormData()
        {
            LiProcess process =
                new LiProcess(delegate()
                {
                    NameValueCollection nvc = new NameValueCollection();
                    // Comma-separated result column names, in the same order as the aliases in
                    // List.Select; ClassUtil.ConvertStringToArray turns them into the column list
                    // sent with the query.
                    string strcodename =
                         " CName,EName,Governingbody,FrontFor,Intro,MediaLogo,Insert_ID,Insert_Time,SubID,PublishCity,PublishArea,IntroE,Launcharea,proprieter,";
                    strcodename +=
                        "ChiefEditor,TelE,Fax,PostCode,Address,Web,RPrice,PublishDate,CoreReader,PublishMode,Circulation,Pagenum,Publishcycle,Mediasortname,Pageletternum";
                    nvc.Set("List.Select",
                       "organizationcname as cname,organizationename as ename,governingbody,frontfor,intro,medialogo,insert_id,insert_time,t1.subdivision_id as SubID,publishcity,publishareacity as publisharea,intro_e as introE,launcharea,proprieter,chiefeditor,telephoneexchange as telE,fax,postcode,address,webaddress as web,retailprice RPrice,publishdate,corereader,publishmode,circulation,pagenum,publishcycle,mediasortname,pageletternum");
                    // The organization table is left-joined to its media details and to
                    // MediaSubdivision, so a record without media details still returns one row,
                    // with those columns empty.
                    nvc.Set("List.Table",
                            "  CTabOrganization t1 left join CTabOrganization_Media t2 on t1.organization_id=t2.media_id  left join MediaSubdivision on MediaSubdivision.subdivision_id=t1.subdivision_id WHERE (t1.organization_id= '" +
                            SqlText(strResourceID) + "') ");
                    // Runs inside the background delegate; only dtGet1 is written here, and the
                    // controls are filled later by doLoadFormData.
                    dtGet1 = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strcodename));
                });
            RunOperation(process);
        }

        private void doLoadFormData()
        {
            try
            {
                // With no row found the fields are left as they are.
                if (dtGet1.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtGet1.Rows)
                    {
                        this.txtName.Text = dr["CName"].ToString();
                        this.txtEName.Text = dr["EName"].ToString();
                        this.txtMainCompany.Text = dr["Governingbody"].ToString();
                        this.txtMainManager.Text = dr["FrontFor"].ToString();            

                        this.txtTelExchange.Text = dr["TelE"].ToString();
                        this.txtChiefEditor.Text = dr["ChiefEditor"].ToString();
                        // The area is selected by matching the stored DictName against each bound
                        // row, because the record keeps the area name and not its code.
                        if (dr["PublishArea"].ToString() != "")
                        {
                            for (int i = 0; i < cBoxMainArea.Items.Count; i++)
                            {
                                DataRowView rowV = (DataRowView)cBoxMainArea.Items[i];
                                if (rowV["DictName"].ToString() == dr["PublishArea"].ToString())
                                {
                                    // Changing SelectedIndex fires
                                    // cBoxMainArea_SelectedIndexChanged, which rebinds the city
                                    // list; this is why the area is set before cBoxCity.Text
                                    // below.
                                    cBoxMainArea.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                        cBoxCity.Text = dr["PublishCity"].ToString();
                        this.txtPublishArea.Text = dr["Launcharea"].ToString();
                        this.txtCirculate.Text = dr["Circulation"].ToString();
                        this.txtFax.Text = dr["Fax"].ToString();
                        this.txtAddress.Text = dr["Address"].ToString();
                        this.txtPost.Text = dr["PostCode"].ToString();
                        this.txtReader.Text = dr["CoreReader"].ToString();
                        this.txtRetailPrice.Text = dr["RPrice"].ToString();
                        this.txtCResume.Text = dr["Intro"].ToString();
                        this.txtEResume.Text = dr["IntroE"].ToString();
                        this.txtUpdateTime.Text = dr["Insert_Time"].ToString();
                        // The record stores only the inserting user's id; the display name is
                        // looked up, and the field stays unchanged if no user row comes back.
                        DataTable mydt = objDB.getUserNameByUserID(dr["Insert_ID"].ToString());
                        if (mydt.Rows.Count > 0)
                            this.txtUpdateMan.Text = mydt.Rows[0]["Name"].ToString();
                        this.txtProprietor.Text = dr["proprieter"].ToString();

                        this.txtMainWeb.Text = dr["Web"].ToString();
                        this.txtPublishMode.Text = dr["PublishMode"].ToString();
                        this.txtPublishCount.Text = dr["Pagenum"].ToString();
                        this.txtMainType.Text = dr["Pageletternum"].ToString();
                        this.txtCycAndPDate.Text = dr["publishcycle"].ToString();
                        this.DTPSTime.Text = dr["PublishDate"].ToString();
                        // Keeps the logo document id for FunDownLoadFile.
                        uuid = dr["MediaLogo"].ToString();
                        // The type is set before the subtype because cBoxType_SelectedIndexChanged
                        // rebinds cBoxSubType to the subdivisions of that type; SubID is then
                        // matched against the new list's ID values.
                        cBoxType.SelectedValue = dr["Mediasortname"].ToString();
                        cBoxSubType.SelectedValue = dr["SubID"].ToString();
                        //初始化广告刊例 版面排期表 框架图个数
                    }
                    // The attachment counts are refreshed once, after the row loop.
                    funLoadPageCount();
                }
            }
            catch (Exception ex)
            {ex.ToString();}
        }

        /// <summary>
        /// 查询广告刊例 版面排期表 框架图已经上传个数
        /// </summary>
        private void funLoadPageCount()
        {
            // Three count queries share one collection, cleared between them. Each result shows as
            // "已上传" plus the count, for example "已上传3" when three rows exist, or "已上传0" if the
            // query returns no row.
            NameValueCollection nvc = new NameValueCollection();
            string strcodename = "  Number";
            nvc.Set("List.Select", "Count(*) as Number");
            // The resource id goes through SqlText so a quote in it is doubled inside the literal.
            nvc.Set("List.Table", "  CTabOrganizationArrayDate WHERE (organizationid= '" + SqlText(strResourceID) + "') ");
            DataTable dt = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strcodename));
            string strNum = "0";
            foreach (DataRow dr in dt.Rows)
            {
                strNum = dr["Number"].ToString();
            }
            this.txtArrayDate.Text = "已上传" + strNum;

            nvc.Clear();
            strcodename = "  Number";
            nvc.Set("List.Select", "Count(*) as Number");
            nvc.Set("List.Table", "  CTabOrganizationFrameWork WHERE (organizationid= '" + SqlText(strResourceID) + "') ");
            DataTable dt2 = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strcodename));
            strNum = "0";
            foreach (DataRow dr2 in dt2.Rows)
            {
                strNum = dr2["Number"].ToString();
            }
            this.txtFrameWork.Text = "已上传" + strNum;

            nvc.Clear();
            strcodename = "  Number";
            nvc.Set("List.Select", "Count(*) as Number");
            nvc.Set("List.Table", "  CTabOrganizationPublishExample WHERE (organizationid= '" + SqlText(strResourceID) + "') ");
            DataTable dt3 = objDB2.queryCommDBOther("media08", nvc, ClassUtil.ConvertStringToArray(strcodename));
            strNum = "0";
            foreach (DataRow dr3 in dt3.Rows)
            {
                strNum = dr3["Number"].ToString();
            }
            this.txtPublish.Text = "已上传" + strNum;
        }

        /// <summary>
        /// 初始化data
        /// </summary>
        private void funCreateDT()
        {
            // Both tables are loaded synchronously on the UI thread, then bound with their blank
            // leading rows.
            dtMainType = objDB.getMediaAllBigType();
            dtMainArea = objDB.getAllDicCode();
            FunLoadDropList();
        }

        private void labMessage_Click(object sender, EventArgs e)
        {
            // Opens a reporter-name dialog pre-filled with the trimmed Chinese name.
            FReporterName freport = new FReporterName();
            freport.strReporterName = txtName.Text.Trim();
            freport.ShowDialog();
        }
        #endregion

        #region 插入基本资料
        private void doInsertEvent()
        {
            // The insert reply is expected as "count-id"; for example "1-245" gives count "1" and
            // id "245", and only count "1" is a success.
            if (strRet.Length > 0)
            {
                String[] strRetArray = strRet.Split("-".ToCharArray());
                string rtCount = strRetArray[0];
                string rtID = strRetArray[1];
                if (rtCount == "1")//插入成功
                {
                    MessageBox.Show("保存成功");
                    // Storing the new id turns the form into an existing record, so the upload
                    // labels and the logo menu stop asking the user to save first.
                    strResourceID = rtID;

                }
                else
                {
                    MessageBox.Show("保存失败");
                }
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }

        private NameValueCollection getNameValue()
        {
            string userID = Settings.Default.UserID;
            ClassMember member = new ClassMember();
            // The values go out under "List." keys; the user id and local IP are added as insert
            // metadata.
            string strUserName = member.getMemberNameByID(Settings.Default.UserID);
            UI.Comm.C_Comm comm = new C_Comm();
            string strIP = comm.funReaderLocalIpString();

            NameValueCollection nametable = new NameValueCollection();
            nametable.Set("List.MediaCName", this.txtName.Text);
            nametable.Set("List.Insert_Id", Settings.Default.UserID);
            nametable.Set("List.Insert_Ip", strIP);

            if (cBoxSubType.DataSource != null)
            {
                // The subtype id comes from the "ID" column of the selected row bound by
                // cBoxType_SelectedIndexChanged.
                DataRowView rowSubV = (DataRowView)cBoxSubType.SelectedItem;
                nametable.Set("List.Subdivision_ID", rowSubV["ID"].ToString());
            }
            else
            {
                nametable.Set("List.Subdivision_ID", "");
            }

            nametable.Set("List.MediaEName", this.txtEName.Text);
            nametable.Set("List.GoverningBody", this.txtMainCompany.Text);
            nametable.Set("List.Del", "0");
            nametable.Set("List.FrontFor", this.txtMainManager.Text);
            nametable.Set("List.Proprieter", this.txtProprietor.Text);
            nametable.Set("List.ChiefEditor", this.txtChiefEditor.Text);
            nametable.Set("List.Circulation", this.txtCirculate.Text);

            nametable.Set("List.TelephoneExchange", this.txtTelExchange.Text);
            nametable.Set("List.Fax", this.txtFax.Text);
            nametable.Set("List.PostCode", this.txtPost.Text);
            nametable.Set("List.Address", this.txtAddress.Text);
            nametable.Set("List.WebAddress", this.txtMainWeb.Text);
            nametable.Set("List.RetailPrice", this.txtRetailPrice.Text);
            // The publish date is sent as free text from a TextBox, exactly as typed.
            nametable.Set("List.PublishDate", this.DTPSTime.Text);

            // Area and city are sent as display text (names), matching how doLoadFormData reads
            // them back.
            nametable.Set("List.PublishArea", this.cBoxMainArea.Text);
            nametable.Set("List.PublishCity", this.cBoxCity.Text);
            nametable.Set("List.LaunchArea", this.txtPublishArea.Text);
            nametable.Set("List.PublishMode", this.txtPublishMode.Text);
            nametable.Set("List.CoreReader", this.txtReader.Text);
            nametable.Set("List.Intro", this.txtCResume.Text);
            nametable.Set("List.Intro_E", this.txtEResume.Text);

            nametable.Set("List.Pagenum", this.txtPublishCount.Text);
            nametable.Set("List.Pageletternum", this.txtMainType.Text);
            nametable.Set("List.PublishCycle", this.txtCycAndPDate.Text);
            return nametable;
        }

        /// <summary>
        /// Returns 1 when input passes and 0 after focusing the first offending control and showing
        /// a message. Index checks use &lt; 1 because index 0 is the blank row and -1 means nothing
        /// is selected; for example an empty city list leaves SelectedIndex at -1 and fails.
        /// </summary>
        private int CheckInput()
        {
            if (this.txtName.Text.Trim().Length == 0)
            {
                this.txtName.Focus();
                MessageBox.Show("名称不能为空");
                return 0;
            }
            if (this.cBoxMainArea.SelectedIndex < 1)
            {
                this.cBoxMainArea.Select();
                MessageBox.Show("标红字的位置有没有填写的信息");
                return 0;
            }
            if (this.cBoxType.SelectedIndex < 1)
            {
                this.cBoxType.Select();
                MessageBox.Show("标红字的位置有没有填写的信息");
                return 0;
            }
            if (this.cBoxCity.SelectedIndex < 1)
            {
                this.cBoxCity.Select();
                MessageBox.Show("标红字的位置有没有填写的信息");
                return 0;
            }
            if (this.cBoxSubType.SelectedIndex < 1)
            {
                this.cBoxSubType.Select();
                MessageBox.Show("标红字的位置有没有填写的信息");
                return 0;
            }
            return 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckInput() == 0)//检查输入是否符合
            { }
            else
            {
                // The flag is set before the operation starts so callBackWork sends the reply to
                // doInsertEvent.
                formFlag = FormFlag.IsInsert;
                // The values are read on the UI thread before the delegate runs, so the background
                // call does not touch the controls.
                NameValueCollection nameValue = getNameValue();
                LiProcess process =
                    new LiProcess(delegate()
                    {
                        strRet = objDB.insertOrganization(nameValue);
                    });
                RunOperation(process);
            }
        }
        #endregion

        private void txtAttention_Click(object sender, EventArgs e)
        {
            // Editing is offered only in insert mode. The text is split on ';' with empty pieces
            // dropped, edited in FrmShowItem, and joined back with a trailing ';'; for example
            // "A;B;" becomes items A and B, and returns as "A;B;" if the dialog leaves them
            // unchanged.
            if (flag == Flag.IsInsert)
            {
                FrmShowItem frmShow = new FrmShowItem();
                ArrayList arrTrue = new ArrayList();
                if (txtPublishArea.Text.Length > 0)
                {
                    String[] str = txtPublishArea.Text.Split(";".ToCharArray());
                    for (int j = 0; j < str.Length; j++)
                    {
                        string dece = str[j];
                        if (dece != "")
                        {
                            arrTrue.Add(dece);
                        }
                    }
                }
                frmShow.arrayList = arrTrue;
                frmShow.ShowDialog();
                String strPublishArea = "";
                for (int i = 0; i < frmShow.arrayList.Count; i++)
                {
                    strPublishArea = strPublishArea + frmShow.arrayList[i].ToString() + ";";
                }
                txtPublishArea.Text = strPublishArea;
            }
        }

        #region 修改基本资料
        private void btnChange_Click(object sender, EventArgs e)//修改信息
        {
            if (CheckInput() == 0)//检查输入是否符合
            { }
            else
            {
                NameValueCollection nameValue = getNameValue();
                // An update sends the same values as an insert plus the record id under
                // List.MediaID.
                nameValue.Set("List.MediaID", strResourceID);
                formFlag = FormFlag.IsUpdate;
                LiProcess process =
                    new LiProcess(delegate()
                    {
                        strRet = objDB.updateOrganization(nameValue);
                    });
                RunOperation(process);
            }
        }
        #endregion

        #region 图片上传

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Only .jpg or .bmp files can be picked; the choice is kept in strPath and previewed,
            // but nothing is uploaded here.
            openFileDialog1.Filter = "All files (*.jpg)|*.jpg|All files (*.bmp)|*.bmp";
            openFileDialog1.InitialDirectory = "c:\\";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strPath = openFileDialog1.FileName;
                pictureBox1.Image = Image.FromFile(strPath);
            }
            if (openFileDialog1.CheckFileExists)
            {
            }
        }

        private void FunUploadFile()
        {
            // Nothing happens until a picture has been chosen. A new uuid is then taken from
            // RPCController.getWriData(3) and used as the document id of the upload.
            if (strPath != "")
            {
                uuid = RPCController.getWriData(3).Trim();
                SetContext(strPath, uuid);//不经过业务逻辑层直接上传文件到服务器
            }
        }

        private string SqlText(string value)
        {
            // Doubles single quotes for use inside a quoted SQL literal; for example O'Neil
            // becomes O''Neil, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 通用上传方法
        /// </summary>
        /// <param name="fileName">上传路径</param>
        /// <param name="upFile">上传文件类型</param>
        private void subFileUpload(String fileName, UpLoadFile upFile)
        {
            // Every file gets a fresh uuid, stored both in the table row and as the uploaded
            // document's id, which links the two.
            String strUuid = RPCController.getWriData(3).Trim();
            // The result tested here comes from an earlier upload's completion handler. After any
            // failed metadata post, later files skip the table insert until a post succeeds, but
            // they are still uploaded below.
            if (upFileResult != UpFileResult.IsF)
            {
                string strInsert = "";
                string userid = Settings.Default.UserID;
                if (upFile == UpLoadFile.IsArrayDate)
                {
                    strInsert = " insert CTabOrganizationArrayDate(OrganizationID,Name,FileName,UserID) ";
                    // Name holds the uuid and FileName the full local path of the chosen file.
                    strInsert += " values('" + SqlText(strResourceID) + "','" + SqlText(strUuid) + "','" + SqlText(fileName) + "','" + SqlText(userid) + "')";
                }
                if (upFile == UpLoadFile.IsFrameWork)
                {
                    strInsert = " insert CTabOrganizationFrameWork(OrganizationID,Name,FileName,userid) ";
                    strInsert += " values('" + SqlText(strResourceID) + "','" + SqlText(strUuid) + "','" + SqlText(fileName) + "','" + SqlText(userid) + "')";
                }
                if (upFile == UpLoadFile.IsPublish)
                {
                    strInsert = " insert CTabOrganizationPublishExample(OrganizationID,Name,FileName,userid) ";
                    strInsert += " values('" + SqlText(strResourceID) + "','" + SqlText(strUuid) + "','" + SqlText(fileName) + "','" + SqlText(userid) + "')";
                }
                NameValueCollection nvc = new NameValueCollection();
                nvc.Set("List.Insert", strInsert);
                string rtnAr = objDB.insertBase(nvc);
                // Counts are refreshed right after the row is inserted, before the upload itself
                // has finished.
                funLoadPageCount();
            }
            SetContext(fileName, strUuid);//不经过业务逻辑层直接上传文件到服务器
        }

        /// <summary>
        /// 文件上传
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="uuid"></param>
        public void SetContext(string filePath, string uuid)
        {
            // Each call builds a new uploader; its fixed owner, memo and category fields are later
            // sent by rpcUploadFileInfo as document metadata.
            FileUploader fileUploader = new FileUploader();
            //本地文件路径
            fileUploader.FuLocalFilePath = filePath;

            FileInfo fileInfo = new FileInfo(filePath);
            // FileInfo.Length throws if the file does not exist; the callers check File.Exists
            // first.
            fileUploader.FuDocSize = fileInfo.Length.ToString();
            fileUploader.FuUUID = uuid;
            fileUploader.FuDocName = Path.GetFileNameWithoutExtension(filePath);
            fileUploader.FuMemo = "我上传我快乐";
            fileUploader.FuOwner = "Y9999";
            fileUploader.ExtType4 = "@示例公司";
            fileUploader.ExtType5 = "@北京媒介部";
            fileUploader.ExtType6 = "@北京媒介";
            fileUploader.ExtType7 = "项目";
            fileUploader.Xingzhi = "000G00010000";
            fileUploader.ExtType8 = "@other";
            fileUploader.ExtType9 = "@other";

            // The completion handler reads the CODE_COMPLETE header back from this client, so it
            // is preset to CODE_FINISHED here.
            fileUploader.FuClient.UploadFileCompleted += new UploadFileCompletedEventHandler(FuClient_UploadFileCompleted);
            fileUploader.FuClient.Headers.Set(FileUploader.CODE_COMPLETE, FileUploader.CODE_FINISHED.ToString());
            // Kept in the list so the completion handler can find the uploader from its WebClient.
            arUploadFiles.Add(fileUploader);
            RPCUtil.rpcUploadFileAsync(fileUploader);
        }

        private void FuClient_UploadFileCompleted(Object sender, UploadFileCompletedEventArgs e)
        {
            WebClient client = sender as WebClient;
            string uuid = client.Headers.Get("uuid");
            try
            {
                String completeStr = "";
                //获取回调函数返回的CODE码
                int completeCode = Convert.ToInt32(client.Headers.Get(FileUploader.CODE_COMPLETE));
                //根据CODE码获取描述信息
                completeStr = FileUploader.COMPLETE_VALUE[completeCode];
                if (completeCode == FileUploader.CODE_FINISHED)
                {
                    //描绘文件信息方法 文件的唯一标识
                    FileUploader getFileUploader = null;
                    // Finds the uploader whose FuClient is the client that raised this event.
                    for (int i = 0; i < arUploadFiles.Count; i++)
                    {
                        getFileUploader = arUploadFiles[i] as FileUploader;
                        if (client.Equals(getFileUploader.FuClient))
                        {
                            getFileUploader = arUploadFiles[i] as FileUploader;
                            break;
                        }
                    }
                    if (getFileUploader != null)
                    {
                        // Only uploaders without BDoEditOperation get their metadata posted.
                        if (!getFileUploader.BDoEditOperation)
                        {
                            //返回描述文件信息描绘是否成功的 .net 服务器的 codeStr code码
                            string codeStr = rpcUploadFileInfo(getFileUploader).Trim();
                            // The server reply is converted to a code, with CODE_FAILED passed to
                            // StringUtil.nullFilter as the fallback value.
                            int rtnCode = Convert.ToInt32(StringUtil.nullFilter(codeStr, FileUploader.CODE_FAILED.ToString()));
                            completeStr = FileUploader.COMPLETE_VALUE[rtnCode];
                            if (rtnCode == FileUploader.CODE_FINISHED)
                            {
                                //回调函数调用成功
                                upFileResult = UpFileResult.IsS;
                                MessageBox.Show("上传成功");
                            }
                            else
                            {
                                upFileResult = UpFileResult.IsF;
                                MessageBox.Show("上传失败");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {}
            arUploadFiles.Remove(client);
            // The client is disposed once its single upload has completed.
            client.Dispose();
        }
        /// <summary>
        /// 描绘文件对应的服务器数据
        /// </summary>
        /// <param name="fileUploader">文件信息组成的  FileUploader</param>
        /// <returns>返回描绘文件信息是否成功的服务器单据返回值（ .net 服务器）</returns>
        public string rpcUploadFileInfo(FileUploader fileUploader)
        {
            // Each FileUploader field is copied under a DSP_COM_DOC key; ID_DOC carries the
            // trimmed uuid that is also sent as the query string.
            NameValueCollection nvc = new NameValueCollection();
            nvc.Add("DSP_COM_DOC.NAME_DOC", fileUploader.FuDocName);
            nvc.Add("DSP_COM_DOC.FILEEXT", fileUploader.FuFileExt);
            nvc.Add("DSP_COM_DOC.FILESIZE", fileUploader.FuDocSize);
            nvc.Add("DSP_COM_DOC.OWNER", fileUploader.FuOwner);
            nvc.Add("DSP_COM_DOC.MEMO", fileUploader.FuMemo);
            nvc.Add("DSP_COM_DOC.CODE_TYPE1", fileUploader.ExtType1);
            nvc.Add("DSP_COM_DOC.CODE_TYPE2", fileUploader.ExtType2);
            nvc.Add("DSP_COM_DOC.CODE_TYPE3", fileUploader.ExtType3);
            nvc.Add("DSP_COM_DOC.CODE_TYPE4", fileUploader.ExtType4);
            nvc.Add("DSP_COM_DOC.CODE_TYPE5", fileUploader.ExtType5);
            nvc.Add("DSP_COM_DOC.CODE_TYPE6", fileUploader.ExtType6);
            nvc.Add("DSP_COM_DOC.CODE_TYPE7", fileUploader.ExtType7);
            nvc.Add("DSP_COM_DOC.CODE_TYPE8", fileUploader.ExtType8);
            nvc.Add("DSP_COM_DOC.CODE_TYPE9", fileUploader.ExtType9);
            nvc.Add("DSP_COM_DOC.CODE_TYPE10", fileUploader.ExtType10);
            nvc.Add("DSP_COM_DOC.CODE_TYPE11", fileUploader.ExtType11);
            nvc.Add("DSP_COM_DOC.CODE_TYPE12", fileUploader.ExtType12);
            nvc.Add("DSP_COM_DOC.ID_DOC", fileUploader.FuUUID.Trim());
            nvc.Add("DSP_COM_DOC.XINGZHI", fileUploader.Xingzhi);
            nvc.Add("DSP_COM_DOC.BINREL", fileUploader.FuLocalFilePath);
            return RPCController.postRemoteData(11, "uuid=" + fileUploader.FuUUID.Trim(), nvc);
        }

        #endregion

        /// <summary>
        /// 下载文件
        /// </summary>
        private void FunDownLoadFile()
        {
            if (uuid == "")
            {return;}
            // Files go to MediaFile\Reporter under the application's startup folder, and the
            // folder is created when it is missing.
            string path = Application.StartupPath + "\\MediaFile\\Reporter";
            DirectoryInfo di = new DirectoryInfo(path);
            if (!di.Exists)
            {
                di.Create();
            }
            objDB2.getServerPath(uuid, path);
        }

        #region 选择城市列表事件变
        private void cBoxMainArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every rebind and selection, including the blank row at index 0.
            if (cBoxMainArea.SelectedIndex > -1)
            {
                DataRowView rowMainArea = (DataRowView)cBoxMainArea.SelectedItem;
                DataTable dtMainCity;
                // Names containing "市", or equal to "天津", "北京" or "重庆", are treated as cities
                // themselves: the city list becomes that single name. For example, choosing "北京"
                // gives the items blank and "北京".
                if (rowMainArea["DictName"].ToString().Contains("市") || rowMainArea["DictName"].ToString() =="天津" || rowMainArea["DictName"].ToString() == "北京" || rowMainArea["DictName"].ToString() == "重庆")
                {
                    dtMainCity = getDTProvice(rowMainArea["DictName"].ToString());
                    DataRow drMainCity = dtMainCity.NewRow();
                    dtMainCity.Rows.InsertAt(drMainCity, 0);
                    cBoxCity.DataSource = dtMainCity;
                    cBoxCity.DisplayMember = "DictName";
                    cBoxCity.ValueMember = "DictName";
                }
                else
                {
                    // Other areas load their cities by the selected DictCode; a blank row is again
                    // placed first so CheckInput can reject it.
                    dtMainCity = objDB.getAllCityByDictCode(cBoxMainArea.SelectedValue.ToString());
                    DataRow drMainCity = dtMainCity.NewRow();
                    dtMainCity.Rows.InsertAt(drMainCity, 0);
                    cBoxCity.DataSource = dtMainCity;
                    cBoxCity.DisplayMember = "DictName";
                    cBoxCity.ValueMember = "DictName";
                }
            }
        }

        /// <summary>
        /// Builds a one-row table whose DictCode and DictName both equal the given name, matching
        /// the columns of the city lists loaded from the dictionary.
        /// </summary>
        private DataTable getDTProvice(String value)
        {
            DataTable dtProvice = new DataTable();
            dtProvice.Columns.Add("DictCode", Type.GetType("System.String"));
            dtProvice.Columns.Add("DictName", Type.GetType("System.String"));
            DataRow dr = dtProvice.NewRow();
            dr["DictCode"] = value;
            dr["DictName"] = value;
            dtProvice.Rows.Add(dr);
            return dtProvice;
        }
        #endregion

        /// <summary>
        /// 选择子类
        /// </summary>
        private void cBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the blank row; choosing it clears the subtype list, which leaves
            // cBoxSubType at index -1 so CheckInput fails.
            if (cBoxType.SelectedIndex > 0)//大于第0项
            {
                NameValueCollection nametable = new NameValueCollection();
                nametable.Set("List.Select", "subdivision_id as ID,subdivisionname as Name ");
                // Subdivisions are matched with LIKE on the type name, so any sort name containing
                // the selected text also matches.
                nametable.Set("List.Table", "MediaSubdivision where mediasortname  like '%" + SqlText(cBoxType.Text) + "%'");
                DataTable dt = objDB2.queryCommDBOther("media08", nametable, ClassUtil.ConvertStringToArray(" ID,Name "));
                DataRow dr = dt.NewRow();
                // A blank row is placed first, as in the other lists.
                dt.Rows.InsertAt(dr, 0);
                cBoxSubType.DataSource = dt;
                cBoxSubType.DisplayMember = "Name";
                cBoxSubType.ValueMember = "ID";
            }
            else
            {
                cBoxSubType.DataSource = null;
            }
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            FrmShowDetailLog frmshow = new FrmShowDetailLog();
            // The log form receives the id of the record shown.
            frmshow.strProID = strResourceID;//传媒体ID
            frmshow.ShowDialog();
        }

        /// <summary>
        /// 上传画面排期
        /// </summary>
        private void labArrayDate_Click(object sender, EventArgs e)
        {
            try
            {
                string strPath = "";
                // Attachments need a saved record, since the table row stores strResourceID.
                if (strResourceID != "")
                {
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Filter = "All files (*.*)|*.*";
                    openFileDialog1.InitialDirectory = "c:\\";
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    { strPath = openFileDialog1.FileName; }
                    // If the dialog was cancelled, strPath is still empty, File.Exists is false
                    // and the method returns.
                    if (File.Exists(strPath))
                    { }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("请先保存");
                    return;
                }
                // Selects the schedule table for the insert and its count.
                UpLoadFile myLoadFile = UpLoadFile.IsArrayDate;
                subFileUpload(strPath, myLoadFile);
            }
            catch (Exception ex)
            {
                //捕获异常
            }
        }

        /// <summary>
        /// Same flow as labArrayDate_Click, recording the file in the framework table.
        /// </summary>
        private void labFrameWork_Click(object sender, EventArgs e)
        {
            try
            {
                string strPath = "";
                if (strResourceID != "")
                {
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Filter = "All files (*.*)|*.*";
                    openFileDialog1.InitialDirectory = "c:\\";
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    { strPath = openFileDialog1.FileName; }
                    if (File.Exists(strPath))
                    { }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("请先保存");
                    return;
                }
                UpLoadFile myLoadFile = UpLoadFile.IsFrameWork;
                subFileUpload(strPath, myLoadFile);
            }
            catch (Exception ex)
            {
                //捕获异常
            }
        }

        /// <summary>
        /// Same flow as labArrayDate_Click, recording the file in the publish-example table.
        /// </summary>
        private void labPublish_Click(object sender, EventArgs e)
        {
            try
            {
                string strPath = "";
                if (strResourceID != "")
                {
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Filter = "All files (*.*)|*.*";
                    openFileDialog1.InitialDirectory = "c:\\";
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    { strPath = openFileDialog1.FileName; }
                    if (File.Exists(strPath))
                    { }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("请先保存");
                    return;
                }

                UpLoadFile myLoadFile = UpLoadFile.IsPublish;
                subFileUpload(strPath, myLoadFile);
            }
            catch (Exception ex)
            {
                //捕获异常
            }
        }

        /// <summary>
        /// Each count box opens the file list of its own kind.
        /// </summary>
        private void txtArrayDate_Click(object sender, EventArgs e)
        {
            funShowFile(FrmShowUpfile.FileMode.IsArrayDate);
        }

        private void txtFrameWork_Click(object sender, EventArgs e)
        {
            funShowFile(FrmShowUpfile.FileMode.IsFrameWork);
        }

        private void txtPublish_Click(object sender, EventArgs e)
        {
            funShowFile(FrmShowUpfile.FileMode.IsPublish);
        }

        private void funShowFile(FrmShowUpfile.FileMode file)
        {
            FrmShowUpfile frms = new FrmShowUpfile();
            frms.fileMode = file;
            frms.strProID = strResourceID;
            frms.ShowDialog();
            // Counts are refreshed after the modal list closes, since files may have been changed
            // there.
            funLoadPageCount();
        }

        /// <summary>
        /// Same split-and-join pattern as txtAttention_Click: the ';'-separated text becomes a list
        /// for FrmPublishMode, and the edited list is written back with a trailing ';' after each
        /// item.
        /// </summary>
        private void txtPublishMode_Click(object sender, EventArgs e)
        {
            FrmPublishMode frm = new FrmPublishMode();
            ArrayList arrTrue = new ArrayList();
            if (txtPublishMode.Text.Length > 0)
            {
                String[] str = txtPublishMode.Text.Split(";".ToCharArray());
                for (int j = 0; j < str.Length; j++)
                {
                    string dece = str[j];
                    if (dece != "")
                    {
                        arrTrue.Add(dece);
                    }
                }
            }
            frm.arrayList = arrTrue;
            frm.ShowDialog();
            String strPublishMode = "";
            for (int i = 0; i < frm.arrayList.Count; i++)
            {
                strPublishMode = strPublishMode + frm.arrayList[i].ToString() + ";";
            }
            txtPublishMode.Text = strPublishMode;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The logo file is named after strResourceID, so a record must be saved first.
            if (strResourceID == "")
            {
                MessageBox.Show("请先保存");
                return;
            }
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "All files (*.jpg)|*.jpg|All files (*.bmp)|*.bmp";
            openFileDialog1.InitialDirectory = "c:\\";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strPath = openFileDialog1.FileName;
                pictureBox1.Image = Image.FromFile(strPath);
                // Unlike the attachment uploads, this upload is synchronous through a plain
                // WebClient, so the UI waits until it finishes.
                WebClient fileUploader = new WebClient();
                // The target file is <resource id>.jpg, the same name initUserHeadPH loads,
                // whether the chosen file is a .jpg or a .bmp.
                Uri uri = new Uri(Settings.Default.DocServer + "/mediashare/mediaFile/Upfile.jsp?File=" + strResourceID + ".jpg&&Floder=MediaLog");
                fileUploader.UploadFile(uri, strPath);
                string urlString = Settings.Default.DocServer + "/mediashare/mediaFile/MediaImage.jsp?ID=";
                // Navigating again reloads the image from the server so the browser overlay shows
                // the new logo.
                myweb.Navigate(urlString + strResourceID + ".jpg");
            }
            if (openFileDialog1.CheckFileExists)
            {
            }
        }
    }
}
