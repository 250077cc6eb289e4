/*
 * Places and draws the size label for the selection: Compute positions a fixed 100×18 box from the
 * selection's top-left corner, SetText changes the text, and GetToolImage redraws that text into
 * one reused bitmap, so both calls are needed again after a change.
 */
using System.Drawing;

namespace ScreenShotTools
{
    /// <summary>
    /// 截图框左上角的尺寸标签（"w:W h:H"）
    /// </summary>
    internal sealed class StatusPanel
    {
        private readonly Size _size = new Size(100, 18);
        private readonly string _title;
        private string _text;
        private Rectangle _toolRectangle = Rectangle.Empty;
        private Bitmap _toolImage;

        public StatusPanel(string title, string text)
        {
            _title = title;
            _text = text;
        }

        public void SetText(string text)
        {
            _text = text;
        }

        /// <summary>
        /// 根据截图框左上角计算标签的位置：框的上方，框贴近屏幕顶边时放在框内
        /// </summary>
        public void Compute(Point location)
        {
            // The label sits 20 pixels above the corner (18 high plus a 2 gap): a corner at
            // (100,100) gives y 80, while a corner at y 10 would give -10, so the label moves
            // inside to y 12.
            int y = location.Y - _size.Height - 2;
            if (y < 0)
            {
                y = location.Y + 2;
            }
            _toolRectangle = new Rectangle(new Point(location.X, y), _size);
        }

        public Rectangle GetToolRectangle()
        {
            return _toolRectangle;
        }

        /// <summary>
        /// 绘制带当前文字的标签图片
        /// </summary>
        public Bitmap GetToolImage()
        {
            if (_toolImage == null)
            {
                _toolImage = new Bitmap(_size.Width, _size.Height);
            }
            using (Graphics g = Graphics.FromImage(_toolImage))
            {
                // Alpha 200 black over white leaves about 55 in each channel, dark under the white
                // text.
                g.Clear(Color.FromArgb(200, Color.Black));
                g.DrawString((_title + " " + _text).Trim(), SystemFonts.DefaultFont, Brushes.White, 2, 2);
            }
            return _toolImage;
        }
    }
}
