/*
 * Hosts a UReporterPublish control sized to the form and given strReporterID. Set strReporterID
 * before the form loads, since Load reads it then.
 */
using System;
using System.Windows.Forms;

namespace UI
{
    public partial class FReporterPublish : Form
    {
        public string strReporterID = "";

        public FReporterPublish()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载消息发布
        /// </summary>
        private void FReporterPublish_Load(object sender, EventArgs e)
        {
            Model.UReporterPublish uReporterPublish = new Model.UReporterPublish();
            uReporterPublish.Width = this.Width;
            uReporterPublish.Height = this.Height;
            uReporterPublish.strReporterID = strReporterID;
            uReporterPublish.Visible = true;
            this.Controls.Add(uReporterPublish);
        }
    }
}
