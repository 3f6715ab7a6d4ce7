/*
 * Shows a UAuthorPublish control for the author in strAuthorID inside a borderless form, closing
 * at once if that ID is empty; callers must set strAuthorID before showing, as it is read only on
 * Load.
 */
using System;
using System.Windows.Forms;
using UI.Model;
namespace UI
{
    /// <summary>
    /// 发布文章
    /// </summary>
    public partial class FAuthorPublish : Form
    {
        public string strAuthorID = "";
        public string strFlag = "";
        
        public FAuthorPublish()
        {
            InitializeComponent();
        }

        private void FAuthorPublish_Load(object sender, EventArgs e)
        {
            if (strAuthorID.Length > 0)
            {
                UAuthorPublish UC = new UAuthorPublish();
                UC.strAuthorID = strAuthorID;
                Controls.Add(UC);
                UC.Visible = true;
                // Keeps the × close label above the newly added control so it stays clickable.
                labelclose.BringToFront();
            }
            else
            {
                Close();
            }
        }

        private void labelclose_Click(object sender, EventArgs e)
        {
            Close();
        }
        
    }
}
