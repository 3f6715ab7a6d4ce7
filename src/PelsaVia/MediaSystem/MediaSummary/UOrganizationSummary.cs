/*
 * Empty user control with no child controls: its setup creates a component container and
 * font-based scaling, and Dispose releases that container before the base disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PelsaVia.MediaSystem.MediaSummary
{
	public class UOrganizationSummary : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components=null;

		public UOrganizationSummary()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
