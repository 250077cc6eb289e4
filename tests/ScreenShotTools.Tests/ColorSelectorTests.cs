/*
 * Checks ColorSelector's starting choice and how swatches, width buttons and the font size list
 * change it, recording every event it raises in order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ScreenShotTools;
using Xunit;

namespace ScreenShotTools.Tests
{
    public class ColorSelectorTests
    {
        [Fact]
        public void SwatchWidthButtonAndFontSizeListChangeTheChoice()
        {
            using (ColorSelector selector = new ColorSelector())
            {
                List<string> raised = new List<string>();
                selector.ColorSelcetChanged += delegate { raised.Add("colour"); };
                selector.PenSizeChanged += delegate { raised.Add("width"); };
                selector.CmbFontSizeSelectIndexChanged += delegate { raised.Add("size"); };
                Assert.Equal(Color.Red, selector.SelectColor);
                Assert.Equal(1, selector.PenWidth);
                Assert.Equal(12, selector.SelectFont.Size);

                Ui.Click(Ui.Named<Control>(selector, "pbxColorMaroon"));
                Assert.Equal(Color.Maroon, selector.SelectColor);
                Assert.Equal(Color.Maroon, Ui.Named<Control>(selector, "pbxNowFontColor").BackColor);

                List<WidthButton> widths = Ui.All<WidthButton>(selector).ToList();
                // Clicking 7 then 4 raises two width events and leaves 4 selected.
                Ui.Click(widths.Single(b => b.GetWidth() == 7));
                Ui.Click(widths.Single(b => b.GetWidth() == 4));
                Assert.Equal(4, selector.PenWidth);
                // Only the chosen button is painted as marked (white).
                Assert.Equal(new[] { false, true, false }, widths.OrderBy(b => b.GetWidth()).Select(IsMarked));

                // Setting the index in code still raises the size event, the fourth and last entry
                // expected.
                Ui.All<ComboBox>(selector).Single().SelectedIndex = 0;
                Assert.Equal(new[] { "colour", "width", "width", "size" }, raised);
            }
        }

        /// <summary>
        /// Renders the button off screen and reads pixel (2,2), which WidthButton paints white only
        /// when selected; the one-pixel border at the edge does not reach it.
        /// </summary>
        private static bool IsMarked(Control button)
        {
            using (Bitmap bitmap = new Bitmap(button.Width, button.Height))
            {
                button.DrawToBitmap(bitmap, new Rectangle(Point.Empty, button.Size));
                return bitmap.GetPixel(2, 2).ToArgb() == Color.White.ToArgb();
            }
        }
    }
}
