/*
 * Gives a dialog for creating or editing a named collection owned by the current user, tied to
 * chosen industries and clients. The two multiline boxes keep their selections in Tag as an
 * ArrayList of string pairs {id, name}, while Text shows the names, each followed by a comma.
 * Selector dialogs fill those boxes, and choosing industries again drops clients whose industry is
 * no longer chosen. Callers set funFlag, and strIID for edits, before showing the form. Load then
 * prefills an existing record, and OK validates and writes an insert or an update of the group row
 * and its properties row, each followed by a log row.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Specialized;
using PelsaVia.DBWeb;
using Budget.Properties.Properties;
using Budget.MediaSystem.Connection.USubModel;


namespace PelsaVia.MediaSystem.Connection.USubModel
{
    /// <summary>
    /// 添加或修改收藏夹信息
    /// </summary>
    public class FrmAddMyGroup : System.Windows.Forms.Form
    {
        /// <summary>
        /// 标识该开窗是增加或修改
        /// </summary>
        public enum Flag
        {
            IsUpdagte,//修改
            IsNo,//为空
            IsInsert,//增加项
            IsQuery//查询
        }

        #region 定义变量
        /// <summary>
        /// Used for the SELECT lookups through queryCommDBOther, while objDB below carries the
        /// inserts and updates; both take their SQL pieces in a NameValueCollection under keys such
        /// as List.Select, List.Table, List.Insert and List.Update.
        /// </summary>
        DBReadDataFace objDB2 = new DBReadDataFace();
        UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
        /// <summary>
        /// 收藏夹ID
        /// </summary>
        public string strIID = "";

        /// <summary>
        /// Chooses what Load and OK do: IsInsert and IsUpdagte select the database paths, and with
        /// any other value Load keeps the blank form and OK only runs the input check.
        /// </summary>
        public Flag funFlag = Flag.IsNo;
        #endregion

        #region 窗体组建
        private Label label1;
        private Label label2;
        private TextBox txtGroupName;
        private TextBox txtDescribe;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label3;
        private TextBox txtIndustryID;
        private Label label4;
        private TextBox txtClientID;
        private Panel panel1;
        private LiMyButton.LiButton btnOk;
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// 新添自定义收藏夹
        /// </summary>
        public FrmAddMyGroup()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 检查是否输入有空值
        /// </summary>
        /// <returns></returns>
        int CheckIsOk()
        {
            int i = 0;
            
            return i;
        }

        /// <summary>
        /// 转义 SQL 字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static string SqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // it's becomes it''s; null yields an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 客户选择控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtClientID_Click(object sender, System.EventArgs e)
        {
            funSelectClientID();
        }
        /// <summary>
        /// 行业选择控件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIndustryID_Click(object sender, EventArgs e)
        {
            funSelectIndustryID();
            funRemoveItemInClient(txtClientID.Tag == null ? new ArrayList() : txtClientID.Tag as ArrayList);
        }

        /// <summary>
        /// 如果火墙选择停用了，则选择的客户中停用的客户就把删除
        /// </summary>
        /// <param name="arrayList">选择的客户</param>
        void funRemoveItemInClient(ArrayList arrayList)
        {
            // j marks whether the current client's industry was found among the selected
            // industries, and it is reset for each client.
            int j = 0;
            for (int i = 0; i < arrayList.Count; i++)
            {
                j = 0;
                // The client id is taken as parts joined by '-', and the second part is used as
                // its industry id; e.g. "7-3" gives "3", while an id without '-' gives an empty
                // string and so matches only an industry whose id is empty.
                string strForClientID = (arrayList[i] as string[])[0].Split('-').Length > 1 ? (arrayList[i] as string[])[0].Split('-')[1] : "";
                // The industry selection is read on each pass, and a missing Tag counts as no
                // industries, in which case every client is removed.
                ArrayList arrayIndustry = (txtIndustryID.Tag == null ? new ArrayList() : txtIndustryID.Tag as ArrayList);
                for (int k = 0; k < arrayIndustry.Count; k++)
                {
                    if ((strForClientID.Equals((arrayIndustry[k] as string[])[0])))
                    {
                        j = 1;
                        break;
                    }
                }
                if (j == 0)//没有找到该客户关联的行业出现，则认为该关联停用处理
                {
                    // Removing shifts the next entry into slot i, so i is stepped back to check
                    // that entry on the next pass instead of skipping it.
                    arrayList.RemoveAt(i);
                    i--;
                }
            }
            // The pruned list is stored back and the display is rebuilt from it so Text and Tag
            // stay in step, each name followed by a comma.
            txtClientID.Tag = arrayList;
            txtClientID.Clear();
            for (int i = 0; i < (txtClientID.Tag as ArrayList).Count; i++)
            {
                txtClientID.Text += ((txtClientID.Tag as ArrayList)[i] as string[])[1] + ",";
            }

        }

        /// <summary>
        /// 选择广告行业
        /// </summary>
        void funSelectIndustryID()
        {
            // Hands the current industry list to the selector as its starting choice and, after
            // the modal dialog closes, takes the list it holds back as the new selection.
            FrmSelectIndustry frmSelectIndustry1 = new FrmSelectIndustry();
            frmSelectIndustry1.arrayList = (txtIndustryID.Tag == null ? new ArrayList() : txtIndustryID.Tag as ArrayList);
            frmSelectIndustry1.ShowDialog();
            txtIndustryID.Tag = frmSelectIndustry1.arrayList;
            frmSelectIndustry1.Dispose();
            // Text is rebuilt from Tag so the box shows the chosen names in list order with a
            // trailing comma, e.g. "A,B,".
            txtIndustryID.Clear();
            for (int i = 0; i < (txtIndustryID.Tag as ArrayList).Count; i++)
            {
               txtIndustryID.Text += ((txtIndustryID.Tag as ArrayList)[i] as string[])[1] + ",";
            }
        }
        void funSelectClientID()
        {
            try
            {
                // Clients are offered only for chosen industries, so the selector does not open
                // until the industry box shows something.
                if (txtIndustryID.Text.Trim().Length == 0)
                {
                    MessageBox.Show("没有选择行业");
                    return;
                }
                //选择行业后的先筛选客户，然后选择了可选客户之后再选择联系人
                string strIndID = "";
                // Builds a quoted, comma-separated id list for the client selector, e.g. ids 3 and
                // 8 give '3','8' once the next line cuts the final comma.
                for (int i = 0; i < (txtIndustryID.Tag as ArrayList).Count; i++)
                {
                    strIndID = strIndID + "'" + ((txtIndustryID.Tag as ArrayList)[i] as string[])[0] + "',";
                }
                strIndID = strIndID.Substring(0, strIndID.Length - 1);
                FrmSelectClientID frmSelectClientID = new FrmSelectClientID();
                // Passes the current client list as the starting choice, reads the updated list
                // back after the dialog closes, then refreshes Text from it.
                frmSelectClientID.arrayList = (txtClientID.Tag == null ? new ArrayList() : txtClientID.Tag as ArrayList);
                frmSelectClientID.strProID = strIndID;
                frmSelectClientID.ShowDialog();
                txtClientID.Tag = frmSelectClientID.arrayList;
                frmSelectClientID.Dispose();
                txtClientID.Clear();
                for (int i = 0; i < (txtClientID.Tag as ArrayList).Count; i++)
                {
                    txtClientID.Text += ((txtClientID.Tag as ArrayList)[i] as string[])[1] + ",";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wired to the industry box's MouseClick. The industry choice is updated first so that the
        /// pruning step compares the clients against the new industries.
        /// </summary>
        private void txtIndustryID_MouseClick(object sender, MouseEventArgs e)
        {
            funSelectIndustryID();
            funRemoveItemInClient(txtClientID.Tag == null ? new ArrayList() : txtClientID.Tag as ArrayList);
        }

        /// <summary>
        /// Wired to the client box's MouseClick and opens the client selector.
        /// </summary>
        private void txtClientID_MouseClick(object sender, MouseEventArgs e)
        {
            funSelectClientID();
        }

        /// <summary>
        /// 添加收藏夹信息 返回0可以提交，返回1则为没有通过检测
        /// </summary>
        /// <returns></returns>
        int checkInfo()
        {
            // Checks name, industries and clients in that order, focuses the first empty box and
            // returns 1. Only the displayed Text is checked, not the lists in Tag.
            if (txtGroupName.Text.Trim().Length == 0)
            {
                txtGroupName.Focus();
                return 1;
            }
            else if (txtIndustryID.Text.Trim().Length == 0)
            {
                txtIndustryID.Focus();
                return 1;
            }
            else if (txtClientID.Text.Trim().Length == 0)
            {
                txtClientID.Focus();
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// 收藏夹确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click_1(object sender, EventArgs e)
        {
            // Validation comes first, so nothing is written while any of the three required boxes
            // is blank.
            if (checkInfo() == 1)
            {
                MessageBox.Show("输入信息不能为空或不准确，请重新输入");
                return;
            }
            try
            {
                // The name, description and user id, and every id and name piece below, are
                // escaped before being spliced into the SQL text.
                string groupname = SqlEscape(txtGroupName.Text.Trim());
                string groupdescribe = SqlEscape(txtDescribe.Text.Trim());
                ArrayList arrayIndustryID = (txtIndustryID.Tag == null ? new ArrayList() : txtIndustryID.Tag as ArrayList);
                ArrayList arrayClientID = (txtClientID.Tag == null ? new ArrayList() : txtClientID.Tag as ArrayList);

                string username = SqlEscape(Settings.Default.UserID);
                string indid = "";
                string indname = "";
                string cliid = "";
                string cliname = "";

                // Flattens each list into comma-terminated strings stored in single columns, e.g.
                // industries {3,A} and {8,B} give indid "3,8," and indname "A,B,"; Load splits
                // these back into pairs.
                for (int i = 0; i < arrayIndustryID.Count; i++)
                {
                    indid = indid + SqlEscape((arrayIndustryID[i] as string[])[0]) + ",";
                    indname = indname + SqlEscape((arrayIndustryID[i] as string[])[1]) + ",";
                }
                for (int i = 0; i < arrayClientID.Count; i++)
                {
                    cliid = cliid + SqlEscape((arrayClientID[i] as string[])[0]) + ",";
                    cliname = cliname + SqlEscape((arrayClientID[i] as string[])[1]) + ",";
                }

                if (funFlag == Flag.IsInsert)
                {
                    try
                    {
                        string endflag = "";

                        #region 查询名称是否重复新增
                        NameValueCollection strSql = new NameValueCollection();
                        strSql.Set("List.Select", "IID");
                        strSql.Set("List.Table", "ctabmygroup where memberid='" + username + "' and groupname='" + groupname + "'");
                        // Looks for a group with the same name for this user first, so this form
                        // does not create a second one; the IID lookup after the insert relies on
                        // that.
                        DataTable backTB = objDB2.queryCommDBOther("media08", strSql, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray("IID"));

                        if (backTB.Rows.Count > 0)
                        {
                            MessageBox.Show("您已经添加过该名称的圈子");
                            return;
                        }
                        #endregion

                        string insertStr = "insert into ctabmygroup(groupname,memberid,mydescribe) values('" + groupname + "','" + username + "','" + groupdescribe + "')";
                        strSql.Clear();
                        strSql.Set("List.Insert", insertStr);
                        // insertBase returns its result as text, and only "1" counts as success;
                        // any other value skips the properties and log rows.
                        string returnregInfo = objDB.insertBase(strSql).Trim();
                        if (returnregInfo == "1")
                        {
                            MessageBox.Show("新增成功");

                            strSql.Clear();
                            backTB.Clear();
                            strSql.Set("List.Select", "IID");
                            strSql.Set("List.Table", "ctabmygroup where memberid='" + username + "' and groupname='" + groupname + "'");
                            // The new row's IID is read back by member and name because the insert
                            // returns no id. Rows[0] assumes the just-inserted row is found.
                            backTB = objDB2.queryCommDBOther("media08", strSql, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray("IID"));

                            string strID = backTB.Rows[0]["IID"].ToString();
                            strSql.Clear();

                            // The properties row is linked to the group through GID, which is set
                            // to that IID, and the flattened lists are written as quoted strings.
                            strSql.Set("List.Insert", "insert into CTabMyGroupProperties(GID,IndustryID,ClientID,IndustryName,ClientName) values(" + strID + ",'" + indid + "','" + cliid + "','" + indname + "','" + cliname + "')");
                            endflag = objDB.insertBase(strSql).Trim();
                            // A log row records the add with the new IID, group name and user, and
                            // its result is not checked.
                            string strLog = "insert into updatelog(Type,Tablecname,tableename,objectid,objectname,update_id) values('增加','我的圈子','ctabmygroup','" + strID + "','" + groupname + "','" + username + "') ";
                            strSql.Clear();
                            strSql.Set("List.Insert", strLog);
                            objDB.insertBase(strSql);
                            // The dialog closes only when the properties row was written;
                            // otherwise it stays open after the success message.
                            if (endflag == "1")
                            {
                                this.Close(); 
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("出异常了\n" + ex.Message.ToString());
                    }

                }
                if (funFlag == Flag.IsUpdagte)
                {
                    #region 更新ctabmygroup 表
                    // Updates the existing group identified by strIID, which the caller must have
                    // set.
                    string strUpRowinfo = "update ctabmygroup set groupname='" + groupname + "',mydescribe='" + groupdescribe + "' where iid=" + strIID;
                    NameValueCollection strSql = new NameValueCollection();
                    strSql.Set("List.Update", strUpRowinfo);
                    string returnregInfo = objDB.updateBase(strSql).Trim();
                    #endregion
                    if (returnregInfo == "1")
                    {
                        MessageBox.Show("更新成功");

                        #region 更新 CTabMyGroupProperties 表
                        strSql.Clear();
                        // The properties row is matched by gid to the same strIID and overwritten
                        // with the current selections.
                        strSql.Set("List.Update", "update CTabMyGroupProperties set IndustryID='" + indid + "', ClientID='" + cliid + "',IndustryName='" + indname + "',ClientName='" + cliname + "' where gid=" + strIID);
                        string endflag = objDB.updateBase(strSql).Trim();
                        // Logged as an update with the same fields as an add, and the form stays
                        // open afterwards.
                        string strLog = "insert into updatelog(Type,Tablecname,tableename,objectid,objectname,update_id) values('更新','我的圈子','ctabmygroup','" + strIID + "','" + groupname + "','" + username + "') ";

                        strSql.Clear();
                        strSql.Set("List.Insert", strLog);
                        objDB.insertBase(strSql);
                        #endregion
                    }

                }
            }
            catch (Exception ex)
            {
                // Reports any failure while building or running the statements, except on the
                // insert path, whose own catch reports its errors.
                MessageBox.Show("出异常了" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddMyGroup_Load(object sender, EventArgs e)
        {
            if (funFlag == Flag.IsInsert)
            {
            }
            // Only edits load data; a new group starts from the blank designer form.
            if (funFlag == Flag.IsUpdagte)
            {
                try
                {
                    this.Text = "修改收藏夹信息";
                    btnOk.ButtonText = "修改";
                    NameValueCollection strSql = new NameValueCollection();
                    strSql.Set("List.Select", "GroupName,Mydescribe,IndustryID,ClientID,IndustryName,ClientName");
                    // A left join on gid returns the group's name and description even when it has
                    // no properties row, and only the first row is used.
                    strSql.Set("List.Table", "ctabmygroup left join ctabmygroupproperties on ctabmygroupproperties.gid=ctabmygroup.iid where iid=" + strIID);
                    DataTable dtInfo = objDB2.queryCommDBOther("media08", strSql, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray("GroupName,Mydescribe,IndustryID,ClientID,IndustryName,ClientName"));

                    txtGroupName.Text = dtInfo.Rows[0]["GroupName"].ToString();
                    txtDescribe.Text = dtInfo.Rows[0]["Mydescribe"].ToString();
                    string tmpInds = dtInfo.Rows[0]["IndustryID"].ToString();
                    // Ids and names are split on ',' and paired by position, so the two columns
                    // must hold the same number of entries. The trailing comma from the flattening
                    // leaves an empty last piece, which the != "" check drops, e.g. "3,8," gives
                    // two pairs.
                    string[] strInd = tmpInds.Split(',');
                    string tmp1Inds = dtInfo.Rows[0]["IndustryName"].ToString();
                    string[] strInd1 = tmp1Inds.Split(',');
                    string tmpCliNames = dtInfo.Rows[0]["ClientID"].ToString();
                    string[] strClient = tmpCliNames.Split(',');
                    string tmp1CliNames = dtInfo.Rows[0]["ClientName"].ToString();
                    string[] strClient1 = tmp1CliNames.Split(',');
                    ArrayList arrayInd = new ArrayList();
                    ArrayList arrayClient = new ArrayList();
                    for (int i = 0; i < strInd.Length; i++)
                    {
                        if (strInd[i] != "")
                        {
                            arrayInd.Add(new string[] { strInd[i], strInd1[i] });
                        }
                    }
                    for (int i = 0; i < strClient.Length; i++)
                    {
                        if (strClient[i] != "")
                        {
                            arrayClient.Add(new string[] { strClient[i], strClient1[i] });
                        }
                    }
                    // Text takes the stored name strings as they are, since they already have the
                    // comma-terminated form that the selectors produce.
                    txtClientID.Text = dtInfo.Rows[0]["ClientName"].ToString();
                    txtClientID.Tag = arrayClient;
                    txtIndustryID.Text = dtInfo.Rows[0]["IndustryName"].ToString();
                    txtIndustryID.Tag = arrayInd;
                }
                catch (Exception)
                {
                }
            }

        }
        #region 清空资源
        /// <summary>
        /// Releases the designer components on explicit disposal, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.txtDescribe = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIndustryID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new LiMyButton.LiButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "收藏夹名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "收藏夹描述";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(71, 12);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(270, 21);
            this.txtGroupName.TabIndex = 0;
            // 
            // txtDescribe
            // 
            this.txtDescribe.Location = new System.Drawing.Point(71, 39);
            this.txtDescribe.Multiline = true;
            this.txtDescribe.Name = "txtDescribe";
            this.txtDescribe.Size = new System.Drawing.Size(270, 54);
            this.txtDescribe.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDescribe);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtGroupName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 105);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtClientID);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtIndustryID);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 105);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(362, 212);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "收藏夹属性";
            // 
            // txtClientID
            // 
            this.txtClientID.Location = new System.Drawing.Point(71, 81);
            this.txtClientID.Multiline = true;
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.Size = new System.Drawing.Size(270, 115);
            this.txtClientID.TabIndex = 1;
            this.txtClientID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtClientID_MouseClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(39, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "客户";
            // 
            // txtIndustryID
            // 
            this.txtIndustryID.Location = new System.Drawing.Point(71, 18);
            this.txtIndustryID.Multiline = true;
            this.txtIndustryID.Name = "txtIndustryID";
            this.txtIndustryID.Size = new System.Drawing.Size(270, 57);
            this.txtIndustryID.TabIndex = 0;
            this.txtIndustryID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtIndustryID_MouseClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "行业";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 317);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(362, 48);
            this.panel1.TabIndex = 6;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.ButtonColor = System.Drawing.Color.Silver;
            this.btnOk.ButtonText = "添加";
            this.btnOk.Location = new System.Drawing.Point(70, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 32);
            this.btnOk.TabIndex = 0;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click_1);
            // 
            // FrmAddMyGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 365);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAddMyGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新添自定义收藏夹";
            this.Load += new System.EventHandler(this.FrmAddMyGroup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
