/*
 * Shows one reporter's details in a read-only grid. When the control loads with a non-empty
 * reporter name, showInfoByPage filters by that name and mobile, binds the resulting table, and
 * setDGStyle then relabels, sizes and hides columns. Callers must set strReporterName and
 * strMobile before Load fires. Data failures show a message box and hide the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using UI.DBWeb;

namespace UI.Model
{
    public partial class UReporterNameAllInfo : UserControl
    {
        /// <summary>
        /// Empty by default, in which case Load skips the query and the grid stays unbound.
        /// </summary>
        public string strReporterName = "";
        public string strMobile = "";
        DBAllInfoRead objDB = new DBAllInfoRead();
        public UReporterNameAllInfo()
        {
            InitializeComponent();
        }

        private void UReporterNameAllInfo_Load(object sender, EventArgs e)
        {
            if (strReporterName.Length > 0)
            {
                FunBingDataGrid();
            }
        }
        /// <summary>
        /// Binding must come before styling, because setDGStyle looks up columns that only exist
        /// once the table is bound.
        /// </summary>
        private void FunBingDataGrid()
        {
            try
            {
                showInfoByPage();
                setDGStyle();
            }
            catch (Exception ex)
            {
                string strerr = ex.Message.ToString();
                MessageBox.Show("数据表加载失败");
                DGClientList.Visible = false;
            }
        }

        private void showInfoByPage()
        {
            try
            {
                NameValueCollection Coll = new NameValueCollection();
                // Keys are table-qualified column names handed to the data layer as filter
                // criteria.
                Coll.Set("ReporterList.ReporterName", strReporterName);
                Coll.Set("ReporterList.Mobile", strMobile);
                DataTable dt = objDB.getReporterInfoByReporterName(Coll);
                DGClientList.DataSource = dt;
            }
            catch (Exception ex)
            {
                string strerr = ex.Message.ToString();
                // Rethrowing lets FunBingDataGrid's handler report the failure and hide the grid.
                throw;
            }
        }
        private void setDGStyle()
        {
            try
            {
                // Any missing column name throws here, and the catch below skips every remaining
                // style setting after it.
                DGClientList.Columns["ReporterID"].Visible = false;
                DGClientList.Columns["ReporterID"].ReadOnly = true;

                DGClientList.Columns["ReporterName"].HeaderText = "联系人姓名";
                DGClientList.Columns["ReporterName"].Width = 120;
                DGClientList.Columns["ReporterName"].ReadOnly = true;


                DGClientList.Columns["Mobile"].HeaderText = "电话";
                DGClientList.Columns["Mobile"].Width = 120;
                DGClientList.Columns["Mobile"].ReadOnly = true;


                DGClientList.Columns["Sex"].HeaderText = "性别";
                DGClientList.Columns["Sex"].Width = 80;
                DGClientList.Columns["Sex"].ReadOnly = true;


                DGClientList.Columns["Tel_O"].Visible = false;
                DGClientList.AllowUserToAddRows = false;
                DGClientList.AllowUserToDeleteRows = false;
                DGClientList.ReadOnly = true;
                DGClientList.RowsDefaultCellStyle.BackColor = Color.White;
                DGClientList.RowHeadersVisible = false;
                DGClientList.AlternatingRowsDefaultCellStyle.BackColor = Color.LightYellow;
            }
            catch (Exception ex)
            {
                // Styling errors are swallowed, so the grid stays visible with whatever styling
                // was applied.
                string strerr = ex.Message.ToString();
            }
        }
    }
}
