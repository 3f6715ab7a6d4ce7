/*
 * Sets up a UNewEvent control from strFlag when the form loads, passing the reporter ID and flag
 * through, and draws a black border around the form on each paint. Callers set the public fields
 * before showing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UI.Model;
namespace UI
{
    /// <summary>
    /// 新建事件
    /// </summary>
    public partial class FNewEvent : Form
    {
        public string strReporterID = "";
        public string strFlag = "";
        public string strIType = "";
        public FNewEvent()
        {
            InitializeComponent();
           
        }
        private void FReporterAllInfo_Load(object sender, EventArgs e)
        {
            
            // Only flags "0", "1" and "3" add a control; any other value, including the empty
            // default, leaves the form blank. Only the "0" case passes strIType on.
            if (strFlag == "0")
            {
                UNewEvent UC = new UNewEvent();
                UC.Location = new Point(1, 1);
                // Sizes the control from the form's outer Width and Height minus a margin, placed
                // 1 pixel in from the corner.
                UC.Width = this.Width - 20;
                UC.Height = this.Height - 5;
                UC.strFlag = "0";
                UC.strReporterID = strReporterID;
                UC.strIType = strIType;
                UC.Visible = true;
                Controls.Add(UC);
               
            }
            if (strFlag == "1")
            {
                UNewEvent UC = new UNewEvent();
                UC.Location = new Point(1, 1);
                UC.Width = this.Width - 20;
                UC.Height = this.Height - 5;
                UC.strFlag = "1";
                UC.strReporterID = strReporterID;
                UC.Visible = true;
                Controls.Add(UC);
            }
            if (strFlag == "3")
            {
                UNewEvent UC = new UNewEvent();
                UC.Location = new Point(1, 1);
                UC.Width = this.Width - 20;
                UC.Height = this.Height - 5;
                UC.strFlag = "3";
                UC.strReporterID = strReporterID;
                UC.Visible = true;
                Controls.Add(UC);
            }
            
        }

        private void labelclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws a 2-pixel black outline starting 1 pixel in, using the form's outer Width and
            // Height, before the base painting runs.
            Pen Red = new Pen(Color.Black,(float)2) ;
            e.Graphics.DrawRectangle(Red, 1, 1, this.Width - 1, this.Height - 1);

            base.OnPaint(e);
        }
       
        
        
    }
}
