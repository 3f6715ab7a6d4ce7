/*
 * Draws a pie chart in the form's Paint handler from values the caller puts into arrayListValue
 * after construction. Each entry's numeric string is added to a total, and each slice gets an
 * angle in proportion to its share. A legend on the right lists the color, label and percentage
 * for each entry, and the chart is redrawn from the list on every paint.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PelsaVia.MediaSystem.MediaSummary
{
    /// <summary>
    /// 饼图显示统计结果
    /// </summary>
    public class FrmShowPieChart : Form
    {
        /// <summary>
        /// 各块数据：string[] {数值, 说明}
        /// </summary>
        public ArrayList arrayListValue = new ArrayList();
        private string strTitle = string.Empty;
        private static readonly Color[] arrColor = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple,
            Color.DarkOrange, Color.CadetBlue, Color.Olive, Color.HotPink, Color.SlateGray, Color.Teal, Color.Sienna };

        private System.ComponentModel.IContainer components = null;

        public FrmShowPieChart(string strTitle)
        {
            InitializeComponent();
            this.strTitle = strTitle;
            this.Text = strTitle;
        }

        #region 画饼图
        /// <summary>
        /// 左边按各块数值占总数的比例画饼，右边列出颜色、说明及百分比
        /// </summary>
        private void FrmShowPieChart_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Font fontTitle = new Font(Font.FontFamily, 12, FontStyle.Bold))
                g.DrawString(strTitle, fontTitle, Brushes.Black, 20, 10);
            double dblTotal = 0;
            // Every entry's first element must parse as a double or painting throws; a total of
            // zero or less draws only the title.
            foreach (string[] arr in arrayListValue) dblTotal += double.Parse(arr[0]);
            if (dblTotal <= 0) return;
            Rectangle rect = new Rectangle(20, 45, 320, 320);
            // At -90 degrees the first slice starts at twelve o'clock and slices run clockwise;
            // for example, values 1 and 3 give sweeps of 90 and 270 degrees.
            float fStart = -90;
            for (int i = 0; i < arrayListValue.Count; i++)
            {
                string[] arr = (string[])arrayListValue[i];
                double dblValue = double.Parse(arr[0]);
                float fSweep = (float)(dblValue / dblTotal * 360);
                // Colors cycle after twelve entries, so entry 12 reuses the color of entry 0.
                using (Brush brush = new SolidBrush(arrColor[i % arrColor.Length]))
                {
                    // A zero-sized slice is not filled but still gets its legend row.
                    if (fSweep > 0) g.FillPie(brush, rect, fStart, fSweep);
                    g.FillRectangle(brush, 360, 45 + i * 20, 14, 14);
                }
                g.DrawString(arr[1] + "  " + (dblValue / dblTotal).ToString("P1"), Font, Brushes.Black, 380, 46 + i * 20);
                fStart += fSweep;
            }
            g.DrawEllipse(Pens.Gray, rect);
        }
        #endregion

        #region 释放资源

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region  窗口设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmShowPieChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmShowPieChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "饼图";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmShowPieChart_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
