/*
 * Links tracking industries to client industries, shows the links of one industry and removes the
 * ones the user ticks. Ticking rows in the tracking-industry and client-industry grids fills
 * arrayListAttention and arrayListClient, and the bind button sends every pairing of the two.
 * Clicking any other cell in either grid loads that industry's links into the lower grid, whose
 * ticked rows fill arrayListInfo for unbinding. Loading, binding and link lookups each set funFlag
 * and pass a delegate to RunOperation; the delegate fills a field, and callBackWork runs the do*
 * step matching the flag to show it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Specialized;
using System.Collections;
using System.Drawing;

using LiProcessUserControl;

using PelsaVia.Tools.Class;

using UI.Comm;

namespace PelsaVia.Connection.USubModel
{
    /// <summary>
    /// RunOperation and the callBackWork hook come from the LiProcessControl base; each background
    /// step here is a delegate passed to RunOperation, paired with a funFlag value that
    /// callBackWork reads.
    /// </summary>
    public class UAttentionToClient : LiProcessUserControl.LiProcessControl
    {
        private System.Windows.Forms.GroupBox gbReporter;
        private System.Windows.Forms.GroupBox gbInsitutionList;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.Button btnFree;
        private System.Windows.Forms.DataGridView DGAttention;
        private System.Windows.Forms.DataGridView DGClient;
        private System.Windows.Forms.DataGridView DGInfoList;
        private System.Windows.Forms.Button btnBind;
        private System.ComponentModel.IContainer components = null;

        const int colCheckClient = 0;
        const int colClientCode = 1;
        const int colClientName = 2;
        const int colCheckAttention = 0;
        const int colAttentionCode = 1;
        const int colAttentionName = 2;

        /// <summary>
        /// One _Attention per ticked row of DGAttention. DGReporter_CellContentClick adds an entry
        /// on tick and removes the first entry with the same ID on untick; btnBing_Click reads the
        /// list and never clears it.
        /// </summary>
        ArrayList arrayListAttention = new ArrayList();
        /// <summary>
        /// One _Client per ticked row of DGClient, kept in step by DGInsitution_CellContentClick in
        /// the same way and read by btnBing_Click.
        /// </summary>
        ArrayList arrayListClient = new ArrayList();
        /// <summary>
        /// One _EntityInfo per ticked row of DGInfoList; emptied by doLoadInfo when a new link list
        /// is bound and by funDoRemove after an unbind.
        /// </summary>
        ArrayList arrayListInfo = new ArrayList();
        // 列表序号
        public string strFlag = "1";
        
        /// <summary>
        /// Link rows filled by the funLoadInfo delegates and bound to DGInfoList by doLoadInfo.
        /// </summary>
        DataTable DTSelect = new DataTable();
        /// <summary>
        /// Filled by the load delegate from ctabattention with columns ID and Name, then bound by
        /// doLoadFormData.
        /// </summary>
        DataTable DTAttention = new DataTable();
        /// <summary>
        /// Filled from TabIndustry without the row whose industryid is 'N'. funLoadInfo later reads
        /// it back through DGClient.DataSource to fill client names.
        /// </summary>
        DataTable DTClient = new DataTable();

        struct _Attention
        {
            public string AttentionID;
            public string AttentionName;
        }
        struct _Client
        {
            public string ClientID;
            public string ClientName;
        }
        /// <summary>
        /// EntityID carries a link row's AttentionID and EntityName its ClientID, as
        /// DGInfoList_CellContentClick fills them; btnFree_Click and funDoRemove rely on that
        /// mapping.
        /// </summary>
        struct _EntityInfo
        {
            public string EntityID;
            public string EntityName;
            public string ClientName;
            public string AttentionName;
        }
        string strAttentionID = "";
        string strClientID = "";
        /// <summary>
        /// objDB handles binding, unbinding and user-name lookups; objDB2 runs the list queries.
        /// </summary>
        UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
        PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();

        /// <summary>
        /// Tells callBackWork which step to run next: the load handler sets IsQuery, btnBing_Click
        /// sets IsBind and funLoadInfo sets IsSelect.
        /// </summary>
        enum FunFlag
        {
            IsNo = 0,
            IsBind = 1,
            IsNoBind = 2,
            IsQuery = 3,
            IsSelect = 4
        }
        FunFlag funFlag = FunFlag.IsNo;
        /// <summary>
        /// Reply of the bind call, written by the bind delegate and read by doBindData.
        /// </summary>
        string strRet = "";
        public UAttentionToClient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each branch resets funFlag to IsNo before its step, so a flag value is acted on once.
        /// The checks are separate ifs, but funFlag holds one value, so at most one branch runs per
        /// call. base.callBackWork runs after the step.
        /// </summary>
        protected override void callBackWork()
        {
            if (funFlag == FunFlag.IsQuery)
            {
                funFlag = FunFlag.IsNo;
                doLoadFormData();
            }

            if (funFlag == FunFlag.IsBind)
            {
                funFlag = FunFlag.IsNo;
                doBindData();
            }
            if (funFlag == FunFlag.IsSelect)
            {
                funFlag = FunFlag.IsNo;
                doLoadInfo();
            }

            base.callBackWork();
        }
        /// <summary>
        /// Binding comes before styling because the style methods address the generated ID and Name
        /// columns and then insert the check box column at index 0.
        /// </summary>
        private void doLoadFormData()
        {
            DGAttention.DataSource = DTAttention;
            setAttentionStyle();

            DGClient.DataSource = DTClient;
            setClientStyle();
        }

        /// <summary>
        /// Splits the width between the two upper group boxes and places the detail box below them.
        /// At the designer size 1060 x 690: iWidth = 530, both boxes are 520 wide with the client
        /// box at x 530, gbInfo is 1045 wide at y 464, DGInfoList is 895 wide, and the buttons sit
        /// at x 920.
        /// </summary>
        private void UReporterToInsitution_Load(object sender, EventArgs e)
        {
            int iWidth = this.Width / 2;
            gbReporter.Width = iWidth - 10;
            gbInsitutionList.Width = iWidth - 10;

            gbInsitutionList.Location = new Point(iWidth, 2);

            DGAttention.Width = gbReporter.Width - 20;
            DGClient.Width = gbInsitutionList.Width - 20;
            DGClient.Height = gbInsitutionList.Height - 20;

            DGAttention.Height = gbReporter.Height - 20;

            gbInfo.Width = this.Width - 15;
            gbInfo.Location = new Point(3, gbReporter.Height + 10);

            DGInfoList.Width = gbInfo.Width - 150;
            DGInfoList.Height = gbInfo.Height - 25;

            btnFree.Location = new Point(DGInfoList.Width + 25, gbInfo.Height - 50);
            btnBind.Location = new Point(DGInfoList.Width + 25, gbInfo.Height - 80);

            // The flag is set before RunOperation so that callBackWork finds IsQuery and binds
            // both tables through doLoadFormData.
            funFlag = FunFlag.IsQuery;
            LiProcess fun = new LiProcess(delegate
            {
                NameValueCollection args = new NameValueCollection();
                // 读取行业数据
                args.Set("List.Select", " id,attention as name ");
                args.Set("List.Table", " ctabattention ");
                // Tracking industries come from the media08 source through queryCommDBOther,
                // client industries from queryComm; both results are mapped to columns ID and
                // Name, which the style methods expect.
                DTAttention = objDB2.queryCommDBOther("media08", args, ClassUtil.ConvertStringToArray(
                   "ID,Name"));

                // 读取客户行业数据
                args.Clear();
                args.Set("List.Select", " industryid as id,industryname as name ");
                args.Set("List.Table", "  TabIndustry WHERE  industryid <> 'N' ");
                DTClient = objDB2.queryComm(args, ClassUtil.ConvertStringToArray(
                   "ID,Name"));
            });
            RunOperation(fun);
        }

        /// <summary>
        /// Repeats the width split of the load handler, but puts gbInfo against the bottom edge
        /// (height 690 and box height 213 give y 477) and leaves DGInfoList 100 pixels narrower
        /// than gbInfo instead of 150. Heights are left as they are.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            int iWidth = this.Width / 2;
            gbReporter.Width = iWidth - 10;
            gbInsitutionList.Width = iWidth - 10;
            DGAttention.Width = gbReporter.Width - 20;
            DGClient.Width = gbInsitutionList.Width - 20;

            gbInfo.Width = this.Width - 15;
            gbInfo.Location = new Point(5, this.Height - gbInfo.Height);
            DGInfoList.Width = gbInfo.Width - 100;

            btnFree.Location = new Point(DGInfoList.Width + 25, gbInfo.Height - 50);
            btnBind.Location = new Point(DGInfoList.Width + 25, gbInfo.Height - 80);
        }
        /// <summary>
        /// Stops with a message if either list is empty. Otherwise the delegate builds one key
        /// group for each client and tracking-industry pair and sends them all in one call.
        /// </summary>
        private void btnBing_Click(object sender, EventArgs e)
        {
            try
            {
                if (arrayListClient.Count == 0)
                {
                    MessageBox.Show("你没有选择客户行业");
                    return;
                }
                if (arrayListAttention.Count == 0)
                {
                    MessageBox.Show("你没有选择记者跟踪行业");
                    return;
                }
                C_Comm comm = new C_Comm();

                // Set before RunOperation so callBackWork later runs doBindData to report strRet.
                funFlag = FunFlag.IsBind;
                LiProcess fun = new LiProcess(delegate
                {
                    NameValueCollection args = new NameValueCollection();
                    // The counter also advances once per client. With 2 clients and 2 tracking
                    // industries the prefixes are ReporterList2, 3, 5 and 6.
                    int i = 0;
                    for (int iClient = 0; iClient < arrayListClient.Count; iClient++)
                    {
                        i++;
                        for (int iAtt = 0; iAtt < arrayListAttention.Count; iAtt++)
                        {
                            i++;
                            _Attention att = (_Attention)arrayListAttention[iAtt];
                            _Client client = (_Client)arrayListClient[iClient];
                            string strAttId = att.AttentionID;
                            string strAttName = att.AttentionName;
                            string strClientID = client.ClientID;
                            string strClientName = client.ClientName;
                            string strIP = comm.funReaderLocalIpString();
                            string UserID = C_Comm.UserLoginID;

                            // The tracking industry goes into the Reporter keys and the client
                            // industry into the Organization keys.
                            args.Set("ReporterList" + i.ToString() + ".ReporterID", strAttId);
                            args.Set("ReporterList" + i.ToString() + ".ReporterName", strAttName);
                            args.Set("ReporterList" + i.ToString() + ".OrganizationID", strClientID);
                            args.Set("ReporterList" + i.ToString() + ".OrganizationName", strClientName);
                            args.Set("ReporterList" + i.ToString() + ".IP", strIP);
                            // The user id sent comes from the application settings.
                            args.Set("ReporterList" + i.ToString() + ".UserID", Budget.Properties.Properties.Settings.Default.UserID);
                        }
                    }
                    // The whole pairing is sent in one request; doBindData shows the reply under
                    // IsBind.
                    strRet = objDB.updateAttentionToClientByEntity(args);
                });
                RunOperation(fun);


            }
            catch (Exception theException)
            {
                ThreadExceptionDialog d = new ThreadExceptionDialog(theException);
                d.Show();
            }

        }

        /// <summary>
        /// A reply made only of whitespace counts as failure. Otherwise it is split on '+' and
        /// empty pieces are dropped, so "a+b+" is shown as "a" and "b" on separate lines.
        /// </summary>
        private void doBindData()
        {
            if (strRet.Trim().Length > 0)
            {
                string strDes = "";
                string[] temp = strRet.Split(Char.Parse("+"));
                foreach (string t in temp)
                {
                    if (t != "")
                    {
                        strDes += t + "\n";
                    }
                }
                MessageBox.Show("成功信息如下:\n" + strDes, "提示");

            }
            else
            {
                MessageBox.Show("绑定失败");
            }
        }

        /// <summary>
        /// ID is hidden but kept, because the DGReporter handlers read it from each row. The
        /// inserted check box column is unbound, so its cells start as null; its name checkBox is
        /// what the click handlers compare ColumnIndex against.
        /// </summary>
        private void setAttentionStyle()
        {
            try
            {
                DGAttention.Columns["ID"].Visible = false;

                DGAttention.Columns["Name"].HeaderText = "       跟踪行业";
                DGAttention.Columns["Name"].Width = 350;
                DGAttention.Columns["Name"].ReadOnly = true;


                DataGridViewCheckBoxColumn dgcbox = new DataGridViewCheckBoxColumn();
                dgcbox.ReadOnly = false;
                dgcbox.Name = "checkBox";
                dgcbox.HeaderText = "  选择";
                dgcbox.Width = 80;
                dgcbox.ToolTipText = "选择";
                dgcbox.Visible = true;
                DGAttention.Columns.Insert(0, dgcbox);

                DGAttention.AllowUserToAddRows = false;
                DGAttention.AllowUserToDeleteRows = false;
                DGAttention.RowHeadersVisible = false;
                DGAttention.RowsDefaultCellStyle.BackColor = Color.White;
                DGAttention.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception theException)
            {
                ThreadExceptionDialog d = new ThreadExceptionDialog(theException);
                d.Show();
            }
        }
        /// <summary>
        /// Unlike the tracking grid, ID stays visible as the client code. FullRowSelect makes a
        /// click highlight the whole row.
        /// </summary>
        private void setClientStyle()
        {
            try
            {
                DGClient.Columns["ID"].HeaderText = "编号";
                DGClient.Columns["ID"].Width = 70;
                DGClient.Columns["ID"].ReadOnly = true;

                DGClient.Columns["Name"].HeaderText = "客户行业名称";
                DGClient.Columns["Name"].Width = 300;
                DGClient.Columns["Name"].ReadOnly = true ;


                DataGridViewCheckBoxColumn dgcbox = new DataGridViewCheckBoxColumn();
                dgcbox.ReadOnly = false;
                dgcbox.Name = "checkBox";
                dgcbox.HeaderText = "  选择";
                dgcbox.Width = 80;

                dgcbox.ToolTipText = "选择";
                dgcbox.Visible = true;
                DGClient.Columns.Insert(0, dgcbox);

                DGClient.AllowUserToAddRows = false;
                DGClient.AllowUserToDeleteRows = false;
                DGClient.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGClient.RowHeadersVisible = false;
                DGClient.RowsDefaultCellStyle.BackColor = Color.White;
                DGClient.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception theException)
            {
                ThreadExceptionDialog d = new ThreadExceptionDialog(theException);
                d.Show();
            }
        }
        private void setDGRStyle()
        {
            try
            {
                DGInfoList.Columns["ReporterID"].Visible = false;
                DGInfoList.Columns["ReporterID"].Width = 0;

                DGInfoList.Columns["ReporterName"].HeaderText = "联系人姓名";
                DGInfoList.Columns["ReporterName"].Width = 120;

                DGInfoList.Columns["Mobile"].HeaderText = "手机号";
                DGInfoList.Columns["Mobile"].Width = 120;

                DGInfoList.Columns["Sex"].HeaderText = "性别";
                DGInfoList.Columns["Sex"].Width = 80;


                DGInfoList.Columns["Time"].Width = 120;
                DGInfoList.Columns["Time"].HeaderText = "时间";
                DGInfoList.Columns["Time"].ReadOnly = true;


                DGInfoList.Columns["ID"].Width = 80;
                DGInfoList.Columns["ID"].HeaderText = "更新人";
                DGInfoList.Columns["ID"].ReadOnly = true;


                DataGridViewCheckBoxColumn dgcbox = new DataGridViewCheckBoxColumn();
                dgcbox.ReadOnly = false;
                dgcbox.Name = "checkBox";
                dgcbox.HeaderText = "选择";
                dgcbox.Width = 70;
                dgcbox.ToolTipText = "选择";
                dgcbox.Visible = true;
                DGInfoList.Columns.Insert(0, dgcbox);

                DGInfoList.AllowUserToAddRows = false;
                DGInfoList.AllowUserToDeleteRows = false;
                DGInfoList.RowHeadersVisible = false;
                DGInfoList.RowsDefaultCellStyle.BackColor = Color.White;
                DGInfoList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();

            }
        }
        /// <summary>
        /// Names and sizes the columns of the funLoadInfo select list. AttentionID stays hidden but
        /// is still read by DGInfoList_CellContentClick and funDoRemove, and the link table's own
        /// ID is hidden.
        /// </summary>
        private void setDGOStyle()
        {
            try
            {
                DGInfoList.Columns["ID"].Visible = false;
                DGInfoList.Columns["ClientID"].HeaderText = "客户编号";
                DGInfoList.Columns["ClientID"].Width = 100;
                DGInfoList.Columns["ClientID"].ReadOnly = true;

                DGInfoList.Columns["ClientName"].Width = 180;
                DGInfoList.Columns["ClientName"].HeaderText = "客户行业名称";
                DGInfoList.Columns["ClientName"].ReadOnly = true;

                DGInfoList.Columns["AttentionID"].HeaderText = "人数";
                DGInfoList.Columns["AttentionID"].Visible = false;

                DGInfoList.Columns["AttentionName"].Width = 180;
                DGInfoList.Columns["AttentionName"].HeaderText = "跟踪行业名称";
                DGInfoList.Columns["AttentionName"].ReadOnly = true;

                DGInfoList.Columns["InsertTime"].Width = 120;
                DGInfoList.Columns["InsertTime"].HeaderText = "绑定时间";
                DGInfoList.Columns["InsertTime"].ReadOnly = true;

                DGInfoList.Columns["UserID"].Width = 70;
                DGInfoList.Columns["UserID"].HeaderText = "工号";
                DGInfoList.Columns["UserID"].ReadOnly = true;

                DGInfoList.Columns["UserName"].Width = 80;
                DGInfoList.Columns["UserName"].HeaderText = "更新人";
                DGInfoList.Columns["UserName"].ReadOnly = true;

                DataGridViewCheckBoxColumn dgcbox = new DataGridViewCheckBoxColumn();
                dgcbox.ReadOnly = false;
                dgcbox.Name = "checkBox";
                dgcbox.HeaderText = "选择";
                dgcbox.Width = 60;
                dgcbox.ToolTipText = "选择";
                dgcbox.Visible = true;
                DGInfoList.Columns.Insert(0, dgcbox);

                DGInfoList.AllowUserToAddRows = false;
                DGInfoList.AllowUserToDeleteRows = false;

                DGInfoList.RowsDefaultCellStyle.BackColor = Color.White;
                DGInfoList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        private void setDGInsitutionStyle()
        {
            try
            {
                DGClient.Columns["OrganizationID"].Visible = false;
                DGClient.Columns["OrganizationID"].Width = 0;

                DGClient.Columns["OrganizationName"].HeaderText = "机构名称";
                DGClient.Columns["OrganizationName"].Width = 100;
                DGClient.Columns["OrganizationName"].ReadOnly = true;

                DGClient.Columns["MCount"].Width = 100;
                DGClient.Columns["MCount"].HeaderText = "点击数";
                DGClient.Columns["MCount"].ReadOnly = true;

                DGClient.Columns["MReporter_Count"].Width = 80;
                DGClient.Columns["MReporter_Count"].HeaderText = "绑定人数";
                DGClient.Columns["MReporter_Count"].ReadOnly = true;

                DGClient.Columns["FinishDate"].Width = 120;
                DGClient.Columns["FinishDate"].HeaderText = "完成日期";
                DGClient.Columns["FinishDate"].ReadOnly = true;


                DGClient.Columns["Organizationcoding"].Width = 0;
                DGClient.Columns["Organizationcoding"].Visible = false;

                DataGridViewCheckBoxColumn dgcbox = new DataGridViewCheckBoxColumn();
                dgcbox.ReadOnly = false;
                dgcbox.Name = "checkBox";
                dgcbox.HeaderText = "  选择";
                dgcbox.Width = 70;
                dgcbox.ToolTipText = "选择";
                dgcbox.Visible = true;
                DGClient.Columns.Insert(0, dgcbox);

                DGClient.AllowUserToAddRows = false;
                DGClient.AllowUserToDeleteRows = false;
                DGClient.RowsDefaultCellStyle.BackColor = Color.White;
                DGClient.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        /// <summary>
        /// Clears the columns first so that the check box column from the previous query is not
        /// kept when the new table is bound; the ticks of the previous list are dropped with it.
        /// </summary>
        private void doLoadInfo()
        {
            arrayListInfo.Clear();
            DGInfoList.Columns.Clear();
            DGInfoList.DataSource = DTSelect;
            setDGOStyle();
        }

        private void funLoadInfo(string strFlag, string strID)
        {
            try
            {
                LiProcess fun1 = null;
                LiProcess fun2 = null;
                // Doubles each single quote so the id stays inside the quoted literal of the where
                // clause; for example O'K becomes O''K. A null id becomes an empty string.
                string strSafeID = (strID ?? "").Replace("'", "''");
                
                // DGClient's table is read here, before the delegate runs, and the delegate
                // captures it to look up client names by ID.
                DataTable dtTemp = (DataTable)DGClient.DataSource;
                // "A" lists the links of one tracking industry; any other flag lists the links of
                // one client industry. gbInfo.Tag records which list is shown, 0 or 1.
                if (strFlag=="A")
                {
                    gbInfo.Text = "绑定客户行业信息";
                    gbInfo.Tag = "0";
                    funFlag = FunFlag.IsSelect;
                    if (fun1 == null)
                    fun1 = new LiProcess(delegate
                    {
                        NameValueCollection args = new NameValueCollection();
                        string temp = "ID,ClientID,ClientName,AttentionID,AttentionName,InsertTime,UserID,UserName ";
                        args.Set("List.Select", " CTabClientToAttention.ID,ClientID,'' as ClientName,AttentionID,attention as AttentionName,InsertTime,UserID,'' as UserName ");
                        args.Set("List.Table", " CTabClientToAttention left join ctabattention on ctabattention.id=CTabClientToAttention.attentionid where attentionid='" + strSafeID + "'");
                        DTSelect = objDB2.queryCommDBOther("media08", args, ClassUtil.ConvertStringToArray(temp));

                        string strTemp2, strUser;
                        
                        // For each link row, ClientName comes from the first DGClient row with the
                        // same ID and stays empty if none matches. UserName comes from one
                        // getUserNameByUserID call per row and stays empty when that call returns
                        // no rows.
                        foreach (DataRow dr in DTSelect.Rows)
                        {
                            strTemp2 = dr["ClientID"].ToString();
                            strUser = dr["UserID"].ToString();
                            foreach (DataRow dr2 in dtTemp.Rows)
                            {
                                if (strTemp2 == dr2["ID"].ToString())
                                {
                                    dr["ClientName"] = dr2["Name"].ToString();
                                    break;
                                }
                            }
                            DataTable dtUser = objDB.getUserNameByUserID(strUser);
                            if (dtUser.Rows.Count>0)
                                dr["UserName"] = dtUser.Rows[0]["Name"].ToString();
                        }
                    });
                    RunOperation(fun1);

                }
                else
                {
                    gbInfo.Text = "绑定跟踪行业信息";
                    gbInfo.Tag = "1";
                    funFlag = FunFlag.IsSelect;
                    if (fun2 == null)
                    fun2 = new LiProcess(delegate
                    {
                        NameValueCollection args = new NameValueCollection();
                        string temp = "ID,ClientID,ClientName,AttentionID,AttentionName,InsertTime,UserID,UserName ";
                        args.Set("List.Select", " CTabClientToAttention.ID,ClientID,'' as ClientName,AttentionID,attention as AttentionName,InsertTime,UserID,'' as UserName ");
                        // Same select and name filling as the A branch, but filtered on clientid.
                        args.Set("List.Table", " CTabClientToAttention left join ctabattention on ctabattention.id=CTabClientToAttention.attentionid where clientid='" + strSafeID + "'");
                        DTSelect = objDB2.queryCommDBOther("media08", args, ClassUtil.ConvertStringToArray(temp));
                        string strTemp2, strUser;
                        
                        foreach (DataRow dr in DTSelect.Rows)
                        {
                            strTemp2 = dr["ClientID"].ToString();
                            strUser = dr["UserID"].ToString();
                            foreach (DataRow dr2 in dtTemp.Rows)
                            {
                                if (strTemp2 == dr2["ID"].ToString())
                                {
                                    dr["ClientName"] = dr2["Name"].ToString();
                                    break;
                                }
                            }
                            DataTable dtUser = objDB.getUserNameByUserID(strUser);
                            if (dtUser.Rows.Count > 0)
                                dr["UserName"] = dtUser.Rows[0]["Name"].ToString();
                        }
                    });

                    RunOperation(fun2);
                }


            }
            catch (Exception theException)
            {
                ThreadExceptionDialog d = new ThreadExceptionDialog(theException);
                d.Show();
            }
        }

        private void DGInfoList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Runs directly, without RunOperation. Keys start at ReporterList0 and follow
        /// arrayListInfo order. Through the _EntityInfo mapping, ReporterID gets the AttentionID
        /// and OrganizationID the ClientID, and each entry is sent with Flag 0. A reply that is
        /// non-empty after trimming counts as success.
        /// </summary>
        private void btnFree_Click(object sender, EventArgs e)
        {
            try
            {
                if (arrayListInfo.Count > 0)
                {
                    NameValueCollection args = new NameValueCollection();
                    C_Comm comm = new C_Comm();
                    for (int i = 0; i < arrayListInfo.Count; i++)
                    {
                        _EntityInfo entInfo = (_EntityInfo)arrayListInfo[i];

                        args.Set("ReporterList" + i.ToString() + ".ReporterID", entInfo.EntityID);
                        args.Set("ReporterList" + i.ToString() + ".ReporterName", entInfo.AttentionName);
                        args.Set("ReporterList" + i.ToString() + ".OrganizationID", entInfo.EntityName);
                        args.Set("ReporterList" + i.ToString() + ".OrganizationName", entInfo.ClientName);
                        args.Set("ReporterList" + i.ToString() + ".UserID", Budget.Properties.Properties.Settings.Default.UserID);
                        args.Set("ReporterList" + i.ToString() + ".IP", comm.funReaderLocalIpString());
                        args.Set("ReporterList" + i.ToString() + ".Flag", "0");
                    }
                    string strTemp = objDB.delAttentionToClientByEntity(args);
                    if (strTemp.Trim().Length > 0)
                    {
                        funDoRemove(strTemp);
                    }
                    else
                    {
                        MessageBox.Show("解绑失败");
                    }
                }
                else
                {
                    MessageBox.Show("没有要解绑项");
                }

            }
            catch (Exception theException)
            {
                ThreadExceptionDialog d = new ThreadExceptionDialog(theException);
                d.Show();
            }

        }
        /// <summary>
        /// Shows the reply, then for each ticked entry deletes the first grid row whose AttentionID
        /// and ClientID both match, doing so through the row's DataRowView so the change reaches
        /// the bound DTSelect table.
        /// </summary>
        private void funDoRemove(string strDes)
        {
            try
            {
                MessageBox.Show(strDes);
                if (arrayListInfo.Count > 0)
                {
                    for (int i = 0; i < arrayListInfo.Count; i++)
                    {
                        _EntityInfo entInfo = (_EntityInfo)arrayListInfo[i];
                        string strTempID = entInfo.EntityID;
                        string strTempName = entInfo.EntityName;

                        foreach (DataGridViewRow dr in DGInfoList.Rows)
                        {
                            if (dr.Cells["AttentionID"].Value.ToString().Equals(strTempID))
                                if (dr.Cells["ClientID"].Value.ToString().Equals(strTempName))
                                    {
                                        ((DataRowView)dr.DataBoundItem).Delete();
                                        break;
                                    }
                        }
                    }
                }
                // Emptied after the removals so the next unbind starts from new ticks.
                arrayListInfo.Clear();
            }
            catch (Exception theException)
            {
                ThreadExceptionDialog d = new ThreadExceptionDialog(theException);
                d.Show();
            }
        }

        /// <summary>
        /// Toggles a client row's check box by hand and keeps arrayListClient in step with it.
        /// Header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void DGInsitution_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    DGAttention.ClearSelection();
                    DGInfoList.ClearSelection();
                    // Only the check box column toggles; clicks on other columns are handled by
                    // DGInsitution_CellMouseClick.
                    if (e.ColumnIndex == DGClient.Columns["checkBox"].Index)
                    {
                        string strCode = DGClient.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                        string strName = DGClient.Rows[e.RowIndex].Cells["Name"].Value.ToString();
                        string strTemp = "";
                        // A null cell, which is how every unbound check box cell starts, counts as
                        // unticked, so the first click ticks it.
                        if (DGClient.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null &&
                            bool.Parse(DGClient.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                        {
                            DGClient.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                            strTemp = "0";
                        }
                        else
                        {
                            DGClient.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                            strTemp = "1";
                        }
                        // Unticking removes only the first entry with this client ID; ticking
                        // appends a new one.
                        if (strTemp == "0")
                        {
                            if (arrayListClient.Count > 0)
                            {
                                for (int i = 0; i < arrayListClient.Count; i++)
                                {
                                    _Client client = (_Client)arrayListClient[i];
                                    if (client.ClientID == strCode)
                                    {
                                        arrayListClient.RemoveAt(i);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            _Client client;
                            client.ClientID = strCode;
                            client.ClientName = strName;
                            arrayListClient.Add(client);
                        }
                    }
                }
            }
            catch (Exception theException)
            {
                ThreadExceptionDialog d = new ThreadExceptionDialog(theException);
                d.Show();
            }
        }

        /// <summary>
        /// Toggles a link row's check box and keeps arrayListInfo in step with it. When a box is
        /// cleared, the entry is found by AttentionID and ClientID.
        /// </summary>
        private void DGInfoList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DGClient.ClearSelection();
                DGAttention.ClearSelection();
                if (e.ColumnIndex == DGInfoList.Columns["checkBox"].Index)
                {
                    // 跟踪行业编号
                    string strCode = DGInfoList.Rows[e.RowIndex].Cells["AttentionID"].Value.ToString();
                    string strCode2 = DGInfoList.Rows[e.RowIndex].Cells["ClientID"].Value.ToString();
                    string strCode3 = DGInfoList.Rows[e.RowIndex].Cells["ClientName"].Value.ToString();
                    string strCode4 = DGInfoList.Rows[e.RowIndex].Cells["AttentionName"].Value.ToString();
                    string strTemp = "";
                    if (DGInfoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null &&
                        bool.Parse(DGInfoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                    {
                        DGInfoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        strTemp = "0";
                    }
                    else
                    {
                        DGInfoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        strTemp = "1";
                    }
                    if (strTemp == "0")
                    {
                        if (arrayListInfo.Count > 0)
                        {
                            for (int i = 0; i < arrayListInfo.Count; i++)
                            {
                                _EntityInfo entInfo = (_EntityInfo)arrayListInfo[i];
                                if (entInfo.EntityID == strCode && entInfo.EntityName == strCode2)
                                {
                                    arrayListInfo.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // All four values come from the clicked row; ClientName and AttentionName
                        // are carried only to fill the name keys of the unbind request.
                        _EntityInfo entInfo = new _EntityInfo();
                        entInfo.EntityID = strCode;
                        entInfo.EntityName = strCode2;
                        entInfo.ClientName = strCode3;
                        entInfo.AttentionName = strCode4;
                        arrayListInfo.Add(entInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same toggling as DGInsitution_CellContentClick, but on the tracking grid and
        /// arrayListAttention, and without the exception dialog.
        /// </summary>
        private void DGReporter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DGClient.ClearSelection();
                DGInfoList.ClearSelection();
                if (e.ColumnIndex == DGAttention.Columns["checkBox"].Index)
                {
                    string strCode = DGAttention.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                    string strName = DGAttention.Rows[e.RowIndex].Cells["Name"].Value.ToString();
                    string strTemp = "";
                    if (DGAttention.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null &&
                        bool.Parse(DGAttention.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                    {
                        DGAttention.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        strTemp = "0";
                    }
                    else
                    {
                        DGAttention.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        strTemp = "1";
                    }
                    if (strTemp == "0")
                    {
                        if (arrayListAttention.Count > 0)
                        {
                            for (int i = 0; i < arrayListAttention.Count; i++)
                            {
                                _Attention att = (_Attention)arrayListAttention[i];
                                if (att.AttentionID == strCode)
                                {
                                    arrayListAttention.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        _Attention att;
                        att.AttentionID = strCode;
                        att.AttentionName = strName;
                        arrayListAttention.Add(att);
                    }
                }
            }
        }

        /// <summary>
        /// A click outside the check box column loads the links of the clicked tracking industry
        /// into DGInfoList. Header clicks are ignored.
        /// </summary>
        private void DGReporter_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DGClient.ClearSelection();
                DGInfoList.ClearSelection();
                if (e.ColumnIndex != DGAttention.Columns["checkBox"].Index)
                {
                    string strTemp = DGAttention.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                    funLoadInfo("A", strTemp);
                }
            }
        }

        /// <summary>
        /// Loads the links of the clicked client industry with flag B; check box clicks are left to
        /// DGInsitution_CellContentClick.
        /// </summary>
        private void DGInsitution_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    DGAttention.ClearSelection();
                    DGInfoList.ClearSelection();
                    if (e.ColumnIndex != DGClient.Columns["checkBox"].Index)
                    {
                        string strTemp = DGClient.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                        funLoadInfo("B", strTemp);
                    }
                }
            }
            catch (Exception theException)
            {
                ThreadExceptionDialog d = new ThreadExceptionDialog(theException);
                d.Show();
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing, then the base control.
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
        /// Wires DGAttention to the DGReporter_* handlers, DGClient to the DGInsitution_* handlers,
        /// DGInfoList to the DGInfoList_* handlers, btnBind to btnBing_Click, btnFree to
        /// btnFree_Click and Load to UReporterToInsitution_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbReporter = new System.Windows.Forms.GroupBox();
            this.DGAttention = new System.Windows.Forms.DataGridView();
            this.gbInsitutionList = new System.Windows.Forms.GroupBox();
            this.DGClient = new System.Windows.Forms.DataGridView();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.DGInfoList = new System.Windows.Forms.DataGridView();
            this.btnBind = new System.Windows.Forms.Button();
            this.btnFree = new System.Windows.Forms.Button();
            this.gbReporter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGAttention)).BeginInit();
            this.gbInsitutionList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGClient)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGInfoList)).BeginInit();
            this.SuspendLayout();
            // 
            // gbReporter
            // 
            this.gbReporter.Controls.Add(this.DGAttention);
            this.gbReporter.Location = new System.Drawing.Point(3, 3);
            this.gbReporter.Name = "gbReporter";
            this.gbReporter.Size = new System.Drawing.Size(489, 454);
            this.gbReporter.TabIndex = 0;
            this.gbReporter.TabStop = false;
            this.gbReporter.Text = "跟踪行业列表";
            // 
            // DGAttention
            // 
            this.DGAttention.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGAttention.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGAttention.Location = new System.Drawing.Point(5, 15);
            this.DGAttention.Name = "DGAttention";
            this.DGAttention.RowTemplate.Height = 23;
            this.DGAttention.Size = new System.Drawing.Size(476, 433);
            this.DGAttention.TabIndex = 0;
            this.DGAttention.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGReporter_CellMouseClick);
            this.DGAttention.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGReporter_CellContentClick);
            // 
            // gbInsitutionList
            // 
            this.gbInsitutionList.Controls.Add(this.DGClient);
            this.gbInsitutionList.Location = new System.Drawing.Point(498, 3);
            this.gbInsitutionList.Name = "gbInsitutionList";
            this.gbInsitutionList.Size = new System.Drawing.Size(489, 455);
            this.gbInsitutionList.TabIndex = 0;
            this.gbInsitutionList.TabStop = false;
            this.gbInsitutionList.Text = "客户行业列表";
            // 
            // DGClient
            // 
            this.DGClient.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGClient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGClient.Location = new System.Drawing.Point(5, 15);
            this.DGClient.Name = "DGClient";
            this.DGClient.RowTemplate.Height = 23;
            this.DGClient.Size = new System.Drawing.Size(387, 433);
            this.DGClient.TabIndex = 0;
            this.DGClient.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGInsitution_CellMouseClick);
            this.DGClient.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGInsitution_CellContentClick);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.DGInfoList);
            this.gbInfo.Controls.Add(this.btnBind);
            this.gbInfo.Controls.Add(this.btnFree);
            this.gbInfo.Location = new System.Drawing.Point(3, 462);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(916, 213);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "详细绑定信息";
            // 
            // DGInfoList
            // 
            this.DGInfoList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGInfoList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGInfoList.Location = new System.Drawing.Point(7, 17);
            this.DGInfoList.Name = "DGInfoList";
            this.DGInfoList.RowTemplate.Height = 23;
            this.DGInfoList.Size = new System.Drawing.Size(387, 175);
            this.DGInfoList.TabIndex = 0;
            this.DGInfoList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGInfoList_CellMouseClick);
            this.DGInfoList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGInfoList_CellContentClick);
            // 
            // btnBind
            // 
            this.btnBind.Location = new System.Drawing.Point(797, 150);
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new System.Drawing.Size(63, 23);
            this.btnBind.TabIndex = 1;
            this.btnBind.Text = "绑定";
            this.btnBind.UseVisualStyleBackColor = true;
            this.btnBind.Click += new System.EventHandler(this.btnBing_Click);
            // 
            // btnFree
            // 
            this.btnFree.Location = new System.Drawing.Point(797, 179);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(63, 23);
            this.btnFree.TabIndex = 1;
            this.btnFree.Text = "解绑";
            this.btnFree.UseVisualStyleBackColor = true;
            this.btnFree.Click += new System.EventHandler(this.btnFree_Click);
            // 
            // UAttentionToClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbInsitutionList);
            this.Controls.Add(this.gbReporter);
            this.Controls.Add(this.gbInfo);
            this.Name = "UAttentionToClient";
            this.Size = new System.Drawing.Size(1060, 690);
            this.Load += new System.EventHandler(this.UReporterToInsitution_Load);
            this.gbReporter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGAttention)).EndInit();
            this.gbInsitutionList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGClient)).EndInit();
            this.gbInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGInfoList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
