/*
 * Sizes itself to fit the primary screen's working area and keeps a close picture at the top
 * right. On load it adds a UReporterToInsitution control when strFlag is "0" or "2", passing it
 * the flag and dtSelectedReporterInfo. Callers must set both fields before the form loads; any
 * other flag leaves only the close picture.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    public partial class FBinding : Form
    {
        public DataTable dtSelectedReporterInfo = new DataTable();
        /// <summary>
        /// Only "0" and "2" add a control on load.
        /// </summary>
        public string strFlag = "";
        public FBinding()
        {
            InitializeComponent();
            // Height is clamped 10 pixels below the working area but width is not; for a
            // 600-pixel-high working area the 690 design height becomes 590.
            if (this.Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            }
            if (this.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                this.Height = Screen.PrimaryScreen.WorkingArea.Height - 10;
            }
            // Set after clamping so the 25-pixel close picture sits 30 pixels in from the final
            // right edge, at x 1060 for the 1090 design width.
            pictureBox1.Location = new Point(this.Width - 30, 0);
        }
        /// <summary>
        /// 装载绑定窗体
        /// </summary>
        private void FMediaListSelect_Load(object sender, EventArgs e)
        {
            if (strFlag == "0")//“稿酬、差旅、交稿”
            {
                Model.UReporterToInsitution uReporterToReporter = new UI.Model.UReporterToInsitution();
                // The 30-pixel reduction keeps the control from covering the close picture.
                uReporterToReporter.Width = this.Width-30;
                uReporterToReporter.Height = this.Height;
                uReporterToReporter.Visible = true;
                uReporterToReporter.strFlag = strFlag;
                uReporterToReporter.DTSelect = dtSelectedReporterInfo;
                this.Controls.Add(uReporterToReporter);
            }
            if (strFlag == "2")//“专题合作”
            {
                Model.UReporterToInsitution uReporterToReporter = new UI.Model.UReporterToInsitution();
                uReporterToReporter.Width = this.Width-30;
                uReporterToReporter.Height = this.Height;
                uReporterToReporter.Visible = true;
                uReporterToReporter.strFlag = strFlag;
                uReporterToReporter.DTSelect = dtSelectedReporterInfo;
                this.Controls.Add(uReporterToReporter);
            }
        }

        private void label1_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
