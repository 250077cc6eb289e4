/*
 * Supplies the selection frame's colours as fixed values; border and handle fill are the same blue
 * (78, 158, 210) but are stored apart, so either can change alone.
 */
using System.Drawing;

namespace ScreenShotTools
{
    /// <summary>
    /// 截图框的样式：边框颜色和手柄的填充颜色
    /// </summary>
    internal sealed class DrawStyles
    {
        private readonly Color _lineColor = Color.FromArgb(78, 158, 210);
        private readonly Color _fillColor = Color.FromArgb(78, 158, 210);

        public Color GetLineColor()
        {
            return _lineColor;
        }

        public Color GetFillColor()
        {
            return _fillColor;
        }
    }
}
