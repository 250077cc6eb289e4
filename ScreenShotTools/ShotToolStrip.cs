/*
 * Builds a row of nine flat buttons and reports clicks through events kept in the control's Events
 * list. Each button's Tag is either a ToolKind or the key object of the event it raises. Tool
 * buttons share one event: a click updates the selected tool, repaints the highlights and raises
 * ButtonDrawStyleClick, and handlers read the choice through GetDrawStyle. Undo, Save, Exit and OK
 * raise their own events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenShotTools
{
    /// <summary>
    /// 截图工具条：五个绘图工具、撤销、保存、退出和完成按钮
    /// </summary>
    internal sealed class ShotToolStrip : UserControl
    {
        /// <summary>
        /// Each event is keyed by a distinct object instance; button_Click looks handlers up by the
        /// Tag, so a Tag must be one of these keys or a ToolKind.
        /// </summary>
        private readonly object EventButtonDrawStyleClick = new object();
        private readonly object EventButtonUndoClick = new object();
        private readonly object EventButtonSaveClick = new object();
        private readonly object EventButtonExitClick = new object();
        private readonly object EventButtonAcceptClick = new object();

        /// <summary>
        /// 当前选中的绘图工具
        /// </summary>
        private ToolKind _drawStyle = ToolKind.None;

        public ShotToolStrip()
        {
            AddButton("Rect", 0, ToolKind.DrawRectangle);
            AddButton("Oval", 1, ToolKind.DrawEllipse);
            AddButton("Arrw", 2, ToolKind.DrawArrow);
            AddButton("Line", 3, ToolKind.DrawLine);
            AddButton("Text", 4, ToolKind.DrawText);
            AddButton("Undo", 5, EventButtonUndoClick);
            AddButton("Save", 6, EventButtonSaveClick);
            AddButton("Exit", 7, EventButtonExitClick);
            AddButton("OK", 8, EventButtonAcceptClick);
        }

        public event EventHandler ButtonDrawStyleClick
        {
            add { Events.AddHandler(EventButtonDrawStyleClick, value); }
            remove { Events.RemoveHandler(EventButtonDrawStyleClick, value); }
        }

        public event EventHandler ButtonUndoClick
        {
            add { Events.AddHandler(EventButtonUndoClick, value); }
            remove { Events.RemoveHandler(EventButtonUndoClick, value); }
        }

        public event EventHandler ButtonSaveClick
        {
            add { Events.AddHandler(EventButtonSaveClick, value); }
            remove { Events.RemoveHandler(EventButtonSaveClick, value); }
        }

        public event EventHandler ButtonExitClick
        {
            add { Events.AddHandler(EventButtonExitClick, value); }
            remove { Events.RemoveHandler(EventButtonExitClick, value); }
        }

        public event EventHandler ButtonAcceptClick
        {
            add { Events.AddHandler(EventButtonAcceptClick, value); }
            remove { Events.RemoveHandler(EventButtonAcceptClick, value); }
        }

        /// <summary>
        /// 当前选中的绘图工具
        /// </summary>
        public ToolKind GetDrawStyle()
        {
            return _drawStyle;
        }

        private void AddButton(string text, int index, object key)
        {
            Button button = new Button();
            button.Text = text;
            button.Font = new Font(Font.FontFamily, 6.75F);
            button.FlatStyle = FlatStyle.Flat;
            // Buttons sit side by side 27 pixels apart with no gap, so index 8 starts at x 216 and
            // the row is 243 pixels wide.
            button.Location = new Point(index * 27, 0);
            button.Size = new Size(27, 24);
            button.Tag = key;
            button.Click += new EventHandler(button_Click);
            Controls.Add(button);
        }

        /// <summary>
        /// 工具按钮选中该工具，再次点击选中的工具则取消；其他按钮引发各自的事件
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            object key = ((Button)sender).Tag;
            if (key is ToolKind)
            {
                // Clicking the selected tool again turns it off: Rect once gives DrawRectangle,
                // Rect twice gives None.
                _drawStyle = _drawStyle == (ToolKind)key ? ToolKind.None : (ToolKind)key;
                foreach (Control button in Controls)
                {
                    // Equals compares against the boxed Tag, so only the button whose ToolKind
                    // matches turns white; Undo, Save, Exit and OK hold event keys and never
                    // match, and with None no button matches.
                    button.BackColor = _drawStyle.Equals(button.Tag) ? Color.White : Color.Empty;
                }
                key = EventButtonDrawStyleClick;
            }
            // With no subscriber for the key the click does nothing further.
            EventHandler h = Events[key] as EventHandler;
            if (h != null)
                h(this, e); //引发事件
        }
    }
}
