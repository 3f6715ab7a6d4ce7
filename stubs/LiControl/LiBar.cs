// 替代外部库 LiControl.LiBar（竖向导航栏控件 LiPane 及其条目 LiItem）：只含调用方用到的成员。
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LiControl.LiBar
{
    /// <summary>
    /// 条目点击事件
    /// </summary>
    public delegate void LiItemClickEventHandler(object sender, LiItemClickEventArgs e);

    /// <summary>
    /// 条目点击事件参数：被点击的条目和鼠标键
    /// </summary>
    public class LiItemClickEventArgs : EventArgs
    {
        public LiItemClickEventArgs(LiItem item, MouseButtons button)
        {
            LiItem = item;
            Button = button;
        }

        public LiItem LiItem { get; private set; }
        public MouseButtons Button { get; private set; }
    }

    /// <summary>
    /// 条目各状态的颜色
    /// </summary>
    public class LiItemColors
    {
        public Color Divider { get; set; } = SystemColors.ActiveBorder;
        public Color FocusBackground { get; set; } = SystemColors.GradientActiveCaption;
        public Color FocusBorder { get; set; } = SystemColors.ActiveCaption;
        public Color SelectedBackground { get; set; } = SystemColors.ActiveCaption;
        public Color SelectedBorder { get; set; } = SystemColors.Highlight;
    }

    /// <summary>
    /// 条目各状态的图片：先用 *Image，否则用 LiPane.ImageList 中的序号（-1 表示无）；焦点、选中无图时用普通图
    /// </summary>
    public class LiItemImages
    {
        public int Normal { get; set; } = -1;
        public int Focus { get; set; } = -1;
        public int Selected { get; set; } = -1;
        public Image NormalImage { get; set; }
        public Image FocusImage { get; set; }
        public Image SelectedImage { get; set; }
    }

    /// <summary>
    /// 条目集合：加入的条目同时成为 LiPane 的子控件
    /// </summary>
    public class LiItemCollection : Collection<LiItem>
    {
        private readonly LiPane pane;

        internal LiItemCollection(LiPane pane)
        {
            this.pane = pane;
        }

        public void AddRange(LiItem[] items)
        {
            foreach (LiItem item in items) Add(item);
        }

        protected override void InsertItem(int index, LiItem item)
        {
            base.InsertItem(index, item);
            pane.Controls.Add(item);
        }
    }

    /// <summary>
    /// 导航栏：条目按各自位置排列，点击条目即选中它并触发 ItemClick
    /// </summary>
    public class LiPane : Control, ISupportInitialize
    {
        public LiPane()
        {
            Items = new LiItemCollection(this);
            ItemColors = new LiItemColors();
            BorderColor = SystemColors.ActiveBorder;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public event LiItemClickEventHandler ItemClick;

        public LiItemCollection Items { get; private set; }
        public LiItemColors ItemColors { get; private set; }
        public ImageList ImageList { get; set; }
        public Color BorderColor { get; set; }

        /// <summary>
        /// 已选中的条目数（0 或 1）
        /// </summary>
        public int SelectedItems
        {
            get
            {
                int n = 0;
                foreach (LiItem item in Items) if (item.IsSelected) n++;
                return n;
            }
        }

        /// <summary>
        /// 选中第 index 个条目，取消其他条目的选中
        /// </summary>
        public void SelectItem(int index)
        {
            for (int i = 0; i < Items.Count; i++) Items[i].IsSelected = i == index;
        }

        internal void OnItemClick(LiItem item, MouseButtons button)
        {
            SelectItem(Items.IndexOf(item));
            if (ItemClick != null) ItemClick(this, new LiItemClickEventArgs(item, button));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// 导航栏条目：上方画图片、下方画文字，悬停用焦点颜色、选中用选中颜色，底部画分隔线
    /// </summary>
    public class LiItem : Control
    {
        private bool selected;
        private bool hover;

        public LiItem()
        {
            Images = new LiItemImages();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public LiItemImages Images { get; private set; }

        internal bool IsSelected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        private LiPane Pane { get { return Parent as LiPane; } }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (Pane != null) Pane.OnItemClick(this, e.Button);
        }

        /// <summary>
        /// 取状态图片：先 image，再 ImageList 的 index，都没有返回 null
        /// </summary>
        private Image funGetImage(Image image, int index)
        {
            if (image != null) return image;
            ImageList list = Pane == null ? null : Pane.ImageList;
            return list != null && index >= 0 && index < list.Images.Count ? list.Images[index] : null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            LiItemColors colors = Pane == null ? new LiItemColors() : Pane.ItemColors;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (selected || hover)
            {
                using (Brush b = new SolidBrush(selected ? colors.SelectedBackground : colors.FocusBackground)) g.FillRectangle(b, r);
                using (Pen p = new Pen(selected ? colors.SelectedBorder : colors.FocusBorder)) g.DrawRectangle(p, r);
            }
            else
            {
                using (Pen p = new Pen(colors.Divider)) g.DrawLine(p, 0, r.Bottom, r.Right, r.Bottom);
            }
            Image img = null;
            if (selected) img = funGetImage(Images.SelectedImage, Images.Selected);
            else if (hover) img = funGetImage(Images.FocusImage, Images.Focus);
            if (img == null) img = funGetImage(Images.NormalImage, Images.Normal);
            int textTop = 0;
            if (img != null)
            {
                int h = Math.Min(img.Height, Height / 2);
                int w = img.Height == 0 ? 0 : img.Width * h / img.Height;
                g.DrawImage(img, (Width - w) / 2, 2, w, h);
                textTop = h + 2;
            }
            TextRenderer.DrawText(g, Text, Font, new Rectangle(0, textTop, Width, Height - textTop), ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
