/*
 * Lets a user tick contacts and organizations in two search grids, bind every ticked contact to
 * every ticked organization, and then view or unbind existing bindings in a detail grid along the
 * bottom. All searches, loads, binds and unbinds go through UI.DBWeb.DBAllInfoRead, with
 * parameters passed as NameValueCollection keys. The two top grids can start from the shared lists
 * in UI.Comm.C_Comm, or from a caller-supplied DTSelect chosen by strFlag. Ticks are tracked in
 * three ArrayLists kept in step by the CellContentClick handlers, and every rebinding of a grid
 * empties its list, because the rebuilt grid has no ticks. Clicking a non-tick cell in a top grid
 * runs funLoadInfo, which records the clicked ID and the detail mode in gbInfo.Tag; btnFree_Click
 * needs both, so a detail load must come before an unbind.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PelsaVia.DBWeb;

namespace UI.Model
{
    /// <summary>
    /// The click handlers of each grid clear the selection highlight in the other two grids.
    /// Selection is separate from the ticks, which live in each grid's "checkBox" column and in the
    /// matching ArrayList.
    /// </summary>
    public class UReporterToInsitution : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Load lays out the five group boxes: two search boxes across the top, the two list boxes
        /// below them, and the detail box along the bottom edge.
        /// </summary>
        private System.Windows.Forms.GroupBox gBReporterSeach;
        private System.Windows.Forms.GroupBox gBInsitution;
        private System.Windows.Forms.GroupBox gbReporter;
        private System.Windows.Forms.GroupBox gbInsitutionList;
        private System.Windows.Forms.GroupBox gbInfo;
        /// <summary>
        /// Unbind button inside the detail box; Load and Refresh position it from the detail grid's
        /// width.
        /// </summary>
        private System.Windows.Forms.Button btnFree;
        /// <summary>
        /// Both bind buttons are wired to btnBing_Click, so either one binds the same ticked sets.
        /// </summary>
        private System.Windows.Forms.Button btnBing;
        private System.Windows.Forms.Button btnBing1;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtInsitution;
        private System.Windows.Forms.Button btnName;
        private System.Windows.Forms.Button btnInsitution;
        /// <summary>
        /// Contact grid. Its rows come from C_Comm, DTSelect or a name search, and its tick column
        /// feeds arrayListReporter.
        /// </summary>
        private System.Windows.Forms.DataGridView DGReporter;
        /// <summary>
        /// Organization grid. Its rows come from C_Comm, DTSelect or a name search, and its tick
        /// column feeds arrayListInsitution.
        /// </summary>
        private System.Windows.Forms.DataGridView DGInsitution;
        /// <summary>
        /// Detail grid. It shows either the organizations bound to one contact or the contacts
        /// bound to one organization, and its tick column feeds arrayListInfo.
        /// </summary>
        private System.Windows.Forms.DataGridView DGInfoList;
        // Variables
        ArrayList arrayListReporter = new ArrayList(); ArrayList arrayListInsitution = new ArrayList(); ArrayList arrayListInfo = new ArrayList();
        /// <summary>
        /// strFlag picks what Load shows. "0" replaces the contact grid with DTSelect, "2" replaces
        /// the organization grid, and the default "1" keeps the tables built from C_Comm. Both
        /// public fields must be set before the Load event to have any effect.
        /// </summary>
        public string strFlag = "1"; public DataTable DTSelect = new DataTable();
        /// <summary>
        /// Used only for the per-contact attention lookup in funLoadInfo, against the source named
        /// "media08".
        /// </summary>
        PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();
        /// <summary>
        /// The ID last loaded into the detail grid from the contact or organization side.
        /// funLoadInfo sets it and btnFree_Click reads it; an empty value makes btnFree_Click show
        /// its internal-error message.
        /// </summary>
        string strReporterID = "", strInsitutionID = "";
        /// <summary>
        /// Service object behind every search, detail load, bind and unbind call in this control.
        /// </summary>
        UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        // Construction
        public UReporterToInsitution()
        {
            // Creates and wires the child controls; Load then overwrites the sizes and positions
            // set here.
            InitializeComponent();
        }
        //--------------------------------------------------
        //            UserControl Load string
        //--------------------------------------------------
        private void UReporterToInsitution_Load(object sender, System.EventArgs e)
        {
            //获取使用控件区域（当前区域）
            int intwidth = (this.Width) / 2;
            // With the designer width of 991, intwidth is 495 by integer division. Each top box is
            // then 485 wide, the left one at x=5 and the right one at x=495, which leaves a
            // 10-pixel gap.
            gBReporterSeach.Width = intwidth - 10;
            gBInsitution.Width = intwidth - 10;
            gBReporterSeach.Location = new Point(5, 5);
            gBInsitution.Location = new Point(intwidth, 5);

            gbReporter.Width = intwidth - 10;
            gbInsitutionList.Width = intwidth - 10;
            // The list boxes sit directly under the search boxes; with a search-box height of 45
            // they start at y=50.
            gbReporter.Location = new Point(5, gBReporterSeach.Height + 5);
            gbInsitutionList.Location = new Point(intwidth, gBReporterSeach.Height + 5);

            // Grids are kept 20 pixels narrower and shorter than their boxes to leave room for the
            // frame and caption.
            DGReporter.Width = gbReporter.Width - 20;
            DGInsitution.Width = gbInsitutionList.Width - 20;
            DGInsitution.Height = gbInsitutionList.Height - 20;
            DGReporter.Height = gbReporter.Height - 20;

            // The detail box takes the height that is left. With the designer heights of 690
            // overall, 406 for the list and 45 for the search box, that is 690-406-45-15 = 224,
            // placed at y = 690-224-3 = 463.
            gbInfo.Height = this.Height - gbReporter.Height - gBReporterSeach.Height - 15;
            gbInfo.Width = this.Width - 15;
            gbInfo.Location = new Point(5, this.Height - gbInfo.Height - 3);
            
            // At width 991 the detail box is 976 wide, so the detail grid becomes 626 by 124, with
            // free space to its right for btnFree.
            DGInfoList.Width = gbInfo.Width - 350;
            DGInfoList.Height = gbInfo.Height - 100;

            // With those numbers btnFree lands at (651, 104), 25 pixels past the grid's right
            // edge.
            btnFree.Location = new Point(DGInfoList.Width + 25, gbInfo.Height - 120);

            // C_Comm.ArrayListReporter is a shared list filled elsewhere. When it has entries,
            // they are copied into a table whose column names are exactly the ones
            // setDGReporterStyleFlag looks up.
            if (UI.Comm.C_Comm.ArrayListReporter.Count > 0)
            {
                DataTable DT = new DataTable("ReporterCurrent");
                DT.Columns.Add("ReporterID", System.Type.GetType("System.String"));
                DT.Columns.Add("ReporterName", System.Type.GetType("System.String"));
                DT.Columns.Add("Mobile", System.Type.GetType("System.String"));
                DT.Columns.Add("Sex", System.Type.GetType("System.String"));
                DT.Columns.Add("Department", System.Type.GetType("System.String"));
                DT.Columns.Add("Duty", System.Type.GetType("System.String"));
                DT.Columns.Add("Number", System.Type.GetType("System.String"));
                DT.Columns.Add("Alignment", System.Type.GetType("System.String"));
                for (int i = 0; i < UI.Comm.C_Comm.ArrayListReporter.Count; i++)
                {
                    // Items must be C_Comm.ReporterInfo. Load has no try block, so a failing cast
                    // ends the handler at this point.
                    UI.Comm.C_Comm.ReporterInfo mediaReporterInfo = (UI.Comm.C_Comm.ReporterInfo)UI.Comm.C_Comm.ArrayListReporter[i];
                    DataRow DR = DT.NewRow();
                    DR["ReporterID"] = mediaReporterInfo.strReporterID;
                    DR["ReporterName"] = mediaReporterInfo.strReporterName;
                    DR["Sex"] = mediaReporterInfo.strSex;
                    DR["Department"] = mediaReporterInfo.strDepartment;
                    DR["Duty"] = mediaReporterInfo.strDuty;
                    DR["Number"] = mediaReporterInfo.strNumber;
                    DR["Mobile"] = mediaReporterInfo.strMobile;
                    DR["Alignment"] = mediaReporterInfo.strAlignment;
                    DT.Rows.Add(DR);
                }
                // Binding creates one column per table column. The style call then renames and
                // sizes them and inserts the tick column at index 0.
                DGReporter.DataSource = DT;
                setDGReporterStyleFlag();
            }
            // The organization grid is filled the same way, taking only the ID and name from each
            // C_Comm.MediaInfo.
            if (UI.Comm.C_Comm.ArrayListOrganization.Count > 0)
            {
                DataTable DT = new DataTable("MediaCurrent");
                DT.Columns.Add("OrganizationID", System.Type.GetType("System.String"));
                DT.Columns.Add("OrganizationName", System.Type.GetType("System.String"));
                for (int i = 0; i < UI.Comm.C_Comm.ArrayListOrganization.Count; i++)
                {
                        UI.Comm.C_Comm.MediaInfo mediaOrganizationInfo = (UI.Comm.C_Comm.MediaInfo)UI.Comm.C_Comm.ArrayListOrganization[i];
                        DataRow DR = DT.NewRow();
                        DR["OrganizationID"] = mediaOrganizationInfo.MediaID;
                        DR["OrganizationName"] = mediaOrganizationInfo.MediaName;
                        DT.Rows.Add(DR);
                }
                DGInsitution.DataSource = DT;
                setDGOrganizationStyleFlag();
            }
            // This runs after the C_Comm tables are bound, so a caller-supplied DTSelect takes
            // their place. Columns are cleared first, so the tick column added above is dropped
            // before the new binding and style call add their own.
            if (strFlag == "0")
            {
                DGReporter.Columns.Clear();
                DGReporter.DataSource = DTSelect;
                setDGReporterStyleFlag();
            }
            // For "2", DTSelect becomes the organization grid's source and must carry the
            // OrganizationID and OrganizationName columns that the style call looks up.
            if (strFlag == "2")
            {
                DGInsitution.DataSource = DTSelect;
                setDGOrganizationStyleFlag();
            }
        }
        //--------------------------------------------------
        //            UserControl Refresh
        //--------------------------------------------------
        public override void Refresh()
        {
            // Repeats the width part of the Load layout on each Refresh. The list-grid heights and
            // the detail-box height are left as they are, and the detail box is pinned to the
            // bottom edge without the 3-pixel margin that Load uses.
            base.Refresh();
            int intwidth = (this.Width) / 2;
            gBReporterSeach.Width = intwidth - 10;
            gBInsitution.Width = intwidth - 10;
            gBReporterSeach.Location = new Point(5, 5);
            gBInsitution.Location = new Point(intwidth, 5);
            gbReporter.Width = intwidth - 10;
            gbInsitutionList.Width = intwidth - 10;
            gbReporter.Location = new Point(5, gBReporterSeach.Height + 5);
            gbInsitutionList.Location = new Point(intwidth, gBReporterSeach.Height + 5);
            DGReporter.Width = gbReporter.Width - 20;
            DGInsitution.Width = gbInsitutionList.Width - 20;
            gbInfo.Width = this.Width - 15;
            gbInfo.Location = new Point(5, this.Height - gbInfo.Height);
            // The offsets here are 100 and 50, against 350 and 120 in Load; changing one method
            // does not change the other.
            DGInfoList.Width = gbInfo.Width - 100;
            btnFree.Location = new Point(DGInfoList.Width + 25, gbInfo.Height - 50);
        }
        //--------------------------------------------------
        //                    名字检索              
        //--------------------------------------------------
        private void btnName_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty box shows a message and leaves the grid as it is. Text made only of
                // spaces passes this check and is sent trimmed, so an empty name is searched.
                if (txtName.Text.Length > 0)
                {
                    // Columns are removed before rebinding so the tick column from an earlier
                    // style call does not stay next to the new one.
                    DGReporter.Columns.Clear();
                    NameValueCollection baseParam = new NameValueCollection();
                    baseParam.Set("ReporterList.ReporterName", txtName.Text.Trim());
                    DataTable dataTable = objDB.getResourceInfoByName(baseParam);
                    DGReporter.DataSource = dataTable;
                    // Search results must carry ReporterID, ReporterName, Mobile, Duty,
                    // Department, Sex and Number, but no Alignment. This style method's catch
                    // discards the exception, so a missing column stops the styling quietly.
                    setDGReporterStyle();
                    // The new rows start unticked, so the ticked-contact list is emptied to match
                    // the grid.
                    arrayListReporter.Clear();
                }
                else MessageBox.Show("没有填写姓名");
            }
            catch (System.Exception ex)
            {
                ThreadExceptionDialog threadED = new ThreadExceptionDialog(ex);
                threadED.Show();
            }
        }
        /// <summary>
        /// Empties the ticked-contact list without touching the grid's check boxes.
        /// </summary>
        private void ClearBind()
        {
            arrayListReporter.Clear();
        }

        /// <summary>
        /// Organization counterpart of btnName_Click. It sends the trimmed text under
        /// ReporterList.InsitutionName and then empties the ticked-organization list, because the
        /// rebuilt grid has no ticks.
        /// </summary>
        private void btnInsitution_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtInsitution.Text.Length > 0)
                {
                    DGInsitution.Columns.Clear();
                    NameValueCollection baseParam = new NameValueCollection();
                    baseParam.Set("ReporterList.InsitutionName", txtInsitution.Text.Trim());
                    DataTable dataTable = objDB.getOrganizationInfoByName(baseParam);
                    DGInsitution.DataSource = dataTable;
                    // The result table must hold OrganizationID, OrganizationName, MCount,
                    // MReporter_Count, FinishDate and Organizationcoding for the styling to
                    // complete.
                    setDGInsitutionStyle();
                    arrayListInsitution.Clear();
                }
                else MessageBox.Show("没有填写姓名");
            }
            catch (System.Exception ex)
            {
                ThreadExceptionDialog threadED = new ThreadExceptionDialog(ex);
                threadED.Show();
            }
        }

        /// <summary>
        /// Binds every ticked contact to every ticked organization in one service call. Both lists
        /// must be non-empty; the organization list is checked first, so with nothing ticked only
        /// the missing-resource message appears.
        /// </summary>
        private void btnBing_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (arrayListInsitution.Count == 0)
                {
                    MessageBox.Show("你没有选择资源"); return;
                }
                if (arrayListReporter.Count == 0)
                {
                    MessageBox.Show("你没有选择联系人"); return;
                }
                UI.Comm.C_Comm objCommon = new UI.Comm.C_Comm();
                NameValueCollection baseParam = new NameValueCollection();
                // m numbers the keys. It rises once per organization and once per pair, so the
                // numbers have gaps: with two organizations and two contacts, the pairs use
                // ReporterList2, 3, 5 and 6.
                int m = 0;
                for (int j = 0; j < arrayListInsitution.Count; j++)
                {
                    m++;
                    #region instructions
                    for (int i = 0; i < arrayListReporter.Count; i++)
                    {
                        m++;
                        // Both ArrayLists hold boxed structs, so each cast unboxes a copy; the
                        // outer item is read again on every inner pass.
                        _Reporter objReporter = (_Reporter)arrayListReporter[i];
                        _Insitution objInsitution = (_Insitution)arrayListInsitution[j];
                        // These locals hide the fields strReporterID and strInsitutionID inside
                        // the loop; the fields are not changed here.
                        string strReporterID = objReporter.ReporterID, strReporterName = objReporter.ReporterName,
                            strInsitutionID = objInsitution.InsitutionID, strInsitutionName = objInsitution.InsitutionName,
                        tempstrIP = objCommon.funReaderLocalIpString(), tempstrUserID = UI.Comm.C_Comm.UserLoginID;
                        baseParam.Set("ReporterList" + m + ".ReporterID", strReporterID);
                        baseParam.Set("ReporterList" + m + ".ReporterName", strReporterName);
                        baseParam.Set("ReporterList" + m + ".OrganizationID", strInsitutionID);
                        baseParam.Set("ReporterList" + m + ".OrganizationName", strInsitutionName);
                        // The local IP is looked up again for every pair.
                        baseParam.Set("ReporterList" + m + ".IP", tempstrIP);
                        // The UserID key takes the saved application setting, not the
                        // C_Comm.UserLoginID value read above.
                        baseParam.Set("ReporterList" + m + ".UserID", Budget.Properties.Properties.Settings.Default.UserID);
                    }
                    #endregion
                }
                // A non-empty reply is treated as success text whose entries are separated by "+".
                // An empty or whitespace-only reply shows the failure message.
                string strmessage = objDB.updateReporterToOrganizationByEntity(baseParam);
                if (strmessage.Trim().Length > 0)
                {
                    string strOne = "";
                    // Empty pieces from leading, trailing or doubled separators are skipped. For
                    // example, "a+b+" is shown as "a\nb\n" under the success heading.
                    string[] sArray = strmessage.Split(new char[] { char.Parse("+") });
                    foreach (string i in sArray)
                    {
                        if (i != "")
                            strOne = strOne + i + "\n";
                    }
                    MessageBox.Show("成功信息如下:\n" + strOne, "提示");
                }
                else MessageBox.Show("绑定失败"); 
            }
            catch (System.Exception ex)
            {
                // Any failure, including a failing cast or a null reply, is shown in a non-modal
                // exception dialog instead of reaching the caller.
                ThreadExceptionDialog threadED = new ThreadExceptionDialog(ex);
                threadED.Show();
            }
        }
        #region SetDGStyleFlag

        /// <summary>
        /// Styles the organization grid after the C_Comm or DTSelect table is bound: it hides the
        /// ID, labels the name and inserts the tick column. A missing column raises an exception
        /// that is shown in a dialog, and the steps after it do not run.
        /// </summary>
        private void setDGOrganizationStyleFlag()
        {
            try
            {
                DGInsitution.Columns["OrganizationID"].Visible = false;

                DGInsitution.Columns["OrganizationName"].HeaderText = "资源名称";
                DGInsitution.Columns["OrganizationName"].Width = 200;
                DGInsitution.Columns["OrganizationName"].ReadOnly = true;

                // The tick column is named "checkBox"; every click handler finds it by that name
                // to tell ticking apart from row clicks.
                DataGridViewCheckBoxColumn ob = new DataGridViewCheckBoxColumn();
                ob.ReadOnly = false;
                ob.Name = "checkBox";
                ob.HeaderText = "选择";
                ob.Width = 60;
                ob.ToolTipText = "选择";
                ob.Visible = true;
                // As in every style method here, inserting at index 0 shifts each bound column one
                // place to the right.
                DGInsitution.Columns.Insert(0, ob);

                // With no new-row placeholder, every row index seen in the click handlers belongs
                // to a bound row whose cells hold values.
                DGInsitution.AllowUserToAddRows = false;
                DGInsitution.AllowUserToDeleteRows = false;
                DGInsitution.RowHeadersVisible = false;
                DGInsitution.RowsDefaultCellStyle.BackColor = Color.White;
                DGInsitution.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ThreadExceptionDialog threadED = new ThreadExceptionDialog(ex);
                threadED.Show();
            }
        }

        /// <summary>
        /// Styles the contact grid for the table built on load or supplied as DTSelect. That table
        /// must carry all eight columns, including Alignment; errors are shown in a dialog.
        /// </summary>
        private void setDGReporterStyleFlag()
        {
            try
            {
                DGReporter.Columns["ReporterID"].Visible = false;

                DGReporter.Columns["ReporterName"].HeaderText = "联系人姓名";
                DGReporter.Columns["ReporterName"].Width = 100;
                DGReporter.Columns["ReporterName"].ReadOnly = true;

                DGReporter.Columns["Mobile"].HeaderText = "手机号";
                DGReporter.Columns["Mobile"].Width = 90;
                DGReporter.Columns["Mobile"].ReadOnly = true;

                DGReporter.Columns["Sex"].HeaderText = "性别";
                DGReporter.Columns["Sex"].Width = 80;
                DGReporter.Columns["Sex"].ReadOnly = true;

                DGReporter.Columns["Duty"].HeaderText = "职位";
                DGReporter.Columns["Duty"].Width = 90;
                DGReporter.Columns["Duty"].ReadOnly = true;

                DGReporter.Columns["Department"].HeaderText = "部门";
                DGReporter.Columns["Department"].Width = 100;
                DGReporter.Columns["Department"].ReadOnly = true;

                DGReporter.Columns["Number"].HeaderText = "绑定个数";
                DGReporter.Columns["Number"].Width = 80;
                DGReporter.Columns["Number"].ReadOnly = true;

                DGReporter.Columns["Alignment"].HeaderText = "分类";
                DGReporter.Columns["Alignment"].Width = 80;
                DGReporter.Columns["Alignment"].ReadOnly = true;

                DataGridViewCheckBoxColumn ob = new DataGridViewCheckBoxColumn();
                ob.ReadOnly = false;
                ob.Name = "checkBox";
                ob.HeaderText = "选择";
                ob.Width = 70;
                ob.ToolTipText = "选择";
                ob.Visible = true;
                DGReporter.Columns.Insert(0, ob);
                DGReporter.AllowUserToAddRows = false;
                DGReporter.AllowUserToDeleteRows = false;
                // Full-row selection shows a clicked contact as a highlighted row, while ticks
                // stay in the check column.
                DGReporter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGReporter.RowHeadersVisible = false;
                DGReporter.RowsDefaultCellStyle.BackColor = Color.White;
                DGReporter.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ThreadExceptionDialog threadED = new ThreadExceptionDialog(ex);
                threadED.Show();
            }
        }
        /// <summary>
        /// Search-result counterpart of setDGReporterStyleFlag, with wider name and mobile columns
        /// and no Alignment. Its catch only reads the message, so a missing column ends the styling
        /// without any notice.
        /// </summary>
        private void setDGReporterStyle()
        {
            try
            {
                DGReporter.Columns["ReporterID"].Visible = false;

                DGReporter.Columns["ReporterName"].HeaderText = "联系人姓名";
                DGReporter.Columns["ReporterName"].Width = 120;
                DGReporter.Columns["ReporterName"].ReadOnly = true;

                DGReporter.Columns["Mobile"].HeaderText = "手机号";
                DGReporter.Columns["Mobile"].Width = 120;
                DGReporter.Columns["Mobile"].ReadOnly = true;

                DGReporter.Columns["Duty"].HeaderText = "职位";
                DGReporter.Columns["Duty"].Width = 90;
                DGReporter.Columns["Duty"].ReadOnly = true;

                DGReporter.Columns["Department"].HeaderText = "部门";
                DGReporter.Columns["Department"].Width = 100;
                DGReporter.Columns["Department"].ReadOnly = true;

                DGReporter.Columns["Sex"].HeaderText = "性别";
                DGReporter.Columns["Sex"].Width = 80;
                DGReporter.Columns["Sex"].ReadOnly = true;
                DGReporter.Columns["Number"].HeaderText = "绑定个数";
                DGReporter.Columns["Number"].Width = 80;
                DGReporter.Columns["Number"].ReadOnly = true;

                DataGridViewCheckBoxColumn ob = new DataGridViewCheckBoxColumn();
                ob.ReadOnly = false;
                ob.Name = "checkBox";
                ob.HeaderText = "选择";
                ob.Width = 70;
                ob.ToolTipText = "选择";
                ob.Visible = true;
                DGReporter.Columns.Insert(0, ob);
                DGReporter.AllowUserToAddRows = false;
                DGReporter.AllowUserToDeleteRows = false;
                DGReporter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                DGReporter.RowHeadersVisible = false;
                DGReporter.RowsDefaultCellStyle.BackColor = Color.White;
                DGReporter.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        /// <summary>
        /// Styles the detail grid when it lists the contacts of one organization (gbInfo.Tag "1").
        /// Email is hidden but must exist, like every named column here, and Attention shows the
        /// text built in funLoadInfo.
        /// </summary>
        private void setDGRStyle()
        {
            try
            {
                DGInfoList.Columns["ReporterID"].Visible = false;

                DGInfoList.Columns["ReporterName"].HeaderText = "联系人姓名";
                DGInfoList.Columns["ReporterName"].Width = 100;

                DGInfoList.Columns["Mobile"].HeaderText = "手机号";
                DGInfoList.Columns["Mobile"].Width = 100;

                DGInfoList.Columns["Sex"].HeaderText = "性别";
                DGInfoList.Columns["Sex"].Width = 80;
                
                DGInfoList.Columns["Time"].Width = 100;
                DGInfoList.Columns["Time"].HeaderText = "时间";
                DGInfoList.Columns["Time"].ReadOnly = true;
                
                DGInfoList.Columns["ID"].Width = 80;
                DGInfoList.Columns["ID"].HeaderText = "更新人";
                DGInfoList.Columns["ID"].ReadOnly = true;

                DGInfoList.Columns["Attention"].Width = 130;
                DGInfoList.Columns["Attention"].HeaderText = "跟踪行业";
                DGInfoList.Columns["Attention"].ReadOnly = true;

                DGInfoList.Columns["Email"].Width = 100;
                DGInfoList.Columns["Email"].HeaderText = "邮件";
                DGInfoList.Columns["Email"].ReadOnly = true;
                DGInfoList.Columns["Email"].Visible = false;

                DGInfoList.Columns["Duty"].Width = 80;
                DGInfoList.Columns["Duty"].HeaderText = "职位";
                DGInfoList.Columns["Duty"].ReadOnly = true;

                DGInfoList.Columns["Tel_o"].Width = 100;
                DGInfoList.Columns["Tel_o"].HeaderText = "办公电话";
                DGInfoList.Columns["Tel_o"].ReadOnly = true;

                DGInfoList.Columns["DepartMent"].Width = 100;
                DGInfoList.Columns["DepartMent"].HeaderText = "部门";
                DGInfoList.Columns["DepartMent"].ReadOnly = true;

                // With the tick column at index 0, Cells[1] and Cells[2], read by
                // DGInfoList_CellContentClick, are the first two columns of the bound table,
                // hidden or not.
                DataGridViewCheckBoxColumn ob = new DataGridViewCheckBoxColumn();
                ob.ReadOnly = false;
                ob.Name = "checkBox";
                ob.HeaderText = "选择";
                ob.Width = 70;
                ob.ToolTipText = "选择";
                ob.Visible = true;
                DGInfoList.Columns.Insert(0, ob);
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
        /// Styles the detail grid when it lists the organizations of one contact (gbInfo.Tag "0").
        /// Several columns are hidden rather than removed, so they still count toward cell indexes.
        /// </summary>
        private void setDGOStyle()
        {
            try
            {
                DGInfoList.Columns["OrganizationID"].Visible = false;

                DGInfoList.Columns["OrganizationName"].HeaderText = "资源名称";
                DGInfoList.Columns["OrganizationName"].Width = 100;
                DGInfoList.Columns["OrganizationName"].ReadOnly = true;
                
                DGInfoList.Columns["MCount"].Width = 100;
                DGInfoList.Columns["MCount"].HeaderText = "点击数";
                DGInfoList.Columns["MCount"].ReadOnly = true;
                DGInfoList.Columns["MCount"].Visible = false;
                
                DGInfoList.Columns["MReporter_Count"].HeaderText = "人数";
                DGInfoList.Columns["MReporter_Count"].Visible = false;

                DGInfoList.Columns["FinishDate"].Width = 120;
                DGInfoList.Columns["FinishDate"].HeaderText = "完成日期";
                DGInfoList.Columns["FinishDate"].ReadOnly = true;
                
                DGInfoList.Columns["Organizationcoding"].Visible = false;

                DGInfoList.Columns["Time"].Width = 120;
                DGInfoList.Columns["Time"].HeaderText = "时间";
                DGInfoList.Columns["Time"].ReadOnly = true;

                DGInfoList.Columns["ID"].Width = 80;
                DGInfoList.Columns["ID"].HeaderText = "更新人";
                DGInfoList.Columns["ID"].ReadOnly = true;

                DGInfoList.Columns["PublishAreaCity"].Width = 80;
                DGInfoList.Columns["PublishAreaCity"].HeaderText = "出版区域";
                DGInfoList.Columns["PublishAreaCity"].ReadOnly = true;

                DGInfoList.Columns["PublishCity"].Width = 80;
                DGInfoList.Columns["PublishCity"].HeaderText = "出版城市";
                DGInfoList.Columns["PublishCity"].ReadOnly = true;

                DGInfoList.Columns["SubdivisionName"].Width = 80;
                DGInfoList.Columns["SubdivisionName"].HeaderText = "资源子类";
                DGInfoList.Columns["SubdivisionName"].ReadOnly = true;

                DGInfoList.Columns["MediasortName"].Width = 80;
                DGInfoList.Columns["MediasortName"].HeaderText = "资源分类";
                DGInfoList.Columns["MediasortName"].ReadOnly = true;

                DGInfoList.Columns["ID"].Width = 80;
                DGInfoList.Columns["ID"].HeaderText = "更新人";
                DGInfoList.Columns["ID"].ReadOnly = true;
                
                DataGridViewCheckBoxColumn ob = new DataGridViewCheckBoxColumn();
                ob.ReadOnly = false;
                ob.Name = "checkBox";
                ob.HeaderText = "选择";
                ob.Width = 60;
                ob.ToolTipText = "选择";
                ob.Visible = true;
                DGInfoList.Columns.Insert(0, ob);
                DGInfoList.AllowUserToAddRows = false;
                DGInfoList.AllowUserToDeleteRows = false;
                // Unlike the contact-detail style, this one leaves the row headers visible.
                DGInfoList.RowsDefaultCellStyle.BackColor = Color.White;
                DGInfoList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        /// <summary>
        /// Styles organization search results; the tick column here is 30 pixels wide, against 60
        /// in the load-time style.
        /// </summary>
        private void setDGInsitutionStyle()
        {
            try
            {
                DGInsitution.Columns["OrganizationID"].Visible = false;

                DGInsitution.Columns["OrganizationName"].HeaderText = "资源名称";
                DGInsitution.Columns["OrganizationName"].Width = 100;
                DGInsitution.Columns["OrganizationName"].ReadOnly = true;

                DGInsitution.Columns["MCount"].Width = 100;
                DGInsitution.Columns["MCount"].HeaderText = "点击数";
                DGInsitution.Columns["MCount"].ReadOnly = true;

                DGInsitution.Columns["MReporter_Count"].Width = 80;
                DGInsitution.Columns["MReporter_Count"].HeaderText = "绑定人数";
                DGInsitution.Columns["MReporter_Count"].ReadOnly = true;

                DGInsitution.Columns["FinishDate"].Width = 120;
                DGInsitution.Columns["FinishDate"].HeaderText = "完成日期";
                DGInsitution.Columns["FinishDate"].ReadOnly = true;

                DGInsitution.Columns["Organizationcoding"].Visible = false;

                DataGridViewCheckBoxColumn ob = new DataGridViewCheckBoxColumn();
                ob.ReadOnly = false;
                ob.Name = "checkBox";
                ob.HeaderText = "选择";
                ob.Width = 30;
                ob.ToolTipText = "选择";
                ob.Visible = true;
                DGInsitution.Columns.Insert(0, ob);
                DGInsitution.AllowUserToAddRows = false;
                DGInsitution.AllowUserToDeleteRows = false;
                DGInsitution.RowsDefaultCellStyle.BackColor = Color.White;
                DGInsitution.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
        }
        #endregion
        //--------------------------------------------------
        //                载入详细信息              
        //--------------------------------------------------
        private void funLoadInfo(string strFlag, string strID)
        {
            // Loads the detail grid for one clicked ID. The strFlag parameter hides the field of
            // the same name. "A", passed by the contact grid, loads the organizations bound to
            // that contact; any other value, such as "B" from the organization grid, loads the
            // contacts bound to that organization.
            try
            {
                // Detail ticks are lost when the grid is rebound, so the ticked-detail list is
                // emptied first, before any query that could fail.
                arrayListInfo.Clear();
                if (strFlag == "A")
                {
                    // Tag "0" tells btnFree_Click and DGInfoList_CellMouseClick that the rows are
                    // organizations of one contact.
                    gbInfo.Text = "资源信息"; gbInfo.Tag = "0";
                    NameValueCollection baseParam = new NameValueCollection();
                    baseParam.Set("ReporterList.ResourceID", strID);
                    DataTable dataSource = objDB.getOrganizationInfoByID(baseParam);
                    foreach (DataRow dr in dataSource.Rows)
                    {
                        // Each row's ID column holds a user ID and is overwritten with that user's
                        // name. One lookup runs per row, and a user with no match keeps the raw
                        // ID.
                        DataTable DT = objDB.getUserNameByUserID(dr["ID"].ToString());
                        if (DT.Rows.Count > 0)
                            dr["ID"] = DT.Rows[0]["Name"].ToString();
                    }
                    DGInfoList.Columns.Clear();
                    DGInfoList.DataSource = dataSource;
                    setDGOStyle();
                    // Stored only after the grid is bound. If the load throws earlier, gbInfo.Tag
                    // has already changed but this field keeps its previous value.
                    strReporterID = strID;
                }
                else
                {
                    // Tag "1" marks the rows as contacts of one organization.
                    gbInfo.Text = "联系人信息"; gbInfo.Tag = "1";
                    NameValueCollection baseParam = new NameValueCollection();
                    baseParam.Set("ReporterList.OrganizationID", strID);
                    DataTable dataSource = objDB.getResourceInfoByID(baseParam);
                    foreach (DataRow dr in dataSource.Rows)
                    {
                        DataTable DT = objDB.getUserNameByUserID(dr["ID"].ToString());
                        if (DT.Rows.Count > 0)
                            dr["ID"] = DT.Rows[0]["Name"].ToString();
                    }
                    // A second pass fills Attention for each contact, with a separate query per
                    // row.
                    foreach (DataRow dr in dataSource.Rows)
                    {
                        baseParam.Clear();
                        long lngReporterID;
                        // Only a ReporterID that parses as a long is written into the table clause
                        // text. Other rows are skipped and keep their Attention value.
                        if (!long.TryParse(dr["ReporterID"].ToString().Trim(), out lngReporterID)) continue;
                        string strj = " ID,Name ";
                        // The select renames the columns to id and name, which match the names
                        // listed in strj and the Name column read below.
                        baseParam.Set("List.Select", " attentionid as id,attention as name ");
                        baseParam.Set("List.Table", " CTabResource_Attention inner join CTabAttention on CTabAttention.id= CTabResource_Attention.attentionid  where (ResourceID= " + lngReporterID.ToString() + ") ");
                        DataTable DT = objDB2.queryCommDBOther("media08", baseParam, PelsaVia.Tools.Class.ClassUtil.ConvertStringToArray(strj));
                        string strtemp = "";
                        foreach (DataRow m in DT.Rows)
                        {
                            // Names are joined with a trailing ";", so two matches give "x;y;" and
                            // no match leaves an empty string.
                            strtemp = strtemp + m["Name"].ToString() + ";";
                        }
                        dr["Attention"] = strtemp;
                    }
                    DGInfoList.Columns.Clear();
                    DGInfoList.DataSource = dataSource;
                    setDGRStyle();
                    strInsitutionID = strID;
                }
            }
            catch (System.Exception ex)
            {
                ThreadExceptionDialog tExceptionDialog = new ThreadExceptionDialog(ex);
                tExceptionDialog.Show();
            }
        }
        /// <summary>
        /// Opens the organization dialog in query mode for the given ID and blocks until it closes.
        /// </summary>
        private void funMediaEdit(string reporter)
        {
            FMediaNewInfo ob = new FMediaNewInfo();
            ob.strMediaID = reporter;
            ob.funFlag = FMediaNewInfo.FunFlag.isQuery;
            ob.ShowDialog();
        }
        /// <summary>
        /// Opens the full contact dialog for the given ID and blocks until it closes.
        /// </summary>
        private void funReporterEdit(string reporter)
        {
            FReporterAllInfo ob = new FReporterAllInfo();
            ob.strReporterID = reporter;
            ob.strIType = "Reporter";
            ob.strFlag = "0";
            ob.ShowDialog();
        }

        /// <summary>
        /// A click on any non-tick cell of a data row opens the dialog for that row. The tag set by
        /// funLoadInfo decides whether the row is read as a contact or as an organization.
        /// </summary>
        private void DGInfoList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex != DGInfoList.Columns["checkBox"].Index)
            {
                if (gbInfo.Tag.ToString() == "1")
                {
                    string strV = DGInfoList.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                    funReporterEdit(strV);
                }
                else
                {
                    string strV = DGInfoList.Rows[e.RowIndex].Cells["OrganizationID"].Value.ToString();
                    funMediaEdit(strV);
                }
            }
        }

        /// <summary>
        /// Unbinds the ticked detail rows from the entity last loaded into the detail grid. In mode
        /// "0" the fixed side is the contact and each ticked ID is an organization; in mode "1" the
        /// fixed organization is paired with each ticked contact. Flag sends the mode along.
        /// </summary>
        private void btnFree_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToString(gbInfo.Tag).Equals("0"))
                {
                    if (strReporterID.Length > 0)
                    {
                        NameValueCollection baseParam = new NameValueCollection();
                        UI.Comm.C_Comm objCommon = new UI.Comm.C_Comm();
                        // Keys are numbered 0 to n-1 in tick order; with nothing ticked, an empty
                        // collection is sent.
                        for (int i = 0; i < arrayListInfo.Count; i++)
                        {
                            _EntityInfo objEntityInfo = (_EntityInfo)arrayListInfo[i];
                            string strEntityID = objEntityInfo.EntityID;
                            baseParam.Set("ReporterList" + i + ".ReporterID", strReporterID);
                            baseParam.Set("ReporterList" + i + ".OrganizationID", strEntityID);
                            baseParam.Set("ReporterList" + i + ".UserID", Budget.Properties.Properties.Settings.Default.UserID);
                            baseParam.Set("ReporterList" + i + ".IP", objCommon.funReaderLocalIpString());
                            baseParam.Set("ReporterList" + i + ".Flag", "0");
                        }
                        // A non-empty reply lists the removed IDs separated by "+", and
                        // funDoRemove drops those rows from the grid and clears the ticks.
                        string strmessage = objDB.delReporterToOrganizationByEntity(baseParam);
                        if (strmessage.Trim().Length > 0)
                        {
                            funDoRemove(strmessage);
                        }
                        else MessageBox.Show("解绑失败");
                    }
                    else MessageBox.Show("出现内部错误");
                }
                else
                {
                    if (strInsitutionID.Length > 0)
                    {
                        NameValueCollection baseParam = new NameValueCollection();
                        UI.Comm.C_Comm objCommon = new UI.Comm.C_Comm();
                        for (int i = 0; i < arrayListInfo.Count; i++)
                        {
                            _EntityInfo objEntityInfo = (_EntityInfo)arrayListInfo[i];
                            string strEntityID = objEntityInfo.EntityID;
                            // The keys match the mode "0" branch, with the contact and
                            // organization roles swapped.
                            baseParam.Set("ReporterList" + i + ".OrganizationID", strInsitutionID);
                            baseParam.Set("ReporterList" + i + ".ReporterID", strEntityID);
                            baseParam.Set("ReporterList" + i + ".UserID", Budget.Properties.Properties.Settings.Default.UserID);
                            baseParam.Set("ReporterList" + i + ".IP", objCommon.funReaderLocalIpString());
                            baseParam.Set("ReporterList" + i + ".Flag", "1");
                        }
                        // The reply is handled exactly as in the mode "0" branch above.
                        string strmessage = objDB.delReporterToOrganizationByEntity(baseParam);
                        if (strmessage.Trim().Length > 0)
                        {
                            funDoRemove(strmessage);
                        }
                        else MessageBox.Show("解绑失败");
                    }
                    else MessageBox.Show("出现内部错误");
                }
            }
            catch (System.Exception ex)
            {
                ThreadExceptionDialog tExceptionDialog = new ThreadExceptionDialog(ex);
                tExceptionDialog.Show();
            }
        }

        /// <summary>
        /// Removes, for each non-empty "+"-separated ID, the first info row whose cell 1 holds that
        /// ID. Cell 1 is the ID column only because the tick column sits at index 0. IDs with no
        /// matching row are ignored. The ticked list is cleared afterwards.
        /// </summary>
        private void funDoRemove(string strDes)
        {
            try
            {
                string[] sArray = strDes.Split(new char[] { char.Parse("+") });
                foreach (string i in sArray)
                {
                    if (i.Length > 0)
                    {
                        // Deleting the bound DataRowView removes the row from the grid through its
                        // binding. The loop breaks right after the deletion, so the row collection
                        // is not enumerated past a change.
                        foreach (DataGridViewRow rows in DGInfoList.Rows)
                        {
                            if (rows.Cells[1].Value.ToString().Equals(i))
                            {
                                ((DataRowView)rows.DataBoundItem).Delete();
                                break;
                            }
                        }
                    }
                }
                arrayListInfo.Clear();
            }
            catch (System.Exception ex)
            {
                ThreadExceptionDialog tExceptionDialog = new ThreadExceptionDialog(ex);
                tExceptionDialog.Show();
            }
        }

        /// <summary>
        /// Toggles a tick in the organization grid and keeps arrayListInsitution in step with it.
        /// The handler sets the cell value itself instead of waiting for the grid to commit the
        /// edit.
        /// </summary>
        private void DGInsitution_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                DGReporter.ClearSelection();
                DGInfoList.ClearSelection();
                if (e.ColumnIndex == DGInsitution.Columns["checkBox"].Index)
                {
                    string strResourceIDs = DGInsitution.Rows[e.RowIndex].Cells["OrganizationID"].Value.ToString(),
                        strResourceNames = DGInsitution.Rows[e.RowIndex].Cells["OrganizationName"].Value.ToString();
                    string strisT = "";
                    // A null cell, as in a freshly bound row, counts as unticked. Otherwise the
                    // value's text is parsed, so it must read True or False.
                    if (DGInsitution.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && Boolean.Parse(DGInsitution.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                    {
                        DGInsitution.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                        strisT = "0";
                    }
                    else
                    {
                        DGInsitution.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                        strisT = "1";
                    }
                    if (strisT == "0")
                    {
                        if (arrayListInsitution.Count > 0)
                        {
                            // Removes the first entry with this ID and stops. Each tick adds one
                            // entry and each untick removes one, so the list holds at most one
                            // entry per ticked row.
                            for (int m = 0; m < arrayListInsitution.Count; m++)
                            {
                                if (((_Insitution)arrayListInsitution[m]).InsitutionID == strResourceIDs)
                                {
                                    arrayListInsitution.RemoveAt(m);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Adds a boxed struct with the ID and name; btnBing_Click reads both.
                        _Insitution objInsitution = new _Insitution();
                        objInsitution.InsitutionID = strResourceIDs;
                        objInsitution.InsitutionName = strResourceNames;
                        arrayListInsitution.Add(objInsitution);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ThreadExceptionDialog tExceptionDialog = new ThreadExceptionDialog(ex);
                tExceptionDialog.Show();
            }
        }

        /// <summary>
        /// Same toggle for the detail grid, but the ID and name are read by position: Cells[1] and
        /// Cells[2] are the first two bound columns after the tick column, whichever table
        /// funLoadInfo bound.
        /// </summary>
        private void DGInfoList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DGInsitution.ClearSelection();
            DGReporter.ClearSelection();
            if (e.ColumnIndex == DGInfoList.Columns["checkBox"].Index)
            {
                string strResourceIDs = DGInfoList.Rows[e.RowIndex].Cells[1].Value.ToString(),
                    strResourceNames = DGInfoList.Rows[e.RowIndex].Cells[2].Value.ToString();
                string strisT = "";
                if (DGInfoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && Boolean.Parse(DGInfoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    DGInfoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    strisT = "0";
                }
                else
                {
                    DGInfoList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                    strisT = "1";
                }
                if (strisT == "0")
                {
                    if (arrayListInfo.Count > 0)
                    {
                        for (int m = 0; m < arrayListInfo.Count; m++)
                        {
                            if (((_EntityInfo)arrayListInfo[m]).EntityID == strResourceIDs)
                            {
                                arrayListInfo.RemoveAt(m);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // btnFree_Click uses only EntityID from these entries.
                    _EntityInfo objEntityInfo = new _EntityInfo();
                    objEntityInfo.EntityID = strResourceIDs;
                    objEntityInfo.EntityName = strResourceNames;
                    arrayListInfo.Add(objEntityInfo);
                }
            }
        }
        /// <summary>
        /// Same toggle for the contact grid, keyed by the ReporterID and ReporterName columns.
        /// </summary>
        private void DGReporter_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DGInsitution.ClearSelection();
            DGInfoList.ClearSelection();
            if (e.ColumnIndex == DGReporter.Columns["checkBox"].Index)
            {
                string strResourceIDs = DGReporter.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString(),
                    strResourceNames = DGReporter.Rows[e.RowIndex].Cells["ReporterName"].Value.ToString();
                string strisT = "";
                if (DGReporter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && Boolean.Parse(DGReporter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                {
                    DGReporter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    strisT = "0";
                }
                else
                {
                    DGReporter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                    strisT = "1";
                }
                if (strisT == "0")
                {
                    if (arrayListReporter.Count > 0)
                    {
                        for (int m = 0; m < arrayListReporter.Count; m++)
                        {
                            if (((_Reporter)arrayListReporter[m]).ReporterID == strResourceIDs)
                            {
                                arrayListReporter.RemoveAt(m);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    _Reporter objReporter = new _Reporter();
                    objReporter.ReporterID = strResourceIDs;
                    objReporter.ReporterName = strResourceNames;
                    arrayListReporter.Add(objReporter);
                }
            }
        }

        /// <summary>
        /// A click outside the tick column loads the organizations bound to this contact. Tick
        /// clicks also raise CellContentClick, which is why the tick column is left out here.
        /// </summary>
        private void DGReporter_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DGInsitution.ClearSelection();
            DGInfoList.ClearSelection();
            if (e.ColumnIndex != DGReporter.Columns["checkBox"].Index)
                funLoadInfo("A", DGReporter.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString());
        }

        /// <summary>
        /// Loads the contacts bound to the clicked organization, leaving out the tick column in the
        /// same way.
        /// </summary>
        private void DGInsitution_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                DGReporter.ClearSelection();
                DGInfoList.ClearSelection();
                if (e.ColumnIndex != DGInsitution.Columns["checkBox"].Index)
                    funLoadInfo("B", DGInsitution.Rows[e.RowIndex].Cells["OrganizationID"].Value.ToString());
            }
            catch (System.Exception ex)
            {
                ThreadExceptionDialog tExceptionDialog = new ThreadExceptionDialog(ex);
                tExceptionDialog.Show();
            }
        }


        /// <summary>
        /// Entry type of arrayListReporter: the ID used for binding and the name sent with it.
        /// </summary>
        private struct _Reporter
        {
            public string ReporterID;
            public string ReporterName;
        }

        /// <summary>
        /// Entry type of arrayListInsitution, holding the organization ID and name that are sent
        /// when binding.
        /// </summary>
        private struct _Insitution
        {
            public string InsitutionID;
            public string InsitutionName;
        }
        /// <summary>
        /// Entry type of arrayListInfo; its ID is either an organization or a contact, depending on
        /// gbInfo.Tag.
        /// </summary>
        private struct _EntityInfo
        {
            public string EntityID;
            public string EntityName;
        }

        /// <summary>
        /// Opens the full contact dialog on a double-click. Unlike the single-click handler, it
        /// does not leave out the tick column.
        /// </summary>
        private void DGReporter_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                string strV = DGReporter.Rows[e.RowIndex].Cells["ReporterID"].Value.ToString();
                FReporterAllInfo ob = new FReporterAllInfo();
                ob.strReporterID = strV;
                ob.strIType = "reporter";
                ob.strFlag = "0";
                ob.ShowDialog();
            }
            catch (System.Exception ex)
            {
                ThreadExceptionDialog tExceptionDialog = new ThreadExceptionDialog(ex);
                tExceptionDialog.Show();
            }
        }

        /// <summary>
        /// Disposes the designer components when called from Dispose; the base call runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that creates the controls, sets their starting sizes and wires every
        /// event handler. Both bind buttons share btnBing_Click, and each grid gets CellMouseClick
        /// for detail loading and CellContentClick for ticks.
        /// </summary>
        private void InitializeComponent()
        {
            this.gBReporterSeach = new System.Windows.Forms.GroupBox();
            this.labName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnName = new System.Windows.Forms.Button();
            this.btnBing = new System.Windows.Forms.Button();
            this.gBInsitution = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInsitution = new System.Windows.Forms.TextBox();
            this.btnInsitution = new System.Windows.Forms.Button();
            this.btnBing1 = new System.Windows.Forms.Button();
            this.gbReporter = new System.Windows.Forms.GroupBox();
            this.DGReporter = new System.Windows.Forms.DataGridView();
            this.gbInsitutionList = new System.Windows.Forms.GroupBox();
            this.DGInsitution = new System.Windows.Forms.DataGridView();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.DGInfoList = new System.Windows.Forms.DataGridView();
            this.btnFree = new System.Windows.Forms.Button();
            this.gBReporterSeach.SuspendLayout();
            this.gBInsitution.SuspendLayout();
            this.gbReporter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGReporter)).BeginInit();
            this.gbInsitutionList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGInsitution)).BeginInit();
            this.gbInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGInfoList)).BeginInit();
            this.SuspendLayout();
            // 
            // gBReporterSeach
            // 
            this.gBReporterSeach.Controls.Add(this.labName);
            this.gBReporterSeach.Controls.Add(this.txtName);
            this.gBReporterSeach.Controls.Add(this.btnName);
            this.gBReporterSeach.Controls.Add(this.btnBing);
            this.gBReporterSeach.Location = new System.Drawing.Point(3, 2);
            this.gBReporterSeach.Name = "gBReporterSeach";
            this.gBReporterSeach.Size = new System.Drawing.Size(489, 45);
            this.gBReporterSeach.TabIndex = 0;
            this.gBReporterSeach.TabStop = false;
            this.gBReporterSeach.Text = "联系人检索";
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(18, 18);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(29, 12);
            this.labName.TabIndex = 3;
            this.labName.Text = "姓名";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(53, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(144, 21);
            this.txtName.TabIndex = 2;
            // 
            // btnName
            // 
            this.btnName.Location = new System.Drawing.Point(281, 12);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(51, 28);
            this.btnName.TabIndex = 1;
            this.btnName.Text = "检索";
            this.btnName.UseVisualStyleBackColor = true;
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            // 
            // btnBing
            // 
            this.btnBing.Location = new System.Drawing.Point(338, 12);
            this.btnBing.Name = "btnBing";
            this.btnBing.Size = new System.Drawing.Size(51, 28);
            this.btnBing.TabIndex = 1;
            this.btnBing.Text = "绑定";
            this.btnBing.UseVisualStyleBackColor = true;
            this.btnBing.Click += new System.EventHandler(this.btnBing_Click);
            // 
            // gBInsitution
            // 
            this.gBInsitution.Controls.Add(this.label2);
            this.gBInsitution.Controls.Add(this.txtInsitution);
            this.gBInsitution.Controls.Add(this.btnInsitution);
            this.gBInsitution.Controls.Add(this.btnBing1);
            this.gBInsitution.Location = new System.Drawing.Point(498, 2);
            this.gBInsitution.Name = "gBInsitution";
            this.gBInsitution.Size = new System.Drawing.Size(478, 45);
            this.gBInsitution.TabIndex = 0;
            this.gBInsitution.TabStop = false;
            this.gBInsitution.Text = "机构信息检索";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "机构名称";
            // 
            // txtInsitution
            // 
            this.txtInsitution.Location = new System.Drawing.Point(83, 15);
            this.txtInsitution.Name = "txtInsitution";
            this.txtInsitution.Size = new System.Drawing.Size(144, 21);
            this.txtInsitution.TabIndex = 2;
            // 
            // btnInsitution
            // 
            this.btnInsitution.Location = new System.Drawing.Point(283, 11);
            this.btnInsitution.Name = "btnInsitution";
            this.btnInsitution.Size = new System.Drawing.Size(51, 28);
            this.btnInsitution.TabIndex = 1;
            this.btnInsitution.Text = "检索";
            this.btnInsitution.UseVisualStyleBackColor = true;
            this.btnInsitution.Click += new System.EventHandler(this.btnInsitution_Click);
            // 
            // btnBing1
            // 
            this.btnBing1.Location = new System.Drawing.Point(340, 11);
            this.btnBing1.Name = "btnBing1";
            this.btnBing1.Size = new System.Drawing.Size(51, 28);
            this.btnBing1.TabIndex = 1;
            this.btnBing1.Text = "绑定";
            this.btnBing1.UseVisualStyleBackColor = true;
            this.btnBing1.Click += new System.EventHandler(this.btnBing_Click);
            // 
            // gbReporter
            // 
            this.gbReporter.Controls.Add(this.DGReporter);
            this.gbReporter.Location = new System.Drawing.Point(3, 51);
            this.gbReporter.Name = "gbReporter";
            this.gbReporter.Size = new System.Drawing.Size(489, 406);
            this.gbReporter.TabIndex = 0;
            this.gbReporter.TabStop = false;
            this.gbReporter.Text = "联系人列表";
            // 
            // DGReporter
            // 
            this.DGReporter.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGReporter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGReporter.Location = new System.Drawing.Point(5, 15);
            this.DGReporter.Name = "DGReporter";
            this.DGReporter.RowTemplate.Height = 23;
            this.DGReporter.Size = new System.Drawing.Size(476, 355);
            this.DGReporter.TabIndex = 0;
            this.DGReporter.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGReporter_CellMouseClick);
            this.DGReporter.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGReporter_CellMouseDoubleClick);
            this.DGReporter.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGReporter_CellContentClick);
            // 
            // gbInsitutionList
            // 
            this.gbInsitutionList.Controls.Add(this.DGInsitution);
            this.gbInsitutionList.Location = new System.Drawing.Point(498, 52);
            this.gbInsitutionList.Name = "gbInsitutionList";
            this.gbInsitutionList.Size = new System.Drawing.Size(489, 406);
            this.gbInsitutionList.TabIndex = 0;
            this.gbInsitutionList.TabStop = false;
            this.gbInsitutionList.Text = "机构列表";
            // 
            // DGInsitution
            // 
            this.DGInsitution.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGInsitution.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGInsitution.Location = new System.Drawing.Point(5, 15);
            this.DGInsitution.Name = "DGInsitution";
            this.DGInsitution.RowTemplate.Height = 23;
            this.DGInsitution.Size = new System.Drawing.Size(387, 355);
            this.DGInsitution.TabIndex = 0;
            this.DGInsitution.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGInsitution_CellMouseClick);
            this.DGInsitution.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGInsitution_CellContentClick);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.DGInfoList);
            this.gbInfo.Controls.Add(this.btnFree);
            this.gbInfo.Location = new System.Drawing.Point(3, 462);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(984, 213);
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
            this.DGInfoList.Size = new System.Drawing.Size(482, 175);
            this.DGInfoList.TabIndex = 0;
            this.DGInfoList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGInfoList_CellMouseClick);
            this.DGInfoList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGInfoList_CellContentClick);
            // 
            // btnFree
            // 
            this.btnFree.Location = new System.Drawing.Point(809, 179);
            this.btnFree.Name = "btnFree";
            this.btnFree.Size = new System.Drawing.Size(63, 23);
            this.btnFree.TabIndex = 1;
            this.btnFree.Text = "解绑";
            this.btnFree.UseVisualStyleBackColor = true;
            this.btnFree.Click += new System.EventHandler(this.btnFree_Click);
            // 
            // UReporterToInsitution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBInsitution);
            this.Controls.Add(this.gbInsitutionList);
            this.Controls.Add(this.gbReporter);
            this.Controls.Add(this.gbInfo);
            this.Controls.Add(this.gBReporterSeach);
            this.Name = "UReporterToInsitution";
            this.Size = new System.Drawing.Size(991, 690);
            this.Load += new System.EventHandler(this.UReporterToInsitution_Load);
            this.gBReporterSeach.ResumeLayout(false);
            this.gBReporterSeach.PerformLayout();
            this.gBInsitution.ResumeLayout(false);
            this.gBInsitution.PerformLayout();
            this.gbReporter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGReporter)).EndInit();
            this.gbInsitutionList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGInsitution)).EndInit();
            this.gbInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGInfoList)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
