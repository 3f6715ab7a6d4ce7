/*
 * Supplies a PictureBox whose native window is created with the extended transparent style.
 */
using System.Windows.Forms;

namespace PelsaVia.Contract.USubModel
{
    public class TPictureBox : PictureBox
    {
        protected override CreateParams CreateParams
        {
            get
            {
                // Building on the base parameters keeps the standard PictureBox styles; the flag
                // is added with OR, not assigned.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x0020; // Turn on WS_EX_TRANSPARENT
                return cp;
            }
        }
    }
}
