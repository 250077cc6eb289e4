/*
 * Drives the full-screen capture window with mouse and button actions and checks the selection
 * frame, the drawing tools, the colour selector layout, saving, accepting, cancelling and the
 * clipboard. Each test works in screen pixels and expects the first screen to be larger than the
 * points it uses, up to 700 across and 600 down. Shapes are kept in screen coordinates, while the
 * accepted image is cut to the selection, so a pixel at (30,10) in the image lies 30 right and 10
 * down from the selection's top-left corner.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScreenShotTools;
using Xunit;

namespace ScreenShotTools.Tests
{
    public class ShotPaneTests
    {
        [Fact]
        public void OpensFullScreenOverFrozenScreenAndDarkensOutsideSelection()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                Rectangle screen = Screen.AllScreens[0].Bounds;
                Assert.Equal(screen.Size, pane.Size);
                Assert.Equal(screen.Size, pane.BackgroundImage.Size);
                pane.Drag(100, 100, 300, 250);
                using (Bitmap shown = pane.PaintOn(Color.White))
                {
                    // Inside the selection the white shows through unchanged; outside, an even
                    // grey overlay darkens it, so red equals blue and falls below 200.
                    Assert.Equal(Color.White.ToArgb(), shown.GetPixel(200, 180).ToArgb());
                    Color outside = shown.GetPixel(600, 600);
                    Assert.True(outside.R < 200 && outside.R == outside.B, "outside is darkened: " + outside);
                }
            }
        }

        [Fact]
        public void DragSelectsWithHandlesSizeLabelAndToolBarBelow()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                Assert.False(pane.ToolBar.Visible);
                pane.Drag(300, 250, 100, 100);
                // A drag is normalized whatever its direction: from (300,250) to (100,100) gives x
                // 100, y 100, width 200, height 150.
                Assert.Equal(new Rectangle(100, 100, 200, 150), pane.Selection);
                Assert.Equal(9, pane.GetHandleRects().Count);
                // Handles are 8×8 centred on their point, so the bottom-right corner (300,250)
                // gives (296,246); nine counts Main plus the eight handles.
                Assert.Equal(new Rectangle(296, 246, 8, 8), pane.GetHandleRects()[HandleKind.BottomRight]);
                Assert.True(pane.ToolBar.Visible);
                // The toolbar starts at the selection's left edge, 5 pixels below its bottom at y
                // 250.
                Assert.Equal(new Point(100, 255), pane.ToolBar.Location);
                // StatusPanel.Compute puts the label at (100,80) for this corner, and its
                // alpha-200 black over white leaves red near 55, below 100.
                using (Bitmap shown = pane.PaintOn(Color.White))
                {
                    // The size label sits just above the selection's top-left corner.
                    Assert.True(shown.GetPixel(101, 81).R < 100);
                }
            }
        }

        [Fact]
        public void MiddleMovesAndHandleResizesUntilAShapeIsDrawn()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                pane.Drag(100, 100, 300, 250);
                // Hovering the middle shows the move cursor; dragging by (50,20) shifts the
                // 200×150 frame to (150,120) with its size kept.
                pane.MoveTo(200, 180);
                Assert.Equal(Cursors.SizeAll, pane.Cursor);
                pane.Drag(200, 180, 250, 200);
                Assert.Equal(new Rectangle(150, 120, 200, 150), pane.Selection);

                pane.MoveTo(350, 270);
                Assert.Equal(Cursors.SizeNWSE, pane.Cursor);
                // The bottom-right corner is at (350,270); dragging it by (50,30) grows the frame
                // to 250×180.
                pane.Drag(350, 270, 400, 300);
                Assert.Equal(new Rectangle(150, 120, 250, 180), pane.Selection);

                pane.MoveTo(150, 210);
                Assert.Equal(Cursors.SizeWE, pane.Cursor);
                // The left-middle handle sits at y 120 + 180/2 = 210; moving it 20 left sets x 130
                // and widens the frame to 270, so the right edge stays at 400.
                pane.Drag(150, 210, 130, 210);
                Assert.Equal(new Rectangle(130, 120, 270, 180), pane.Selection);

                // Once a shape is drawn and the tool turned off, a drag inside the frame no longer
                // moves it.
                pane.Button("Rect");
                pane.Drag(200, 200, 250, 250);
                pane.Button("Rect");
                pane.MoveTo(250, 200);
                pane.Drag(250, 200, 300, 300);
                Assert.Equal(new Rectangle(130, 120, 270, 180), pane.Selection);
            }
        }

        [Fact]
        public void EachToolKeepsItsShapeInCurrentColourAndWidth()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                pane.Drag(100, 100, 500, 400);
                pane.Button("Rect");
                Ui.Click(Ui.All<WidthButton>(pane.Selector).Single(b => b.GetWidth() == 4));
                Ui.Click(Ui.Named<Control>(pane.Selector, "pbxColorGray"));
                // While the mouse is still down, the rectangle from (300,300) to (150,200) is
                // previewed; (225,200) lies on its top edge.
                pane.Press(300, 300);
                pane.MoveTo(150, 200);
                using (Bitmap preview = pane.PaintOn(Color.White))
                {
                    Assert.Equal(Color.Gray.ToArgb(), preview.GetPixel(225, 200).ToArgb());
                }
                pane.Release(150, 200);
                // The drawing cursor is made once, not on every move.
                pane.MoveTo(200, 200);
                Cursor drawing = pane.Cursor;
                pane.MoveTo(210, 210);
                Assert.Same(drawing, pane.Cursor);
                pane.Button("Oval");
                pane.Drag(200, 200, 260, 240);
                pane.Button("Arrw");
                pane.Drag(300, 250, 700, 250);
                pane.Button("Line");
                pane.Drag(120, 120, 180, 160);

                Assert.Equal(new[] { "DrawRectangle", "DrawEllipse", "DrawArrow", "DrawLine" },
                    pane.Shapes.Select(s => s.GetShapeKind().ToString()));
                Assert.All(pane.Shapes, s => Assert.Equal(Color.Gray, s.GetColor()));
                Assert.All(pane.Shapes, s => Assert.Equal(4, s.GetPenWidth()));
                // Rectangles are stored normalized: (300,300) to (150,200) becomes x 150, y 200,
                // 150×100.
                Assert.Equal(new Rectangle(150, 200, 150, 100), pane.Shapes[0].GetShape());
                Assert.Equal(new Rectangle(200, 200, 60, 40), pane.Shapes[1].GetShape());
                // The arrow's drag left the selection, so it ends on the right border.
                Assert.Equal(new[] { new Point(300, 250), new Point(500, 250) }, (Point[])pane.Shapes[2].GetShape());
                // The line keeps three points: the start, (150,140) halfway, and the end.
                Assert.Equal(new[] { new Point(120, 120), new Point(150, 140), new Point(180, 160) }, (Point[])pane.Shapes[3].GetShape());

                using (Bitmap shown = pane.PaintOn(Color.White))
                {
                    // (225,300) lies on the bottom edge of the stored rectangle, y 200 + 100.
                    Assert.Equal(Color.Gray.ToArgb(), shown.GetPixel(225, 300).ToArgb());
                }
            }
        }

        [Fact]
        public void DragLeavingSelectionEndsOnItsBorder()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                pane.Drag(50, 50, 250, 150);
                pane.Button("Arrw");
                // The frame spans x 50 to 250 and y 50 to 150. Toward (300,200) the path reaches y
                // 150 halfway, at x 200, before x 250; straight down stops at (100,150); straight
                // left stops at (50,100).
                pane.Drag(100, 100, 300, 200);
                pane.Drag(100, 100, 100, 400);
                pane.Drag(100, 100, 0, 100);
                Assert.Equal(new[] { new Point(200, 150), new Point(100, 150), new Point(50, 100) },
                    pane.Shapes.Select(s => ((Point[])s.GetShape())[1]));
            }
        }

        [Fact]
        public void ToolChoiceLaysOutColourSelector()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                pane.Drag(100, 100, 500, 400);
                ColorSelector selector = pane.Selector;
                pane.Button("Rect");
                Assert.True(selector.Visible);
                // Rectangle and Text show a 240×39 selector, with width buttons for the rectangle
                // and the font size list for text; the arrow gets a narrower 162×39 one without
                // widths.
                Assert.Equal(new Size(240, 39), selector.Size);
                Assert.True(Ui.All<WidthButton>(selector).First().Parent.Visible);
                Assert.False(Ui.All<ComboBox>(selector).Single().Parent.Visible);

                pane.Button("Arrw");
                Assert.Equal(new Size(162, 39), selector.Size);
                Assert.False(Ui.All<WidthButton>(selector).First().Parent.Visible);

                pane.Button("Text");
                Assert.Equal(new Size(240, 39), selector.Size);
                Assert.True(Ui.All<ComboBox>(selector).Single().Parent.Visible);
                Assert.False(Ui.All<WidthButton>(selector).First().Parent.Visible);

                // Clicking the selected tool again turns it off and hides the selector.
                pane.Button("Text");
                Assert.Equal(ToolKind.None, pane.GetToolKind());
                Assert.False(selector.Visible);
            }
        }

        [Fact]
        public void TextToolOpensGrowingBoxAndNextClickKeepsText()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                pane.Drag(100, 100, 500, 400);
                pane.Button("Text");
                // A 15×15 drag opens no text box, while a 100×40 drag opens one with exactly those
                // bounds.
                pane.Drag(150, 150, 165, 165);
                Assert.False(pane.TextBox.Visible);

                Ui.Click(Ui.Named<Control>(pane.Selector, "pbxColorGreen"));
                pane.Drag(150, 150, 250, 190);
                TextBox box = pane.TextBox;
                Assert.True(box.Visible);
                Assert.Equal(new Rectangle(150, 150, 100, 40), box.Bounds);
                // The swatch named Green gives Color.Lime, and the box starts at the selector's
                // 12-point size.
                Assert.Equal(Color.Lime, box.ForeColor);
                Assert.Equal(12, box.Font.Size);

                box.Text = new string('W', 60);
                // Sixty characters do not fit in 100 pixels, so the box grows taller than 40.
                Assert.True(box.Height > 40);

                Ui.Click(Ui.Named<Control>(pane.Selector, "pbxColorLightGray"));
                Assert.Equal(Color.LightGray, box.ForeColor);

                // Pressing outside the box commits it: the box hides and one DrawText shape keeps
                // the text, the box's top-left and the colour chosen last.
                pane.Press(400, 350);
                Assert.False(box.Visible);
                DrawnShape shape = pane.Shapes.Single();
                Assert.Equal(ShapeKind.DrawText, shape.GetShapeKind());
                TextShape text = (TextShape)shape.GetShape();
                Assert.Equal(new string('W', 60), text.GetText());
                Assert.Equal(new Point(150, 150), text.GetRectangle().Location);
                Assert.Equal(Color.LightGray, shape.GetColor());
            }
        }

        [Fact]
        public void UndoRemovesLastShape()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                pane.Drag(100, 100, 500, 400);
                pane.Button("Rect");
                pane.Drag(150, 150, 200, 200);
                pane.Drag(250, 250, 300, 300);
                pane.Button("Undo");
                // Undo removed the newer 50×50 rectangle at (250,250), leaving the first.
                Assert.Equal(new Rectangle(150, 150, 50, 50), pane.Shapes.Single().GetShape());
            }
        }

        [Fact]
        public void SaveWritesSelectionInEachFormatAndRefusesBeforeSelection()
        {
            string folder = Path.Combine(Path.GetTempPath(), "shot-save-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                using (PaneDriver pane = new PaneDriver())
                {
                    string[] message = null;
                    Ui.Later(() => message = Ui.CloseMessageBox());
                    pane.Button("Save");
                    Ui.Check();
                    // Saving before any selection only shows this message, caption first.
                    Assert.Equal(new[] { "提示信息", "没有进行截图暂时还不能保存。" }, message);

                    pane.Drag(100, 100, 180, 150);
                    pane.Button("Rect");
                    pane.Drag(110, 110, 150, 140);
                    ImageFormat[] formats = { ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Gif, ImageFormat.Png };
                    for (int i = 0; i < formats.Length; i++)
                    {
                        string file = Path.Combine(folder, "shot." + formats[i].ToString().ToLower());
                        // Filter indexes count from 1 in the order Bmp, Jpeg, Gif, Png, and each
                        // file comes out at the 80×50 selection size.
                        int filterIndex = i + 1;
                        Ui.Later(() => Ui.AnswerSaveDialog(file, filterIndex));
                        pane.Button("Save");
                        Ui.Check();
                        using (Image saved = Image.FromFile(file))
                        {
                            Assert.Equal(formats[i].Guid, saved.RawFormat.Guid);
                            Assert.Equal(new Size(80, 50), saved.Size);
                        }
                    }
                    // Saving leaves the shapes out of the frozen screen, so an undone shape is gone.
                    pane.Button("Undo");
                    pane.Button("OK");
                    // (30,10) is on the rectangle's top edge, 10 pixels in from the frame at
                    // (100,100); it is not red because the undone shape is left out.
                    Assert.False(IsRed(pane.Image.GetPixel(30, 10)));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AcceptKeepsSelectionWithShapesAndExitCancels()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                pane.Button("OK");
                // OK with no selection cancels and leaves Image null.
                Assert.Equal(DialogResult.Cancel, pane.DialogResult);
                Assert.Null(pane.Image);

                pane.Drag(100, 100, 200, 160);
                pane.Button("Rect");
                pane.Drag(110, 110, 150, 140);
                pane.Button("OK");
                Assert.Equal(DialogResult.OK, pane.DialogResult);
                Assert.Equal(new Size(100, 60), pane.Image.Size);
                // (30,10) is on the top edge of the rectangle drawn from (110,110), and red is the
                // colour in use when none was chosen.
                Assert.True(IsRed(pane.Image.GetPixel(30, 10)));

                pane.Button("Exit");
                Assert.Equal(DialogResult.Cancel, pane.DialogResult);
            }
        }

        [Fact]
        public void StartSavesAcceptedShotToFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "shot-" + Guid.NewGuid() + ".png");
            Ui.Start(() =>
            {
                // Program.Main shows the pane modally and, after OK, saves its image to the path
                // given as the argument; the press at (100,100) and release at (160,140) give
                // 60×40.
                ShotPane pane = Ui.Open<ShotPane>();
                Assert.True(pane.Modal);
                Ui.Mouse(pane, "OnMouseDown", 100, 100);
                Ui.Mouse(pane, "OnMouseUp", 160, 140);
                Ui.Click(Ui.All<Button>(pane).Single(b => b.Text == "OK"));
            }, file);
            using (Image saved = Image.FromFile(file))
            {
                Assert.Equal(ImageFormat.Png.Guid, saved.RawFormat.Guid);
                Assert.Equal(new Size(60, 40), saved.Size);
            }
            File.Delete(file);
        }

        [Fact]
        public void DoubleClickCopiesSelectionToClipboardAndCloses()
        {
            using (PaneDriver pane = new PaneDriver())
            {
                pane.Drag(100, 100, 140, 130);
                pane.Button("Rect");
                pane.Drag(105, 105, 120, 120);
                string[] message = null;
                Ui.Later(() => message = Ui.CloseMessageBox());
                // A double-click inside the 40×30 frame copies it with its shapes to the
                // clipboard, shows a notice and closes with OK; (5,10) is on the rectangle's left
                // edge, 5 in from (100,100).
                pane.DoubleClickAt(120, 115);
                Ui.Check();
                Assert.Equal(new[] { "ScreenShot", "The shot has copyto the clipboard." }, message);
                Assert.Equal(DialogResult.OK, pane.DialogResult);
                Assert.Equal(new Size(40, 30), pane.Image.Size);
                Assert.True(IsRed(pane.Image.GetPixel(5, 10)));
                Assert.True(Clipboard.ContainsImage());
            }
        }

        /// <summary>
        /// Loose bounds accept any strongly red pixel.
        /// </summary>
        private static bool IsRed(Color color)
        {
            return color.R > 100 && color.G < 80 && color.B < 80;
        }
    }
}
