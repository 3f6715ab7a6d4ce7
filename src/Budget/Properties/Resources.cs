/*
 * Supplies the program's named bitmaps. Every property returns a new 24×24 bitmap built by
 * funBlank.
 */
using System.Drawing;

namespace Budget.Properties.Properties
{
    /// <summary>
    /// 程序用到的图片。原图缺失，均为空白占位图。
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Each call makes a fresh Bitmap, so two reads of the same property give separate objects.
        /// Each Bitmap is IDisposable and is owned by the code that read it.
        /// </summary>
        private static Bitmap funBlank()
        {
            return new Bitmap(24, 24);
        }

        /// <summary>
        /// The property names only choose which member is read. Every one returns the same empty
        /// 24×24 image content.
        /// </summary>
        internal static Bitmap fix1 { get { return funBlank(); } }
        internal static Bitmap fix2 { get { return funBlank(); } }
        internal static Bitmap delete { get { return funBlank(); } }
        internal static Bitmap delete1 { get { return funBlank(); } }
        internal static Bitmap restore { get { return funBlank(); } }
        internal static Bitmap restore1 { get { return funBlank(); } }
        internal static Bitmap projicon_02 { get { return funBlank(); } }
        internal static Bitmap projicon_04 { get { return funBlank(); } }
        internal static Bitmap _24_book_blue_check { get { return funBlank(); } }
        internal static Bitmap _24_book_blue_remove { get { return funBlank(); } }
        internal static Bitmap _24_em_check { get { return funBlank(); } }
        internal static Bitmap _24_em_cross { get { return funBlank(); } }
        internal static Bitmap _24_em_cross1 { get { return funBlank(); } }
    }
}
