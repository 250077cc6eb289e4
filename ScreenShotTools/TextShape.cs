/*
 * Holds a text drawing's text, font and box; the parameterless form has empty text, no font and an
 * empty box.
 */
using System.Drawing;

namespace ScreenShotTools
{
    /// <summary>
    /// 文字图形。空的 TextShape 还不能绘制，只表示文本框正在放置；
    /// 由文本框内容创建并 SetEnable(true) 后才作为图形保存。颜色由外层的 DrawnShape 保存
    /// </summary>
    internal sealed class TextShape
    {
        private readonly string _text;
        private readonly Font _font;
        private readonly Rectangle _rectangle;
        /// <summary>
        /// False after either constructor; CanDraw reports only this flag, not whether the text is
        /// empty.
        /// </summary>
        private bool _enable;

        public TextShape()
        {
            _text = string.Empty;
        }

        public TextShape(string text, Color color, Font font, Rectangle rectangle)
        {
            _text = text;
            _font = font;
            _rectangle = rectangle;
        }

        public void SetEnable(bool enable)
        {
            _enable = enable;
        }

        public bool CanDraw()
        {
            return _enable;
        }

        public string GetText()
        {
            return _text;
        }

        public Font GetFont()
        {
            return _font;
        }

        public Rectangle GetRectangle()
        {
            return _rectangle;
        }
    }
}
