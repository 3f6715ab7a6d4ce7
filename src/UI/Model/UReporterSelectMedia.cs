/*
 * An empty WinForms user control of 408×359 with no child controls or handlers. The constructor
 * only runs the layout setup, and Dispose releases components only when it is non-null.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UI.Model
{
    public class UReporterSelectMedia : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public UReporterSelectMedia()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UReporterSelectMedia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UReporterSelectMedia";
            this.Size = new System.Drawing.Size(408, 359);
            this.ResumeLayout(false);
        }
    }
}
