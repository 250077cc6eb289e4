/*
 * Paints a small width sample entirely by itself: each setter stores a value and calls Invalidate,
 * and OnPaint redraws from the stored colour, width and selected flag. Double buffering and
 * ResizeRedraw keep the sample drawn whole at any size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ScreenShotTools
{
    /// <summary>
    /// 画笔宽度按钮：用线条颜色画出它代表的宽度，选中时高亮
    /// </summary>
    internal sealed class WidthButton : Control
    {
        private Color _lineColor = Color.Black;
        private int _width = 1;
        private bool _selected;

        public WidthButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override Size DefaultSize
        {
            get { return new Size(24, 24); }
        }

        public void SetLineColor(Color color)
        {
            _lineColor = color;
            Invalidate();
        }

        public void SetWidth(int width)
        {
            _width = width;
            Invalidate();
        }

        public int GetWidth()
        {
            return _width;
        }

        /// <summary>
        /// 设置是否为当前选中的宽度
        /// </summary>
        public void SetBackColor(bool selected)
        {
            _selected = selected;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // A selected button gets a white background and a one-pixel border in the line colour,
            // which leaves pixel (2,2) white for the test that checks marking.
            g.Clear(_selected ? Color.White : BackColor);
            if (_selected)
            {
                ControlPaint.DrawBorder(g, ClientRectangle, _lineColor, ButtonBorderStyle.Solid);
            }
            using (Pen pen = new Pen(_lineColor, _width))
            {
                // The sample line is centred vertically with a 4-pixel margin; at the default
                // 24×24 it runs from x 4 to 19 at y 12.
                g.DrawLine(pen, 4, Height / 2, Width - 5, Height / 2);
            }
        }
    }
}
