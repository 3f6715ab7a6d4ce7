namespace UI
{
    partial class FAuthorPublish
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelclose = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelclose
            // 
            this.labelclose.AutoSize = true;
            this.labelclose.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelclose.ForeColor = System.Drawing.Color.Red;
            this.labelclose.Location = new System.Drawing.Point(1029, 9);
            this.labelclose.Name = "labelclose";
            this.labelclose.Size = new System.Drawing.Size(22, 14);
            this.labelclose.TabIndex = 0;
            this.labelclose.Text = "×";
            this.labelclose.Click += new System.EventHandler(this.labelclose_Click);
            // 
            // FAuthorPublish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 598);
            this.Controls.Add(this.labelclose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FAuthorPublish";
            this.Text = "FAuthorPublish";
            this.Load += new System.EventHandler(this.FAuthorPublish_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelclose;
    }
}
