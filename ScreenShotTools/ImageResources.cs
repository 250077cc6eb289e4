/*
 * Builds images in code instead of loading them: a blank 17×17 bitmap, new on each call, and a
 * cross cursor drawn once and then reused. The cursor lives in a static field, so every caller in
 * the process gets the same Icon object.
 */
using System.Drawing;

namespace ScreenShotTools
{
    /// <summary>
    /// 截图工具使用的图片
    /// </summary>
    internal static class ImageResources
    {
        /// <summary>
        /// 字号图标（无原图，空白占位）
        /// </summary>
        public static Bitmap GetFontSizeImage()
        {
            return new Bitmap(17, 17);
        }

        private static Icon crossCursor;

        /// <summary>
        /// 绘图时的十字光标（每个 ShotPane 窗口取一次，只绘制一次）
        /// </summary>
        public static Icon DrawCrossCursor()
        {
            if (crossCursor == null)
            {
                using (Bitmap bmp = new Bitmap(32, 32))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.DrawLine(Pens.Black, 15, 0, 15, 31);
                        g.DrawLine(Pens.Black, 0, 15, 31, 15);
                    }
                    crossCursor = Icon.FromHandle(bmp.GetHicon());
                }
            }
            return crossCursor;
        }
    }
}
