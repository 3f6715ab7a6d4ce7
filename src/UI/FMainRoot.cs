/*
 * Builds the main window: a menu strip across the top and a panel filling the rest. The
 * constructor registers one menu item per screen, each with a factory that runs only when the item
 * is clicked, so every click makes a fresh instance. Forms open as separate owned windows, and any
 * other control replaces what the panel held. showInfo copies the shared reporter list into a
 * table and opens the binding form. The title reads C_Comm.UserID while the window is built, so
 * Program sets it before constructing FMainRoot.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// 主窗体：每个顶层界面一个菜单项；用户控件停靠显示在窗体中，窗体则打开
    /// </summary>
    public partial class FMainRoot : Form
    {
        private MenuStrip menuMain;
        private Panel panelMain;

        public FMainRoot()
        {
            // This must come first, because funAddMenu adds items to menuMain, which is null until
            // this runs.
            InitializeComponent();
            // 顶层界面，各自一个菜单项
            funAddMenu("联系人列表", () => new UI.Model.UListKeeper());
            funAddMenu("联系人列表（全部功能）", () => new UI.Model.UReporterListAllFunction());
            funAddMenu("新建联系人/事件", () => new FNewEvent { strFlag = "1" });
            funAddMenu("媒体列表", () => new UI.Model.UResource());
            funAddMenu("媒体选择", () => new UI.Model.UMediaSelectListInfo());
            funAddMenu("撰稿人列表", () => new UI.Model.UAuthorList());
            funAddMenu("新增撰稿人", () => new FAuthorReChange { strFlag = "2" });
            funAddMenu("记者查询", () => new UI.Model.UReporterQuery());
            funAddMenu("常用记者", () => new UI.Model.UKeeperOften());
            funAddMenu("最近记者", () => new UI.Model.UReporterLaster());
            funAddMenu("记者维护", () => new UI.Model.UReporterMaintain());
            // The reporter ID is read when the item is clicked, not at start-up. It is the first
            // entry of ArrayListReporter, or an empty string when the list is empty.
            funAddMenu("记者发稿", () => new FReporterPublish { strReporterID = UI.Comm.C_Comm.ArrayListReporter.Count > 0 ? ((UI.Comm.C_Comm.ReporterInfo)UI.Comm.C_Comm.ArrayListReporter[0]).strReporterID : "" });
            funAddMenu("事件列表", () => new UI.Model.UReporterEvent());
            funAddMenu("事件与交往", () => new UI.Model.UReporterEventAllInfo());
            // 发稿记录：联系人列表中勾选的第一个联系人（未勾选时为全部）
            funAddMenu("跟踪行业绑定客户", () => new PelsaVia.Connection.USubModel.UAttentionToClient());
            funAddMenu("已标记记者管理", () => new Budget.MediaSystem.Connection.USubModel.FrmManagerResourceChecked());
            funAddMenu("选择客户分类", () => new Budget.MediaSystem.MediaSummary.FrmChooseClient());
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// panelMain is added before menuMain because WinForms docks from the last control in the
        /// collection. The menu therefore takes the top edge first, and the Fill panel gets the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuMain = new MenuStrip();
            this.panelMain = new Panel();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Name = "menuMain";
            this.menuMain.Dock = DockStyle.Top;
            this.menuMain.LayoutStyle = ToolStripLayoutStyle.Flow;
            // 
            // panelMain
            // 
            this.panelMain.Name = "panelMain";
            this.panelMain.Dock = DockStyle.Fill;
            // 
            // FMainRoot
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1100, 700);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "FMainRoot";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "媒介关系管理 - " + UI.Comm.C_Comm.UserID;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 菜单

        /// <summary>
        /// 加一个菜单项：点击时显示用户控件或打开窗体
        /// </summary>
        private void funAddMenu(string strText, Func<Control> funCreate)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(strText);
            item.Click += delegate
            {
                Control ctl = funCreate();
                // A top-level Form cannot be put into the panel's Controls, so it is shown
                // non-modally with this window as owner, and the panel is left as it was.
                if (ctl is Form)
                {
                    ((Form)ctl).Show(this);
                    return;
                }
                // Only one screen shows at a time, so the previous control is removed before the
                // new one is docked.
                panelMain.Controls.Clear();
                ctl.Dock = DockStyle.Fill;
                panelMain.Controls.Add(ctl);
            };
            menuMain.Items.Add(item);
        }

        #endregion

        #region 绑定

        /// <summary>
        /// 打开联系人与机构绑定窗体（strFlag "0"）：联系人取 C_Comm.ArrayListReporter，机构取 C_Comm.ArrayListOrganization
        /// </summary>
        public void showInfo()
        {
            DataTable DT = new DataTable("ReporterCurrent");
            // All eight columns are strings, in the same order as the values passed to Rows.Add
            // below. An empty reporter list gives a table with columns and no rows.
            foreach (string strColumn in new[] { "ReporterID", "ReporterName", "Mobile", "Sex", "Department", "Duty", "Number", "Alignment" })
                DT.Columns.Add(strColumn, typeof(string));
            foreach (UI.Comm.C_Comm.ReporterInfo objInfo in UI.Comm.C_Comm.ArrayListReporter)
                DT.Rows.Add(objInfo.strReporterID, objInfo.strReporterName, objInfo.strMobile, objInfo.strSex, objInfo.strDepartment, objInfo.strDuty, objInfo.strNumber, objInfo.strAlignment);
            FBinding frmBinding = new FBinding();
            frmBinding.strFlag = "0";
            frmBinding.dtSelectedReporterInfo = DT;
            frmBinding.Show(this);
        }

        #endregion
    }
}
