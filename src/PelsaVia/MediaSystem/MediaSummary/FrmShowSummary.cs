/*
 * Builds a statistics window that shows grouped counts and amounts over contacts, organizations
 * and communication records in three tabbed grids, plus a favorites tab that swaps user controls
 * into a side panel. Each 统计 button clears its grid and re-adds one or two columns per checked
 * box. It then runs one grouped query per option through objDB2 and writes each result row into a
 * cell whose Value is display text and whose Tag is the bare number. A totals row that sums the
 * Tags column by column comes last. The cell writers add a row whenever the index is past the end,
 * so columns fed by different queries line up only by position. Clicking a column turns its
 * Tag/Value pairs into a pie chart, and the export buttons pass a grid to an .xls writer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using PelsaVia.DBWeb;

using LiControl.LiBar;


using PelsaVia.Tools.Class;
using LiExportToExcel;
using PelsaVia.Properties;
using Budget.MediaSystem.MediaSummary;

namespace PelsaVia.MediaSystem.MediaSummary
{
    /// <summary>
    /// The form keeps its state in the designer controls and in objDB2; grid contents do not carry
    /// over between runs, because each summary run clears its grid's columns first.
    /// </summary>
    public class FrmShowSummary : LiProcessWindow.LiProcessBase
    {
        /// <summary>
        /// This one query object is shared by every put* method. Each call passes the source name
        /// "media08" and a fresh NameValueCollection, whose "List.Select" entry holds the select
        /// list and whose "List.Table" entry holds the FROM text including joins, WHERE and GROUP
        /// BY.
        /// </summary>
        private PelsaVia.DBWeb.DBReadDataFace objDB2 = new DBReadDataFace();

        /// <summary>
        /// InitPanelItme must run after InitializeComponent, because it reads imageList1 and the
        /// liPane1 items that the designer code creates; called earlier those fields would still be
        /// null.
        /// </summary>
        public FrmShowSummary()
        {
            InitializeComponent();
            InitPanelItme();
        }

        /// <summary>
        /// Gives each of the three grids its default columns before any query runs, so the headers
        /// show as soon as the window opens; the summary methods later clear these columns and
        /// rebuild them from the check boxes with the same names and widths.
        /// </summary>
        private void FrmShowSummary_Load(object sender, EventArgs e)
        {

            setDGColumnHeadName(DGSubPageResourceBaseSummary, "职位类别统计", "Depart", 200);
            setDGColumnHeadName(DGSubPageResourceBaseSummary, "交往次数统计", "CommunicationTime", 220);
            setDGColumnHeadName(DGSubPageResourceBaseSummary, "金额统计", "Amount", 220);
            setDGSytle(DGSubPageResourceBaseSummary);

            setDGColumnHeadName(DGSubPageOrganization, "按区域统计", "Area", 150);
            setDGColumnHeadName(DGSubPageOrganization, "按分类统计", "Type", 180);
            setDGColumnHeadName(DGSubPageOrganization, "交往次数统计", "CommunicationTime", 220);
            setDGColumnHeadName(DGSubPageOrganization, "金额统计", "Amount", 220);
            setDGSytle(DGSubPageOrganization);

            setDGColumnHeadName(DGCommunicationBase, "按客户", "Client", 200);
            setDGColumnHeadName(DGCommunicationBase, "与联系人交往统计", "CommunicationResource", 220);
            setDGColumnHeadName(DGCommunicationBase, "与资源交往统计", "CommunicationOrganization", 220);
            setDGColumnHeadName(DGCommunicationBase, "金额统计", "Amount", 220);
            setDGSytle(DGCommunicationBase);
        }

        private void btnResourceBaseSummary_Click(object sender, EventArgs e)
        {
            //1、职位类别统计显示
            //2、交往次数统计
            //3、金额数
            funResourceSummary();
        }
        private void btnOrganizationSummary_Click(object sender, EventArgs e)
        {
            funOrganizationSummary();
        }
        /// <summary>
        /// 查询交往统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCommunicationBaseSummary_Click(object sender, EventArgs e)
        {
            funCommunicationBaseSummary();
        }
        #region 交往信息统计
        private void funCommunicationBaseSummary()
        {
            // Removing every column of an unbound DataGridView also removes every row, so the
            // previous run's results disappear before the new columns are added.
            DGCommunicationBase.Columns.Clear();
            setDGSytle(DGCommunicationBase);
            // Columns are added in check-box order (client, contacts, resources), and each put*
            // method fills rows from index 0, so row n of two columns comes from two different
            // queries and the values share nothing but position.
            if (cBoxIsClient.Checked)
            {
                setDGColumnHeadName(DGCommunicationBase, "客户", "Client", 200);
                putCommunicationClientSummary("Client");
            }
            if (cBoxIsResource.Checked)
            {
                setDGColumnHeadName(DGCommunicationBase, "与联系人交往统计", "CommunicationResource", 220);
                putCommunicationBaseResourceSummary("CommunicationResource");
            }
            if (cBoxIsOrganization.Checked)
            {
                setDGColumnHeadName(DGCommunicationBase, "与资源交往统计", "CommunicationOrganization", 220);
                putCommunicationBaseOrganizationSummary("CommunicationOrganization");
            }
            // With all three boxes unchecked no column exists, and setDGSummary adds nothing.
            setDGSummary(DGCommunicationBase);

        }
        #endregion
        #region 联系人基本统计
        /// <summary>
        /// Applies the same rebuild pattern to the contact grid: the job-category box yields one
        /// column, the communication box yields two columns fed by a single query, and a totals row
        /// follows.
        /// </summary>
        private void funResourceSummary()
        {
            DGSubPageResourceBaseSummary.Columns.Clear();
            setDGSytle(DGSubPageResourceBaseSummary);
            if (cBoxResourceJobSort.Checked)
            {
                setDGColumnHeadName(DGSubPageResourceBaseSummary, "职位类别统计", "Depart", 200);
                //1、职位类别统计
                putDataToResourceBase("Depart");
            }
            if (cBoxResourceCommunicationTime.Checked)
            {
                setDGColumnHeadName(DGSubPageResourceBaseSummary, "交往次数统计", "CommunicationTime", 220);
                setDGColumnHeadName(DGSubPageResourceBaseSummary, "金额统计", "Amount", 220);
                // Both columns come from one grouped query, so a type's count and its amount land
                // on the same row.
                putCommunicationTime("CommunicationTime", "Amount");
            }
            setDGSummary(DGSubPageResourceBaseSummary);
        }
        #endregion
        #region 资源基本统计
        /// <summary>
        /// Builds up to four columns from three queries, then the totals row. The area and type
        /// columns usually differ in row count; the grid grows to the longest column, and shorter
        /// columns leave cells with a null Tag, which the totals and the pie code skip.
        /// </summary>
        private void funOrganizationSummary()
        {

            DGSubPageOrganization.Columns.Clear();
            setDGSytle(DGSubPageOrganization);
            if (cBoxOrganizationAreaCity.Checked)
            {
                setDGColumnHeadName(DGSubPageOrganization, "按区域统计", "Area", 150);
                putOrganizationAreaCity("Area");
            }
            if (cBoxOrganizationSort.Checked)
            {
                setDGColumnHeadName(DGSubPageOrganization, "按分类统计", "Type", 180);
                putOrganizationTypeSummary("Type");
            }
            if (cBoxOrganizationCommunicationSummary.Checked)
            {
                setDGColumnHeadName(DGSubPageOrganization, "交往次数统计", "CommunicationTime", 220);
                setDGColumnHeadName(DGSubPageOrganization, "金额统计", "Amount", 220);
                putOrganizationCommunicationTime("CommunicationTime", "Amount");
            }
            setDGSummary(DGSubPageOrganization);
        }
        #endregion
        #region 资源基本统计
        /// <summary>
        /// Counts organizations per publish city. A city with 12 rows becomes a red cell reading
        /// "&lt;city&gt;:12" with Tag "12", and the Tag is what the totals and the pie chart read.
        /// </summary>
        private void putOrganizationAreaCity(string dgName)
        {
            NameValueCollection nvcCondition = new NameValueCollection();
            // These names are the keys read from each returned row below; they match the SQL
            // aliases except for letter case.
            string strSelect = "PublishAreaCity,CityNum ";
            // count() on the grouped column skips nulls, so the group of organizations without a
            // city gets a count of 0 and a cell ending in ":0".
            nvcCondition.Set("List.Select", "  publishareacity,count(publishareacity) as citynum ");
            nvcCondition.Set("List.Table", " ctaborganization group by publishareacity");
            DataTable dtTemp = objDB2.queryCommDBOther("media08", nvcCondition, ClassUtil.ConvertStringToArray(strSelect));
            int rowIndex = 0;
            foreach (DataRow row in dtTemp.Rows)
            {
                setDGCellValue(DGSubPageOrganization, rowIndex, dgName, row["PublishAreaCity"].ToString() + ":" + row["CityNum"].ToString(), row["CityNum"].ToString(), Color.Red);
                rowIndex++;
            }
        }
        /// <summary>
        /// Counts organizations per media sort name through an inner join on subdivision_id, so
        /// organizations without a matching MediaSubdivision row are left out of every count.
        /// </summary>
        private void putOrganizationTypeSummary(string dgName)
        {
            NameValueCollection nvcCondition = new NameValueCollection();
            string strSelect = "MediaSortName,Num ";
            nvcCondition.Set("List.Select", "  mediasortname,count(mediasortname) as num ");
            nvcCondition.Set("List.Table", " ctaborganization inner join  MediaSubdivision on MediaSubdivision.subdivision_id=ctaborganization.subdivision_id group by mediasortname");
            DataTable dtTemp = objDB2.queryCommDBOther("media08", nvcCondition, ClassUtil.ConvertStringToArray(strSelect));
            int rowIndex = 0;
            foreach (DataRow row in dtTemp.Rows)
            {
                setDGCellValue(DGSubPageOrganization, rowIndex, dgName, row["MediaSortName"].ToString() + ":" + row["Num"].ToString(), row["Num"].ToString(), Color.Red);
                rowIndex++;
            }
        }
        /// <summary>
        /// Runs the same query with the same type labels as putCommunicationTime but writes to the
        /// organization grid: one row per communication type, with the count in one column and the
        /// amount in the other.
        /// </summary>
        private void putOrganizationCommunicationTime(string dgName, string OtherName)
        {
            NameValueCollection nvcCondition = new NameValueCollection();
            string strSelect = "Type,TypeNum,Charge ";
            // The charge sum is cast to decimal(10,2), so amounts come back with two decimals
            // (1500.5 becomes 1500.50); setDGSummary later parses these strings with
            // decimal.Parse.
            nvcCondition.Set("List.Select", " type,count(type) as typenum ,cast(sum(charge) as decimal(10,2)) as charge ");
            nvcCondition.Set("List.Table", "  nviewcommunicationall group by type ");
            DataTable dtTemp = objDB2.queryCommDBOther("media08", nvcCondition, ClassUtil.ConvertStringToArray(strSelect));
            int rowIndex = 0;
            foreach (DataRow row in dtTemp.Rows)
            {
                string strType = string.Empty;
                // Maps the three known type codes to display labels. Any other code leaves strType
                // empty, so its cell reads like " 交往次数:4" with no label, but it still counts
                // toward the totals.
                switch (row["Type"].ToString())
                {
                    case "event":
                        strType = "事件";
                        break;
                    case "maint":
                        strType = "维护";
                        break;
                    case "publish":
                        strType = "发布会或专访";
                        break;
                }
                setDGCellValue(DGSubPageOrganization, rowIndex, dgName, strType + " 交往次数:" + row["TypeNum"].ToString(), row["TypeNum"].ToString(), Color.Red);
                // The amount cell's Tag is the two-decimal charge string, so the Amount column
                // totals to money while the count column totals to a record count.
                setDGCellValue(DGSubPageOrganization, rowIndex, OtherName, strType + " 金额:" + row["Charge"].ToString(), row["Charge"].ToString(), Color.Red);
                rowIndex++;
            }
        }
        #endregion
        #region 联系人基本统计
        /// <summary>
        /// 联系人基本统计
        /// </summary>
        private void putDataToResourceBase(string dgName)
        {
            // Counts contact rows per position category, limited by the WHERE clause to rows whose
            // tablename is 'reporter'; each category yields "category:count" with the count in the
            // Tag.
            NameValueCollection nvcCondition = new NameValueCollection();
            string strSelect = "Num,PositionSort ";
            nvcCondition.Set("List.Select", "  count(positionsort) as num,positionsort ");
            nvcCondition.Set("List.Table", "  ctabresource_person  where tablename='reporter'  group by positionsort ");
            DataTable dtTemp = objDB2.queryCommDBOther("media08", nvcCondition, ClassUtil.ConvertStringToArray(strSelect));
            int rowIndex = 0;
            foreach (DataRow row in dtTemp.Rows)
            {
                setDGCellValue(DGSubPageResourceBaseSummary, rowIndex, dgName, row["PositionSort"].ToString() + ":" + row["Num"].ToString(), row["Num"].ToString(), Color.Red);
                rowIndex++;
            }
        }
        /// <summary>
        /// Groups all communication records by type, with TypeNum as the record count and Charge as
        /// the summed amount. For example, three event records of 100, 200 and 50 give one row
        /// whose count cell reads "事件 交往次数:3" (Tag "3") and whose amount cell reads "事件 金额:350.00"
        /// (Tag "350.00").
        /// </summary>
        private void putCommunicationTime(string dgName, string OtherName)
        {
            NameValueCollection nvcCondition = new NameValueCollection();
            string strSelect = "Type,TypeNum,Charge ";
            nvcCondition.Set("List.Select", " type,count(type) as typenum ,cast(sum(charge) as decimal(10,2)) as charge ");
            nvcCondition.Set("List.Table", "  nviewcommunicationall group by type ");
            DataTable dtTemp = objDB2.queryCommDBOther("media08", nvcCondition, ClassUtil.ConvertStringToArray(strSelect));
            int rowIndex = 0;
            foreach (DataRow row in dtTemp.Rows)
            {
                string strType = string.Empty;
                switch (row["Type"].ToString())
                {
                    case "event":
                        strType = "事件";
                        break;
                    case "maint":
                        strType = "维护";
                        break;
                    case "publish":
                        strType = "发布会或专访";
                        break;
                }
                setDGCellValue(DGSubPageResourceBaseSummary, rowIndex, dgName, strType + " 交往次数:" + row["TypeNum"].ToString(), row["TypeNum"].ToString(), Color.Red);
                setDGCellValue(DGSubPageResourceBaseSummary, rowIndex, OtherName, strType + " 金额:" + row["Charge"].ToString(), row["Charge"].ToString(), Color.Red);
                rowIndex++;
            }
        }
        /// <summary>
        /// 交往基本统计
        /// </summary>
        private void putCommunicationClientSummary(string dgName)
        {
            // Sums charges per client. The client id is characters 7 to 9 of project_id (SQL
            // substring is 1-based, so "ABCDEF123XYZ" gives "123"); it is joined to the client
            // table in budgetnew10 for the name, and records without a matching client drop out.
            NameValueCollection nvcCondition = new NameValueCollection();
            string strSelect = "ClientID,Charge,Name ";
            nvcCondition.Set("List.Select", " substring(project_id,7,3) as clientID, cast(sum(charge) as decimal(10,2)) as charge,name");
            // Rows are ordered by charge, largest first; DGCommunicationBase_CellMouseClick relies
            // on this order when it keeps the first 20 clients and folds the rest into one slice.
            nvcCondition.Set("List.Table", "  nviewcommunicationall inner join  budgetnew10.dbo.TabClient on budgetnew10.dbo.TabClient.id=substring(project_id,7,3) group by substring(project_id,7,3),name  order by charge desc ");
            DataTable dtTemp = objDB2.queryCommDBOther("media08", nvcCondition, ClassUtil.ConvertStringToArray(strSelect));
            int rowIndex = 0;
            foreach (DataRow row in dtTemp.Rows)
            {
                // The text is "name:charge" and the Tag is the charge, so the Client column's
                // total is the overall charge across the matched clients.
                setDGCellValue(DGCommunicationBase, rowIndex, dgName, row["Name"].ToString() + ":" + row["Charge"].ToString(), row["Charge"].ToString(), Color.Red);
                rowIndex++;
            }
        }
        /// <summary>
        /// Counts distinct contacts (resource_id) per communication type rather than records, so a
        /// contact met five times counts once. The cell shows both the count and the amount, but
        /// the Tag holds only the amount, so the totals and the pie chart for this column work on
        /// money.
        /// </summary>
        private void putCommunicationBaseResourceSummary(string dgName)
        {
            NameValueCollection nvcCondition = new NameValueCollection();
            string strSelect = "Type,TypeNum,Charge ";
            nvcCondition.Set("List.Select", " type,count(distinct(resource_id)) as typenum ,cast(sum(charge) as decimal(10,2)) as charge ");
            nvcCondition.Set("List.Table", "  nviewcommunicationall group by type ");
            DataTable dtTemp = objDB2.queryCommDBOther("media08", nvcCondition, ClassUtil.ConvertStringToArray(strSelect));
            int rowIndex = 0;
            foreach (DataRow row in dtTemp.Rows)
            {
                string strType = string.Empty;
                switch (row["Type"].ToString())
                {
                    case "event":
                        strType = "事件";
                        break;
                    case "maint":
                        strType = "维护";
                        break;
                    case "publish":
                        strType = "发布会或专访";
                        break;
                }
                setDGCellValue(DGCommunicationBase, rowIndex, dgName, strType + " 次数:" + row["TypeNum"].ToString() + "金额 " + row["Charge"].ToString(), row["Charge"].ToString(), Color.Red);
                rowIndex++;
            }
        }
        /// <summary>
        /// Works like putCommunicationBaseResourceSummary but counts distinct organization_id; the
        /// Tag again carries the charge sum, not the count.
        /// </summary>
        private void putCommunicationBaseOrganizationSummary(string dgName)
        {
            NameValueCollection nvcCondition = new NameValueCollection();
            string strSelect = "Type,TypeNum,Charge ";
            nvcCondition.Set("List.Select", " type,count(distinct(organization_id)) as typenum ,cast(sum(charge) as decimal(10,2)) as charge ");
            nvcCondition.Set("List.Table", "  nviewcommunicationall group by type ");
            DataTable dtTemp = objDB2.queryCommDBOther("media08", nvcCondition, ClassUtil.ConvertStringToArray(strSelect));
            int rowIndex = 0;
            foreach (DataRow row in dtTemp.Rows)
            {
                string strType = string.Empty;
                switch (row["Type"].ToString())
                {
                    case "event":
                        strType = "事件";
                        break;
                    case "maint":
                        strType = "维护";
                        break;
                    case "publish":
                        strType = "发布会或专访";
                        break;
                }
                setDGCellValue(DGCommunicationBase, rowIndex, dgName, strType + " 次数:" + row["TypeNum"].ToString() + "金额 " + row["Charge"].ToString(), row["Charge"].ToString(), Color.Red);
                rowIndex++;
            }
        }
        #endregion
        # region 设置DataGridView控件
        #region 设置统计结果
        /// <summary>
        /// Appends one row and fills each column with "共 " plus the sum of that column's Tags; Tags
        /// "3" and "5" plus an empty cell give "共 8". The new row has no Tags while it is being
        /// summed, so it adds nothing to its own totals, and because it gets a Value but no Tag it
        /// stays out of the pie charts.
        /// </summary>
        private void setDGSummary(DataGridView dgv)
        {
            try
            {
                // A grid with no columns has nothing to total, and DataGridView refuses Rows.Add
                // when there are no columns.
                if (dgv.Columns.Count > 0)
                {
                    int rowIndex = dgv.Rows.Add();
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        decimal decTotal = 0;
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            // Cells that no query wrote have a null Tag and are skipped. A Tag
                            // that decimal.Parse cannot read, such as an empty string from a null
                            // SQL sum, throws; the empty catch then ends the whole loop, so later
                            // columns get no total and nothing is logged.
                            if (row.Cells[col.Name].Tag != null)
                            {
                                decTotal += decimal.Parse(row.Cells[col.Name].Tag.ToString());
                            }
                        }
                        setDGCellValue(dgv, rowIndex, col.Name, "共 " + decTotal.ToString());

                    }

                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region 设置单元格文字
        /// <summary>
        /// 设置标题及对齐
        /// </summary>
        private void setDGColumnHeadName(DataGridView dgv, String columnHeaderName, String Name, Color color)
        {
            try
            {
                int cd = dgv.Columns.Add(Name, columnHeaderName);
                dgv.Columns[cd].DefaultCellStyle.ForeColor = color;
                dgv.Columns[cd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        /// <summary>
        /// 设置标题及对齐
        /// </summary>
        private void setDGColumnHeadName(DataGridView dgv, String columnHeaderName, String Name)
        {
            try
            {
                int cd = dgv.Columns.Add(Name, columnHeaderName);
                dgv.Columns[cd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        /// <summary>
        /// 设置标题及对齐、列宽度
        /// </summary>
        private void setDGColumnHeadName(DataGridView dgv, String columnHeaderName, String Name, int width)
        {
            try
            {
                // Besides setting the width, this overload makes the column unsortable. The rows
                // therefore stay in query order, which keeps the totals row last and keeps the
                // client column ordered by charge for the top-20 pie grouping.
                int cd = dgv.Columns.Add(Name, columnHeaderName);
                dgv.Columns[cd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.Columns[cd].Width = width;
                dgv.Columns[cd].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        #endregion
        #region 设置样式
        /// <summary>
        /// 设置样式
        /// </summary>
        private void setDGSytle(DataGridView dgv)
        {
            try
            {
                dgv.RowHeadersVisible = false;   //设置隐藏行头
                // Wrapping is turned off for the grid, its rows and its headers, so long texts
                // such as a client name joined with an amount stay on one line.
                dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                dgv.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

                dgv.ReadOnly = true;   //设置不能修改数据只读
                // With the user's add row turned off, Rows.Count counts only real rows, which is
                // what the row-growing checks in setDGCellValue compare against.
                dgv.AllowUserToAddRows = false;   //设置隐藏Add Row
                dgv.AllowUserToDeleteRows = false;  //设置禁止Del Row
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        #endregion
        #region 设置行从0开始
        /// <summary>
        /// Writes 0, 1, 2 and so on into the row header cells in display order; setDGSytle hides
        /// row headers, so the numbers show only if RowHeadersVisible is turned back on.
        /// </summary>
        private void setDGRowHeadName(DataGridView dgv)
        {
            try
            {
                int rowIndex = 0;
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    row.HeaderCell.Value = rowIndex;
                    rowIndex++;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        #endregion
        #region 行列赋默认值
        /// <summary>
        /// This index-based writer never adds rows: a rowIndex at or past Rows.Count throws, and
        /// the exception is only logged.
        /// </summary>
        private void setDGCellValue(DataGridView dgv, int rowIndex, int columnIndex, string value)
        {
            try
            {
                dgv.Rows[rowIndex].Cells[columnIndex].Value = value;
                dgv.Rows[rowIndex].Cells[columnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        private void setDGCellValue(DataGridView dgv, int rowIndex, String columnName, string value)
        {
            try
            {
                // An index at or past the end appends one row and writes there instead, so callers
                // can count from 0 without creating rows first. A skipped index leaves no gap:
                // with 3 rows, rowIndex 7 writes to the new row 3.
                if (!(dgv.Rows.Count > rowIndex))
                {
                    rowIndex = dgv.Rows.Add();
                }
                dgv.Rows[rowIndex].Cells[columnName].Value = value;
                dgv.Rows[rowIndex].Cells[columnName].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        /// <summary>
        /// The Tag keeps the raw number as a string next to the formatted text in Value;
        /// setDGSummary and getArrayListByColumnIndex read only the Tag for arithmetic.
        /// </summary>
        private void setDGCellValue(DataGridView dgv, int rowIndex, String columnName, string value, string tagValue)
        {
            try
            {
                if (!(dgv.Rows.Count > rowIndex))
                {
                    rowIndex = dgv.Rows.Add();
                }
                dgv.Rows[rowIndex].Cells[columnName].Value = value;
                dgv.Rows[rowIndex].Cells[columnName].Tag = tagValue;
                dgv.Rows[rowIndex].Cells[columnName].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        /// <summary>
        /// Every put* method uses this overload. The cell style's left alignment overrides the
        /// centred default that the column overloads set.
        /// </summary>
        private void setDGCellValue(DataGridView dgv, int rowIndex, String columnName, string value, string tagValue, Color color)
        {
            try
            {
                if (!(dgv.Rows.Count > rowIndex))
                {
                    rowIndex = dgv.Rows.Add();
                }
                dgv.Rows[rowIndex].Cells[columnName].Value = value;
                dgv.Rows[rowIndex].Cells[columnName].Tag = tagValue;
                dgv.Rows[rowIndex].Cells[columnName].Style.ForeColor = color;
                dgv.Rows[rowIndex].Cells[columnName].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        private void setDGCellValue(DataGridView dgv, int rowIndex, String columnName, string value, Color color)
        {
            try
            {
                if (!(dgv.Rows.Count > rowIndex))
                {
                    rowIndex = dgv.Rows.Add();
                }
                dgv.Rows[rowIndex].Cells[columnName].Value = value;
                dgv.Rows[rowIndex].Cells[columnName].Style.ForeColor = color;
                dgv.Rows[rowIndex].Cells[columnName].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        private void setDGCellValue(DataGridView dgv, int rowIndex, int columnIndex, string value, string tagValue)
        {
            try
            {
                // These column-index overloads treat only indexes below the last row as existing:
                // with 3 rows, indexes 0 and 1 are overwritten in place, while 2 or more append a
                // new row and write there.
                if (!(dgv.Rows.Count - 1 > rowIndex))
                {
                    rowIndex = dgv.Rows.Add();
                }
                dgv.Rows[rowIndex].Cells[columnIndex].Value = value;
                dgv.Rows[rowIndex].Cells[columnIndex].Tag = tagValue;
                dgv.Rows[rowIndex].Cells[columnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        private void setDGCellValue(DataGridView dgv, int rowIndex, int columnIndex, string value, Color color)
        {
            try
            {
                if (!(dgv.Rows.Count - 1 > rowIndex))
                {
                    rowIndex = dgv.Rows.Add();
                }
                dgv.Rows[rowIndex].Cells[columnIndex].Value = value;
                dgv.Rows[rowIndex].Cells[columnIndex].Style.ForeColor = color;
                dgv.Rows[rowIndex].Cells[columnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        private void setDGCellValue(DataGridView dgv, int rowIndex, int columnIndex, string value, string tagValue, Color color)
        {
            try
            {
                if (!(dgv.Rows.Count - 1 > rowIndex))
                {
                    rowIndex = dgv.Rows.Add();
                }
                dgv.Rows[rowIndex].Cells[columnIndex].Value = value;
                dgv.Rows[rowIndex].Cells[columnIndex].Style.ForeColor = color;
                dgv.Rows[rowIndex].Cells[columnIndex].Tag = tagValue;
                dgv.Rows[rowIndex].Cells[columnIndex].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception ex)
            {
                ErrorLog.ErrorRoutine(false, ex);
            }
        }
        #endregion
        #region 根据列号取出数据
        /// <summary>
        /// Builds {Tag, Value} string pairs for one column, keeping only cells that have both, so
        /// empty cells and the totals row (which has a Value but no Tag) are left out.
        /// </summary>
        private ArrayList getArrayListByColumnIndex(DataGridView dgv, int columnIndex)
        {
            ArrayList arrayList = new ArrayList();
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Cells[columnIndex].Tag != null && row.Cells[columnIndex].Value != null)
                    arrayList.Add(new string[] { row.Cells[columnIndex].Tag.ToString(), row.Cells[columnIndex].Value.ToString() });
            }
            return arrayList;
        }
        /// <summary>
        /// When the grid has more rows than Top, the first Top rows each become a pair and the Tags
        /// of all later rows are summed into a single pair labelled "其它". Otherwise the result
        /// matches the two-argument overload.
        /// </summary>
        private ArrayList getArrayListByColumnIndex(DataGridView dgv, int columnIndex, int Top)
        {
            ArrayList arrayList = new ArrayList();
            try
            {
                if (Top < dgv.Rows.Count)
                {
                    for (int i = 0; i < Top; i++)
                    {
                        DataGridViewRow row = dgv.Rows[i];
                        if (row.Cells[columnIndex].Tag != null && row.Cells[columnIndex].Value != null)
                            arrayList.Add(new string[] { row.Cells[columnIndex].Tag.ToString(), row.Cells[columnIndex].Value.ToString() });
                    }
                    double tempValue = 0;
                    // With 20 clients plus the totals row the grid has 21 rows; since 20 < 21,
                    // every client is kept, and this loop sees only the totals row, whose null Tag
                    // adds nothing, giving a "其它" pair of "0". With 25 clients, rows 20 to 24 are
                    // summed. A parse failure is swallowed and returns the pairs built so far.
                    for (int i = Top; i < dgv.Rows.Count; i++)
                    {
                        DataGridViewRow row = dgv.Rows[i];
                        if (row.Cells[columnIndex].Tag != null && row.Cells[columnIndex].Value != null)

                            tempValue += double.Parse(row.Cells[columnIndex].Tag.ToString());
                    }
                    arrayList.Add(new string[] { tempValue.ToString(), "其它" });
                }
                else
                {
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        if (row.Cells[columnIndex].Tag != null && row.Cells[columnIndex].Value != null)
                            arrayList.Add(new string[] { row.Cells[columnIndex].Tag.ToString(), row.Cells[columnIndex].Value.ToString() });
                    }
                }
            }
            catch (Exception)
            {

            }
            return arrayList;
        }
        #endregion
        #endregion
        #region 导出文件到Excel
        /// <summary>
        /// Asks for a target path and passes it, together with the grid, to
        /// ExportExcel.Export_DT_N; cancelling the dialog writes nothing.
        /// </summary>
        private void funOutExcel(DataGridView dgv)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel File (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExportExcel exportEx = new ExportExcel();
                string filePath = saveFileDialog.FileName;
                exportEx.Export_DT_N(filePath, dgv);
            }
        }
        private void btnResourceBaseOutExcel_Click(object sender, EventArgs e)
        {
            funOutExcel(DGSubPageResourceBaseSummary);
        }

        private void btnCommunicationBaseOutExcel_Click(object sender, EventArgs e)
        {
            funOutExcel(DGCommunicationBase);
        }
        /// <summary>
        /// Export button of the organization tab.
        /// </summary>
        private void liButton1_Click(object sender, EventArgs e)
        {
            funOutExcel(DGSubPageOrganization);
        }
        #endregion
        #region 显示饼图判断条件
        /// <summary>
        /// 联系人统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGSubPageResourceBaseSummary_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // CellMouseClick also fires on the column header, and this handler ignores the row, so
            // a click anywhere in a column opens a modal pie chart for the whole column, titled
            // with its header text.
            new FrmShowPieChart(DGSubPageResourceBaseSummary.Columns[e.ColumnIndex].HeaderText)
            {
                arrayListValue = getArrayListByColumnIndex(DGSubPageResourceBaseSummary, e.ColumnIndex),
            }.ShowDialog();
        }
        /// <summary>
        /// 资源统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGSubPageOrganization_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            new FrmShowPieChart(DGSubPageOrganization.Columns[e.ColumnIndex].HeaderText)
            {
                arrayListValue = getArrayListByColumnIndex(DGSubPageOrganization, e.ColumnIndex),
            }.ShowDialog();

        }
        /// <summary>
        /// 交往统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGCommunicationBase_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            FrmShowPieChart frm = new FrmShowPieChart(DGCommunicationBase.Columns[e.ColumnIndex].HeaderText);
            // Only the client column, whose rows are ordered by charge, is cut to the top 20 plus
            // one "其它" slice; every other column passes all its tagged cells.
            if (DGCommunicationBase.Columns[e.ColumnIndex].Name == "Client")
            {
                frm.arrayListValue = getArrayListByColumnIndex(DGCommunicationBase, e.ColumnIndex, 20);
            }
            else
                frm.arrayListValue = getArrayListByColumnIndex(DGCommunicationBase, e.ColumnIndex);
            frm.ShowDialog();
        }

        #endregion
        #region 初如panelitme
        /// <summary>
        /// Replaces the NormalImage that the designer loaded from resources for three of the four
        /// pane items with images 0, 1 and 3 of imageList1; liClientCollection keeps its designer
        /// image.
        /// </summary>
        private void InitPanelItme()
        {
            this.liClientCommunication.Images.NormalImage = this.imageList1.Images[0];
            this.liStaffCommunication.Images.NormalImage = this.imageList1.Images[1];
            this.liUserCollection.Images.NormalImage = this.imageList1.Images[3];
        }
        #endregion
        #region 第二级loadpanel
        /// <summary>
        /// Selects the first item when none is selected, then clears the right panel and docks a new
        /// summary control into it.
        /// </summary>
        private void tControlResource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every tab switch of tControlResource, in either direction. Unlike the
            // controls that liPane1_ItemClick creates, this one is added without setting
            // localLoadStyle.
            if (this.liPane1.SelectedItems == 0) this.liPane1.SelectItem(0);
            UserClientCommunicationSummary ucn = new UserClientCommunicationSummary();
            this.splitContainer5.Panel2.Controls.Clear();
            addControlToSPanel(ucn);
        }
        #endregion
        #region 添加panel到显示区
        /// <summary>
        /// Docks the control to fill Panel2 of splitContainer5; it does not clear the panel, so the
        /// caller clears it first.
        /// </summary>
        private void addControlToSPanel(Control control)
        {
            control.Dock = DockStyle.Fill;
            splitContainer5.Panel2.Controls.Add(control);
        }
        #endregion
        /// <summary>
        /// Only left clicks change the right panel. The clicked item's lowercased Name chooses
        /// which user control to build and which LoadStyle it gets: the two communication items use
        /// IsCommunicationStyle and the two collection items use IsCollectionStyle.
        /// </summary>
        private void liPane1_ItemClick(object sender, LiItemClickEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                string btnName = ((Control)e.LiItem).Name;
                switch (btnName.ToLower())
                {
                    case "liclientcommunication":
                        UserClientCommunicationSummary ucn = new UserClientCommunicationSummary();
                        ucn.localLoadStyle = LoadStyle.IsCommunicationStyle;
                        this.splitContainer5.Panel2.Controls.Clear();
                        ucn.Dock = DockStyle.Fill;
                        this.splitContainer5.Panel2.Controls.Add(ucn);
                        break;
                    case "listaffcommunication":
                        UserConllection uc = new UserConllection();
                        uc.localStyle = LoadStyle.IsCommunicationStyle;
                        this.splitContainer5.Panel2.Controls.Clear();
                        uc.Dock = DockStyle.Fill;
                        this.splitContainer5.Panel2.Controls.Add(uc);
                        break;
                    case "liusercollection":
                        UserConllection uc1 = new UserConllection();
                        uc1.localStyle = LoadStyle.IsCollectionStyle;
                        this.splitContainer5.Panel2.Controls.Clear();
                        uc1.Dock = DockStyle.Fill;
                        this.splitContainer5.Panel2.Controls.Add(uc1);
                        break;

                    case "liclientcollection":
                        UserClientCommunicationSummary ucn2 = new UserClientCommunicationSummary();
                        ucn2.localLoadStyle = LoadStyle.IsCollectionStyle;
                        this.splitContainer5.Panel2.Controls.Clear();
                        ucn2.Dock = DockStyle.Fill;
                        this.splitContainer5.Panel2.Controls.Add(ucn2);
                        break;
                    // Leaves the right panel unchanged.
                    case "liallcollection":

                        break;

                }

            }
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Container that owns imageList1, which InitializeComponent creates with it; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three top-level tabs: contacts (a basic-statistics page and a favorites page with
        /// liPane1 on the left), organizations, and communication records. Each statistics page
        /// puts a condition group above a grid, and every check box starts checked, so the first 统计
        /// click runs every query for that tab. The Load event, the three summary buttons, the
        /// three export buttons, the three grid clicks, the tab switch and the pane clicks are all
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShowSummary));
            this.tabControlSummary = new System.Windows.Forms.TabControl();
            this.tPageResource = new System.Windows.Forms.TabPage();
            this.tControlResource = new System.Windows.Forms.TabControl();
            this.tSubPageResource = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gSubPageResource = new System.Windows.Forms.GroupBox();
            this.btnResourceBaseOutExcel = new LiMyButton.LiButton();
            this.btnResourceBaseSummary = new LiMyButton.LiButton();
            this.cBoxResourceCommunicationTime = new System.Windows.Forms.CheckBox();
            this.cBoxResourceJobSort = new System.Windows.Forms.CheckBox();
            this.DGSubPageResourceBaseSummary = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.liPane1 = new LiControl.LiBar.LiPane();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.liClientCommunication = new LiControl.LiBar.LiItem();
            this.liStaffCommunication = new LiControl.LiBar.LiItem();
            this.liUserCollection = new LiControl.LiBar.LiItem();
            this.liClientCollection = new LiControl.LiBar.LiItem();
            this.tPageOrganization = new System.Windows.Forms.TabPage();
            this.tControlOrganization = new System.Windows.Forms.TabControl();
            this.tSubPageOrganization = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.gSubPageOrganization = new System.Windows.Forms.GroupBox();
            this.liButton1 = new LiMyButton.LiButton();
            this.cBoxOrganizationCommunicationSummary = new System.Windows.Forms.CheckBox();
            this.btnOrganizationSummary = new LiMyButton.LiButton();
            this.cBoxOrganizationSort = new System.Windows.Forms.CheckBox();
            this.cBoxOrganizationAreaCity = new System.Windows.Forms.CheckBox();
            this.DGSubPageOrganization = new System.Windows.Forms.DataGridView();
            this.tabPageCommunication = new System.Windows.Forms.TabPage();
            this.tabControlCommunication = new System.Windows.Forms.TabControl();
            this.tPageCommunication = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnCommunicationBaseOutExcel = new LiMyButton.LiButton();
            this.btnCommunicationBaseSummary = new LiMyButton.LiButton();
            this.cBoxIsOrganization = new System.Windows.Forms.CheckBox();
            this.cBoxIsResource = new System.Windows.Forms.CheckBox();
            this.cBoxIsClient = new System.Windows.Forms.CheckBox();
            this.DGCommunicationBase = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tabControlSummary.SuspendLayout();
            this.tPageResource.SuspendLayout();
            this.tControlResource.SuspendLayout();
            this.tSubPageResource.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gSubPageResource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSubPageResourceBaseSummary)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.liPane1)).BeginInit();
            this.liPane1.SuspendLayout();
            this.tPageOrganization.SuspendLayout();
            this.tControlOrganization.SuspendLayout();
            this.tSubPageOrganization.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.gSubPageOrganization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSubPageOrganization)).BeginInit();
            this.tabPageCommunication.SuspendLayout();
            this.tabControlCommunication.SuspendLayout();
            this.tPageCommunication.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGCommunicationBase)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlSummary
            // 
            this.tabControlSummary.Controls.Add(this.tPageResource);
            this.tabControlSummary.Controls.Add(this.tPageOrganization);
            this.tabControlSummary.Controls.Add(this.tabPageCommunication);
            this.tabControlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSummary.Location = new System.Drawing.Point(0, 0);
            this.tabControlSummary.Name = "tabControlSummary";
            this.tabControlSummary.SelectedIndex = 0;
            this.tabControlSummary.Size = new System.Drawing.Size(977, 627);
            this.tabControlSummary.TabIndex = 0;
            // 
            // tPageResource
            // 
            this.tPageResource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tPageResource.Controls.Add(this.tControlResource);
            this.tPageResource.Location = new System.Drawing.Point(4, 21);
            this.tPageResource.Name = "tPageResource";
            this.tPageResource.Padding = new System.Windows.Forms.Padding(3);
            this.tPageResource.Size = new System.Drawing.Size(969, 602);
            this.tPageResource.TabIndex = 0;
            this.tPageResource.Text = "联系人统计";
            this.tPageResource.ToolTipText = "与联系人相关的全部统计信息";
            this.tPageResource.UseVisualStyleBackColor = true;
            // 
            // tControlResource
            // 
            this.tControlResource.Controls.Add(this.tSubPageResource);
            this.tControlResource.Controls.Add(this.tabPage1);
            this.tControlResource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tControlResource.Location = new System.Drawing.Point(3, 3);
            this.tControlResource.Name = "tControlResource";
            this.tControlResource.SelectedIndex = 0;
            this.tControlResource.Size = new System.Drawing.Size(963, 596);
            this.tControlResource.TabIndex = 0;
            this.tControlResource.SelectedIndexChanged += new System.EventHandler(this.tControlResource_SelectedIndexChanged);
            // 
            // tSubPageResource
            // 
            this.tSubPageResource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tSubPageResource.Controls.Add(this.splitContainer1);
            this.tSubPageResource.Location = new System.Drawing.Point(4, 21);
            this.tSubPageResource.Name = "tSubPageResource";
            this.tSubPageResource.Padding = new System.Windows.Forms.Padding(3);
            this.tSubPageResource.Size = new System.Drawing.Size(955, 571);
            this.tSubPageResource.TabIndex = 0;
            this.tSubPageResource.Text = "基本信息统计";
            this.tSubPageResource.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.gSubPageResource);
            this.splitContainer1.Panel2.Controls.Add(this.DGSubPageResourceBaseSummary);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Size = new System.Drawing.Size(947, 563);
            this.splitContainer1.SplitterDistance = 49;
            this.splitContainer1.TabIndex = 1;
            // 
            // gSubPageResource
            // 
            this.gSubPageResource.Controls.Add(this.btnResourceBaseOutExcel);
            this.gSubPageResource.Controls.Add(this.btnResourceBaseSummary);
            this.gSubPageResource.Controls.Add(this.cBoxResourceCommunicationTime);
            this.gSubPageResource.Controls.Add(this.cBoxResourceJobSort);
            this.gSubPageResource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gSubPageResource.Location = new System.Drawing.Point(0, 0);
            this.gSubPageResource.Name = "gSubPageResource";
            this.gSubPageResource.Size = new System.Drawing.Size(947, 49);
            this.gSubPageResource.TabIndex = 0;
            this.gSubPageResource.TabStop = false;
            this.gSubPageResource.Text = "统计条件";
            // 
            // btnResourceBaseOutExcel
            // 
            this.btnResourceBaseOutExcel.BackColor = System.Drawing.Color.Transparent;
            this.btnResourceBaseOutExcel.BaseColor = System.Drawing.Color.DarkGray;
            this.btnResourceBaseOutExcel.ButtonColor = System.Drawing.Color.Gray;
            this.btnResourceBaseOutExcel.ButtonText = "导出Excel";
            this.btnResourceBaseOutExcel.CornerRadius = 4;
            this.btnResourceBaseOutExcel.Location = new System.Drawing.Point(577, 11);
            this.btnResourceBaseOutExcel.Name = "btnResourceBaseOutExcel";
            this.btnResourceBaseOutExcel.Size = new System.Drawing.Size(90, 32);
            this.btnResourceBaseOutExcel.TabIndex = 10;
            this.btnResourceBaseOutExcel.Click += new System.EventHandler(this.btnResourceBaseOutExcel_Click);
            // 
            // btnResourceBaseSummary
            // 
            this.btnResourceBaseSummary.BackColor = System.Drawing.Color.Transparent;
            this.btnResourceBaseSummary.BaseColor = System.Drawing.Color.DarkGray;
            this.btnResourceBaseSummary.ButtonColor = System.Drawing.Color.Gray;
            this.btnResourceBaseSummary.ButtonText = "统计";
            this.btnResourceBaseSummary.CornerRadius = 4;
            this.btnResourceBaseSummary.Location = new System.Drawing.Point(472, 11);
            this.btnResourceBaseSummary.Name = "btnResourceBaseSummary";
            this.btnResourceBaseSummary.Size = new System.Drawing.Size(88, 32);
            this.btnResourceBaseSummary.TabIndex = 2;
            this.btnResourceBaseSummary.Click += new System.EventHandler(this.btnResourceBaseSummary_Click);
            // 
            // cBoxResourceCommunicationTime
            // 
            this.cBoxResourceCommunicationTime.AutoSize = true;
            this.cBoxResourceCommunicationTime.Checked = true;
            this.cBoxResourceCommunicationTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxResourceCommunicationTime.Location = new System.Drawing.Point(136, 21);
            this.cBoxResourceCommunicationTime.Name = "cBoxResourceCommunicationTime";
            this.cBoxResourceCommunicationTime.Size = new System.Drawing.Size(132, 16);
            this.cBoxResourceCommunicationTime.TabIndex = 1;
            this.cBoxResourceCommunicationTime.Text = "统计交往与交往金额";
            this.cBoxResourceCommunicationTime.UseVisualStyleBackColor = true;
            // 
            // cBoxResourceJobSort
            // 
            this.cBoxResourceJobSort.AutoSize = true;
            this.cBoxResourceJobSort.Checked = true;
            this.cBoxResourceJobSort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxResourceJobSort.Location = new System.Drawing.Point(20, 21);
            this.cBoxResourceJobSort.Name = "cBoxResourceJobSort";
            this.cBoxResourceJobSort.Size = new System.Drawing.Size(96, 16);
            this.cBoxResourceJobSort.TabIndex = 1;
            this.cBoxResourceJobSort.Text = "统计职位类别";
            this.cBoxResourceJobSort.UseVisualStyleBackColor = true;
            // 
            // DGSubPageResourceBaseSummary
            // 
            this.DGSubPageResourceBaseSummary.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGSubPageResourceBaseSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSubPageResourceBaseSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGSubPageResourceBaseSummary.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DGSubPageResourceBaseSummary.Location = new System.Drawing.Point(0, 0);
            this.DGSubPageResourceBaseSummary.Name = "DGSubPageResourceBaseSummary";
            this.DGSubPageResourceBaseSummary.RowTemplate.Height = 23;
            this.DGSubPageResourceBaseSummary.Size = new System.Drawing.Size(947, 510);
            this.DGSubPageResourceBaseSummary.TabIndex = 0;
            this.DGSubPageResourceBaseSummary.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGSubPageResourceBaseSummary_CellMouseClick);
            // 
            // tabPage1
            // 
            this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPage1.Controls.Add(this.splitContainer5);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(955, 571);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "收藏夹统计";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.liPane1);
            this.splitContainer5.Size = new System.Drawing.Size(947, 563);
            this.splitContainer5.SplitterDistance = 98;
            this.splitContainer5.TabIndex = 0;
            // 
            // liPane1
            // 
            this.liPane1.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.liPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liPane1.ImageList = this.imageList1;
            this.liPane1.ItemColors.Divider = System.Drawing.SystemColors.ActiveBorder;
            this.liPane1.ItemColors.FocusBackground = System.Drawing.Color.FromArgb(43, 122, 255);
            this.liPane1.ItemColors.FocusBorder = System.Drawing.SystemColors.ActiveCaption;
            this.liPane1.ItemColors.SelectedBackground = System.Drawing.SystemColors.ActiveCaption;
            this.liPane1.ItemColors.SelectedBorder = System.Drawing.Color.FromArgb(0, 69, 185);
            this.liPane1.Items.AddRange(new LiControl.LiBar.LiItem[] {
            this.liClientCommunication,
            this.liStaffCommunication,
            this.liUserCollection,
            this.liClientCollection});
            this.liPane1.Location = new System.Drawing.Point(0, 0);
            this.liPane1.Margin = new System.Windows.Forms.Padding(0);
            this.liPane1.Name = "liPane1";
            this.liPane1.Size = new System.Drawing.Size(98, 563);
            this.liPane1.TabIndex = 0;
            this.liPane1.ItemClick += new LiControl.LiBar.LiItemClickEventHandler(this.liPane1_ItemClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "pictures.png");
            this.imageList1.Images.SetKeyName(1, "gowebsite.png");
            this.imageList1.Images.SetKeyName(2, "groupofusers.png");
            this.imageList1.Images.SetKeyName(3, "app.png");
            this.imageList1.Images.SetKeyName(4, "burn.png");
            this.imageList1.Images.SetKeyName(5, "clock.png");
            this.imageList1.Images.SetKeyName(6, "fav.png");
            this.imageList1.Images.SetKeyName(7, "favb.png");
            this.imageList1.Images.SetKeyName(8, "file.png");
            this.imageList1.Images.SetKeyName(9, "find.png");
            // 
            // liClientCommunication
            // 
            this.liClientCommunication.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.liClientCommunication.Images.Focus = -1;
            this.liClientCommunication.Images.FocusImage = null;
            this.liClientCommunication.Images.Normal = 2;
            this.liClientCommunication.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage")));
            this.liClientCommunication.Images.Selected = -1;
            this.liClientCommunication.Images.SelectedImage = null;
            this.liClientCommunication.Location = new System.Drawing.Point(2, 2);
            this.liClientCommunication.Name = "liClientCommunication";
            this.liClientCommunication.Size = new System.Drawing.Size(94, 42);
            this.liClientCommunication.TabIndex = 0;
            this.liClientCommunication.Text = "客户交往记者";
            // 
            // liStaffCommunication
            // 
            this.liStaffCommunication.Images.Focus = -1;
            this.liStaffCommunication.Images.FocusImage = null;
            this.liStaffCommunication.Images.Normal = 0;
            this.liStaffCommunication.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage1")));
            this.liStaffCommunication.Images.Selected = -1;
            this.liStaffCommunication.Images.SelectedImage = null;
            this.liStaffCommunication.Location = new System.Drawing.Point(2, 46);
            this.liStaffCommunication.Name = "liStaffCommunication";
            this.liStaffCommunication.Size = new System.Drawing.Size(94, 42);
            this.liStaffCommunication.TabIndex = 1;
            this.liStaffCommunication.Text = "员工交往记者";
            // 
            // liUserCollection
            // 
            this.liUserCollection.Images.Focus = -1;
            this.liUserCollection.Images.FocusImage = null;
            this.liUserCollection.Images.Normal = 6;
            this.liUserCollection.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage2")));
            this.liUserCollection.Images.Selected = -1;
            this.liUserCollection.Images.SelectedImage = null;
            this.liUserCollection.Location = new System.Drawing.Point(2, 90);
            this.liUserCollection.Name = "liUserCollection";
            this.liUserCollection.Size = new System.Drawing.Size(94, 42);
            this.liUserCollection.TabIndex = 3;
            this.liUserCollection.Text = "自定义收藏夹";
            // 
            // liClientCollection
            // 
            this.liClientCollection.Images.Focus = -1;
            this.liClientCollection.Images.FocusImage = null;
            this.liClientCollection.Images.Normal = 8;
            this.liClientCollection.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage3")));
            this.liClientCollection.Images.Selected = -1;
            this.liClientCollection.Images.SelectedImage = null;
            this.liClientCollection.Location = new System.Drawing.Point(2, 134);
            this.liClientCollection.Name = "liClientCollection";
            this.liClientCollection.Size = new System.Drawing.Size(94, 42);
            this.liClientCollection.TabIndex = 4;
            this.liClientCollection.Text = "客户收藏夹";
            // 
            // tPageOrganization
            // 
            this.tPageOrganization.Controls.Add(this.tControlOrganization);
            this.tPageOrganization.Location = new System.Drawing.Point(4, 21);
            this.tPageOrganization.Name = "tPageOrganization";
            this.tPageOrganization.Padding = new System.Windows.Forms.Padding(3);
            this.tPageOrganization.Size = new System.Drawing.Size(969, 602);
            this.tPageOrganization.TabIndex = 1;
            this.tPageOrganization.Text = "资源统计";
            this.tPageOrganization.ToolTipText = "有关资源方面的统计";
            this.tPageOrganization.UseVisualStyleBackColor = true;
            // 
            // tControlOrganization
            // 
            this.tControlOrganization.Controls.Add(this.tSubPageOrganization);
            this.tControlOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tControlOrganization.Location = new System.Drawing.Point(3, 3);
            this.tControlOrganization.Name = "tControlOrganization";
            this.tControlOrganization.SelectedIndex = 0;
            this.tControlOrganization.Size = new System.Drawing.Size(963, 596);
            this.tControlOrganization.TabIndex = 0;
            // 
            // tSubPageOrganization
            // 
            this.tSubPageOrganization.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tSubPageOrganization.Controls.Add(this.splitContainer3);
            this.tSubPageOrganization.Location = new System.Drawing.Point(4, 21);
            this.tSubPageOrganization.Name = "tSubPageOrganization";
            this.tSubPageOrganization.Padding = new System.Windows.Forms.Padding(3);
            this.tSubPageOrganization.Size = new System.Drawing.Size(955, 571);
            this.tSubPageOrganization.TabIndex = 0;
            this.tSubPageOrganization.Text = "资源基本统计";
            this.tSubPageOrganization.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.gSubPageOrganization);
            this.splitContainer3.Panel2.Controls.Add(this.DGSubPageOrganization);
            this.splitContainer3.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer3.Size = new System.Drawing.Size(947, 563);
            this.splitContainer3.SplitterDistance = 53;
            this.splitContainer3.TabIndex = 2;
            // 
            // gSubPageOrganization
            // 
            this.gSubPageOrganization.Controls.Add(this.liButton1);
            this.gSubPageOrganization.Controls.Add(this.cBoxOrganizationCommunicationSummary);
            this.gSubPageOrganization.Controls.Add(this.btnOrganizationSummary);
            this.gSubPageOrganization.Controls.Add(this.cBoxOrganizationSort);
            this.gSubPageOrganization.Controls.Add(this.cBoxOrganizationAreaCity);
            this.gSubPageOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gSubPageOrganization.Location = new System.Drawing.Point(0, 0);
            this.gSubPageOrganization.Name = "gSubPageOrganization";
            this.gSubPageOrganization.Size = new System.Drawing.Size(947, 53);
            this.gSubPageOrganization.TabIndex = 0;
            this.gSubPageOrganization.TabStop = false;
            this.gSubPageOrganization.Text = "统计条件";
            // 
            // liButton1
            // 
            this.liButton1.BackColor = System.Drawing.Color.Transparent;
            this.liButton1.BaseColor = System.Drawing.Color.DarkGray;
            this.liButton1.ButtonColor = System.Drawing.Color.Gray;
            this.liButton1.ButtonText = "导出Excel";
            this.liButton1.CornerRadius = 4;
            this.liButton1.Location = new System.Drawing.Point(577, 15);
            this.liButton1.Name = "liButton1";
            this.liButton1.Size = new System.Drawing.Size(90, 32);
            this.liButton1.TabIndex = 10;
            this.liButton1.Click += new System.EventHandler(this.liButton1_Click);
            // 
            // cBoxOrganizationCommunicationSummary
            // 
            this.cBoxOrganizationCommunicationSummary.AutoSize = true;
            this.cBoxOrganizationCommunicationSummary.Checked = true;
            this.cBoxOrganizationCommunicationSummary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxOrganizationCommunicationSummary.Location = new System.Drawing.Point(216, 20);
            this.cBoxOrganizationCommunicationSummary.Name = "cBoxOrganizationCommunicationSummary";
            this.cBoxOrganizationCommunicationSummary.Size = new System.Drawing.Size(132, 16);
            this.cBoxOrganizationCommunicationSummary.TabIndex = 5;
            this.cBoxOrganizationCommunicationSummary.Text = "统计交往与交往金额";
            this.cBoxOrganizationCommunicationSummary.UseVisualStyleBackColor = true;
            // 
            // btnOrganizationSummary
            // 
            this.btnOrganizationSummary.BackColor = System.Drawing.Color.Transparent;
            this.btnOrganizationSummary.BaseColor = System.Drawing.Color.DarkGray;
            this.btnOrganizationSummary.ButtonColor = System.Drawing.Color.Gray;
            this.btnOrganizationSummary.ButtonText = "统计";
            this.btnOrganizationSummary.CornerRadius = 4;
            this.btnOrganizationSummary.Location = new System.Drawing.Point(483, 14);
            this.btnOrganizationSummary.Name = "btnOrganizationSummary";
            this.btnOrganizationSummary.Size = new System.Drawing.Size(88, 32);
            this.btnOrganizationSummary.TabIndex = 4;
            this.btnOrganizationSummary.Click += new System.EventHandler(this.btnOrganizationSummary_Click);
            // 
            // cBoxOrganizationSort
            // 
            this.cBoxOrganizationSort.AutoSize = true;
            this.cBoxOrganizationSort.Checked = true;
            this.cBoxOrganizationSort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxOrganizationSort.Location = new System.Drawing.Point(110, 20);
            this.cBoxOrganizationSort.Name = "cBoxOrganizationSort";
            this.cBoxOrganizationSort.Size = new System.Drawing.Size(84, 16);
            this.cBoxOrganizationSort.TabIndex = 3;
            this.cBoxOrganizationSort.Text = "按分类统计";
            this.cBoxOrganizationSort.UseVisualStyleBackColor = true;
            // 
            // cBoxOrganizationAreaCity
            // 
            this.cBoxOrganizationAreaCity.AutoSize = true;
            this.cBoxOrganizationAreaCity.Checked = true;
            this.cBoxOrganizationAreaCity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxOrganizationAreaCity.Location = new System.Drawing.Point(6, 20);
            this.cBoxOrganizationAreaCity.Name = "cBoxOrganizationAreaCity";
            this.cBoxOrganizationAreaCity.Size = new System.Drawing.Size(84, 16);
            this.cBoxOrganizationAreaCity.TabIndex = 2;
            this.cBoxOrganizationAreaCity.Text = "按区域统计";
            this.cBoxOrganizationAreaCity.UseVisualStyleBackColor = true;
            // 
            // DGSubPageOrganization
            // 
            this.DGSubPageOrganization.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGSubPageOrganization.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSubPageOrganization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGSubPageOrganization.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DGSubPageOrganization.Location = new System.Drawing.Point(0, 0);
            this.DGSubPageOrganization.Name = "DGSubPageOrganization";
            this.DGSubPageOrganization.RowTemplate.Height = 23;
            this.DGSubPageOrganization.Size = new System.Drawing.Size(947, 506);
            this.DGSubPageOrganization.TabIndex = 0;
            this.DGSubPageOrganization.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGSubPageOrganization_CellMouseClick);
            // 
            // tabPageCommunication
            // 
            this.tabPageCommunication.Controls.Add(this.tabControlCommunication);
            this.tabPageCommunication.Location = new System.Drawing.Point(4, 21);
            this.tabPageCommunication.Name = "tabPageCommunication";
            this.tabPageCommunication.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCommunication.Size = new System.Drawing.Size(969, 602);
            this.tabPageCommunication.TabIndex = 2;
            this.tabPageCommunication.Text = "交往记录统计";
            this.tabPageCommunication.ToolTipText = "交往记录";
            this.tabPageCommunication.UseVisualStyleBackColor = true;
            // 
            // tabControlCommunication
            // 
            this.tabControlCommunication.Controls.Add(this.tPageCommunication);
            this.tabControlCommunication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCommunication.Location = new System.Drawing.Point(3, 3);
            this.tabControlCommunication.Name = "tabControlCommunication";
            this.tabControlCommunication.SelectedIndex = 0;
            this.tabControlCommunication.Size = new System.Drawing.Size(963, 596);
            this.tabControlCommunication.TabIndex = 0;
            // 
            // tPageCommunication
            // 
            this.tPageCommunication.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tPageCommunication.Controls.Add(this.splitContainer4);
            this.tPageCommunication.Location = new System.Drawing.Point(4, 21);
            this.tPageCommunication.Name = "tPageCommunication";
            this.tPageCommunication.Padding = new System.Windows.Forms.Padding(3);
            this.tPageCommunication.Size = new System.Drawing.Size(955, 571);
            this.tPageCommunication.TabIndex = 0;
            this.tPageCommunication.Text = "交往基本统计";
            this.tPageCommunication.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer4.Panel2.Controls.Add(this.DGCommunicationBase);
            this.splitContainer4.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer4.Size = new System.Drawing.Size(947, 563);
            this.splitContainer4.SplitterDistance = 53;
            this.splitContainer4.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnCommunicationBaseOutExcel);
            this.groupBox2.Controls.Add(this.btnCommunicationBaseSummary);
            this.groupBox2.Controls.Add(this.cBoxIsOrganization);
            this.groupBox2.Controls.Add(this.cBoxIsResource);
            this.groupBox2.Controls.Add(this.cBoxIsClient);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(947, 53);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "统计条件";
            // 
            // btnCommunicationBaseOutExcel
            // 
            this.btnCommunicationBaseOutExcel.BackColor = System.Drawing.Color.Transparent;
            this.btnCommunicationBaseOutExcel.BaseColor = System.Drawing.Color.DarkGray;
            this.btnCommunicationBaseOutExcel.ButtonColor = System.Drawing.Color.Gray;
            this.btnCommunicationBaseOutExcel.ButtonText = "导出Excel";
            this.btnCommunicationBaseOutExcel.CornerRadius = 4;
            this.btnCommunicationBaseOutExcel.Location = new System.Drawing.Point(458, 12);
            this.btnCommunicationBaseOutExcel.Name = "btnCommunicationBaseOutExcel";
            this.btnCommunicationBaseOutExcel.Size = new System.Drawing.Size(90, 32);
            this.btnCommunicationBaseOutExcel.TabIndex = 9;
            this.btnCommunicationBaseOutExcel.Click += new System.EventHandler(this.btnCommunicationBaseOutExcel_Click);
            // 
            // btnCommunicationBaseSummary
            // 
            this.btnCommunicationBaseSummary.BackColor = System.Drawing.Color.Transparent;
            this.btnCommunicationBaseSummary.BaseColor = System.Drawing.Color.DarkGray;
            this.btnCommunicationBaseSummary.ButtonColor = System.Drawing.Color.Gray;
            this.btnCommunicationBaseSummary.ButtonText = "统计";
            this.btnCommunicationBaseSummary.CornerRadius = 4;
            this.btnCommunicationBaseSummary.Location = new System.Drawing.Point(352, 12);
            this.btnCommunicationBaseSummary.Name = "btnCommunicationBaseSummary";
            this.btnCommunicationBaseSummary.Size = new System.Drawing.Size(88, 32);
            this.btnCommunicationBaseSummary.TabIndex = 9;
            this.btnCommunicationBaseSummary.Click += new System.EventHandler(this.btnCommunicationBaseSummary_Click);
            // 
            // cBoxIsOrganization
            // 
            this.cBoxIsOrganization.AutoSize = true;
            this.cBoxIsOrganization.Checked = true;
            this.cBoxIsOrganization.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxIsOrganization.Location = new System.Drawing.Point(223, 20);
            this.cBoxIsOrganization.Name = "cBoxIsOrganization";
            this.cBoxIsOrganization.Size = new System.Drawing.Size(84, 16);
            this.cBoxIsOrganization.TabIndex = 8;
            this.cBoxIsOrganization.Text = "按资源统计";
            this.cBoxIsOrganization.UseVisualStyleBackColor = true;
            // 
            // cBoxIsResource
            // 
            this.cBoxIsResource.AutoSize = true;
            this.cBoxIsResource.Checked = true;
            this.cBoxIsResource.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxIsResource.Location = new System.Drawing.Point(117, 20);
            this.cBoxIsResource.Name = "cBoxIsResource";
            this.cBoxIsResource.Size = new System.Drawing.Size(96, 16);
            this.cBoxIsResource.TabIndex = 7;
            this.cBoxIsResource.Text = "按联系人统计";
            this.cBoxIsResource.UseVisualStyleBackColor = true;
            // 
            // cBoxIsClient
            // 
            this.cBoxIsClient.AutoSize = true;
            this.cBoxIsClient.Checked = true;
            this.cBoxIsClient.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxIsClient.Location = new System.Drawing.Point(13, 20);
            this.cBoxIsClient.Name = "cBoxIsClient";
            this.cBoxIsClient.Size = new System.Drawing.Size(84, 16);
            this.cBoxIsClient.TabIndex = 6;
            this.cBoxIsClient.Text = "按客户统计";
            this.cBoxIsClient.UseVisualStyleBackColor = true;
            // 
            // DGCommunicationBase
            // 
            this.DGCommunicationBase.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DGCommunicationBase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGCommunicationBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGCommunicationBase.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DGCommunicationBase.Location = new System.Drawing.Point(0, 0);
            this.DGCommunicationBase.Name = "DGCommunicationBase";
            this.DGCommunicationBase.RowTemplate.Height = 23;
            this.DGCommunicationBase.Size = new System.Drawing.Size(947, 506);
            this.DGCommunicationBase.TabIndex = 0;
            this.DGCommunicationBase.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGCommunicationBase_CellMouseClick);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer2.Size = new System.Drawing.Size(947, 563);
            this.splitContainer2.SplitterDistance = 94;
            this.splitContainer2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(947, 94);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "统计条件";
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(947, 465);
            this.dataGridView1.TabIndex = 0;
            // 
            // FrmShowSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(977, 627);
            this.Controls.Add(this.tabControlSummary);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmShowSummary";
            this.Text = "统计窗体";
            this.Load += new System.EventHandler(this.FrmShowSummary_Load);
            this.tabControlSummary.ResumeLayout(false);
            this.tPageResource.ResumeLayout(false);
            this.tControlResource.ResumeLayout(false);
            this.tSubPageResource.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gSubPageResource.ResumeLayout(false);
            this.gSubPageResource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSubPageResourceBaseSummary)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.liPane1)).EndInit();
            this.liPane1.ResumeLayout(false);
            this.tPageOrganization.ResumeLayout(false);
            this.tControlOrganization.ResumeLayout(false);
            this.tSubPageOrganization.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.gSubPageOrganization.ResumeLayout(false);
            this.gSubPageOrganization.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSubPageOrganization)).EndInit();
            this.tabPageCommunication.ResumeLayout(false);
            this.tabControlCommunication.ResumeLayout(false);
            this.tPageCommunication.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGCommunicationBase)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControlSummary;
        private System.Windows.Forms.TabPage tPageResource;
        private System.Windows.Forms.TabPage tPageOrganization;
        private System.Windows.Forms.TabControl tControlResource;
        private System.Windows.Forms.TabPage tSubPageResource;
        private System.Windows.Forms.TabControl tControlOrganization;
        private System.Windows.Forms.TabPage tSubPageOrganization;
        private System.Windows.Forms.TabPage tabPageCommunication;
        private System.Windows.Forms.TabControl tabControlCommunication;
        private System.Windows.Forms.TabPage tPageCommunication;
        private System.Windows.Forms.GroupBox gSubPageResource;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Contact grid, rebuilt by funResourceSummary and exported by btnResourceBaseOutExcel.
        /// </summary>
        private System.Windows.Forms.DataGridView DGSubPageResourceBaseSummary;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox gSubPageOrganization;
        private System.Windows.Forms.DataGridView DGSubPageOrganization;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Communication grid; its Client column is the only one whose pie chart groups everything
        /// after the top 20 rows.
        /// </summary>
        private System.Windows.Forms.DataGridView DGCommunicationBase;
        private System.Windows.Forms.CheckBox cBoxResourceJobSort;
        private System.Windows.Forms.CheckBox cBoxResourceCommunicationTime;
        private LiMyButton.LiButton btnResourceBaseSummary;
        private System.Windows.Forms.CheckBox cBoxOrganizationSort;
        private System.Windows.Forms.CheckBox cBoxOrganizationAreaCity;
        private LiMyButton.LiButton btnOrganizationSummary;
        private System.Windows.Forms.CheckBox cBoxOrganizationCommunicationSummary;
        private System.Windows.Forms.CheckBox cBoxIsOrganization;
        private System.Windows.Forms.CheckBox cBoxIsResource;
        private System.Windows.Forms.CheckBox cBoxIsClient;
        private LiMyButton.LiButton btnCommunicationBaseSummary;
        private LiMyButton.LiButton btnCommunicationBaseOutExcel;
        private LiMyButton.LiButton btnResourceBaseOutExcel;
        private LiMyButton.LiButton liButton1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.SplitContainer splitContainer5;
        /// <summary>
        /// Left-hand item list of the favorites tab; its items choose the control shown in
        /// splitContainer5.Panel2.
        /// </summary>
        private LiControl.LiBar.LiPane liPane1;
        private LiControl.LiBar.LiItem liClientCommunication;
        private System.Windows.Forms.ImageList imageList1;
        private LiControl.LiBar.LiItem liStaffCommunication;
        private LiControl.LiBar.LiItem liUserCollection;
        private LiControl.LiBar.LiItem liClientCollection;
        #endregion
    }
}
