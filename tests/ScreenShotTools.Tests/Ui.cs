using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ScreenShotTools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenShotTools.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: clicks, modal dialogs and message boxes.
    /// </summary>
    internal static class Ui
    {
        private static Exception failure;

        /// <summary>
        /// Runs the action from a timer once the modal loop that the caller opens next is running.
        /// A failure closes the open dialogs and is thrown again by Check.
        /// </summary>
        public static void Later(Action action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += delegate
            {
                timer.Stop();
                timer.Dispose();
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    failure = e;
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        form.DialogResult = DialogResult.Abort;
                    }
                }
            };
            timer.Start();
        }

        public static void Check()
        {
            Exception e = failure;
            failure = null;
            if (e != null)
            {
                throw new Exception("UI step failed", e);
            }
        }

        /// <summary>
        /// Runs the body on a UI thread of its own, in an English culture unless the body sets
        /// another, so that each modal loop starts clean.
        /// </summary>
        public static void OnOwnThread(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
                try
                {
                    body();
                    Check();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception("UI thread failed", error);
            }
        }

        /// <summary>
        /// Runs the program's start as a new process would, with its standard output captured;
        /// drive runs once its window is up.
        /// </summary>
        public static string Start(Action drive, params string[] args)
        {
            StringWriter output = new StringWriter();
            TextWriter standard = Console.Out;
            OnOwnThread(() =>
            {
                Console.SetOut(output);
                Later(drive);
                try
                {
                    typeof(ShotPane).Assembly.EntryPoint.Invoke(null, new object[] { args });
                }
                finally
                {
                    Console.SetOut(standard);
                }
            });
            return output.ToString();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Closes the message box that is showing and returns its caption and text.
        /// </summary>
        public static string[] CloseMessageBox()
        {
            Form box = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "MessageBoxForm");
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            string[] shown = { box.Text, text };
            box.Close();
            return shown;
        }

        /// <summary>
        /// Fills in the open save dialog: file name and the 1-based filter index, then Save.
        /// </summary>
        public static void AnswerSaveDialog(string fileName, int filterIndex)
        {
            Form dialog = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Save As");
            List<ComboBox> combos = dialog.Controls.OfType<ComboBox>().ToList();
            combos[0].SelectedIndex = filterIndex - 1;
            combos[1].Text = fileName;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void Mouse(Control control, string handler, int x, int y)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }
                foreach (T inner in All<T>(child))
                {
                    yield return inner;
                }
            }
        }

        public static T Named<T>(Control root, string name) where T : Control
        {
            return All<T>(root).Single(c => c.Name == name);
        }
    }

    /// <summary>
    /// ShotPane with its mouse and paint handlers reachable, as the window system would call them.
    /// </summary>
    internal sealed class PaneDriver : ShotPane
    {
        public PaneDriver()
        {
            Show();
        }

        public void Press(int x, int y)
        {
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public void MoveTo(int x, int y)
        {
            OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
        }

        public void Release(int x, int y)
        {
            OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Press, two moves and release, then the repaint that the release asks for.
        /// </summary>
        public void Drag(int x1, int y1, int x2, int y2)
        {
            Press(x1, y1);
            MoveTo((x1 + x2) / 2, (y1 + y2) / 2);
            MoveTo(x2, y2);
            Release(x2, y2);
            PaintOn(Color.White).Dispose();
        }

        public void DoubleClickAt(int x, int y)
        {
            OnMouseDoubleClick(new MouseEventArgs(MouseButtons.Left, 2, x, y, 0));
        }

        public Bitmap PaintOn(Color background)
        {
            Bitmap bitmap = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(background);
                OnPaint(new PaintEventArgs(g, new Rectangle(0, 0, Width, Height)));
            }
            return bitmap;
        }

        public void Button(string label)
        {
            Ui.Click(Ui.All<Button>(ToolBar).Single(b => b.Text == label));
        }

        public UserControl ToolBar
        {
            get { return Ui.All<ShotToolStrip>(this).Single(); }
        }

        public ColorSelector Selector
        {
            get { return Ui.All<ColorSelector>(this).Single(); }
        }

        public TextBox TextBox
        {
            get { return Ui.All<TextBox>(this).Single(c => c.Parent == this); }
        }

        public Rectangle Selection
        {
            get { return GetHandleRects()[HandleKind.Main]; }
        }

        public List<DrawnShape> Shapes
        {
            get { return GetShapeList().GetDrawGraphs().ToList(); }
        }
    }
}
