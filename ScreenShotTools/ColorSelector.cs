/*
 * A rounded toolbar control that lets the user pick a colour from fourteen swatches, a font size
 * from a combo box and a pen width from three width buttons. The constructor builds the designer
 * layout, sets the defaults (red, size 12, width 1), clips the control to a rounded region and
 * only then wires the click and selection handlers. Each handler stores the choice in a private
 * field before raising its own event through the control's Events list, so subscribers read the
 * new value from SelectColor, SelectFont or PenWidth. Reset, ResetToFontStyle and ResetToPenStyle
 * choose which panels show and resize the control, and the resize rebuilds the clipping region.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ScreenShotTools
{
    /// <summary>
    /// 字体编辑区面板组件
    /// </summary>
    public partial class ColorSelector : UserControl
    {
        private Color selectColor;
        /// <summary>
        /// 当前选择颜色
        /// </summary>
        public Color SelectColor
        {
            get { return selectColor; }
        }

        /// <summary>
        /// Font size in points used by SelectFont. It starts at 12 and changes only when the user
        /// picks another combo item.
        /// </summary>
        private int selectFontSize;

        private int selectPenWidth;
        /// <summary>
        /// 当前画笔宽度
        /// </summary>
        public int PenWidth
        {
            get { return selectPenWidth; }
        }

        /// <summary>
        /// 当前选择字体
        /// </summary>
        public Font SelectFont
        {
            // Each read builds a new Font from the resource family name and selectFontSize, in
            // points (the Font(string, float) default unit), so the caller owns the result and
            // must dispose it.
            get { return new Font(StringResources.GetString(1140441506), selectFontSize); }
        }

        /// <summary>
        /// 字体选择框
        /// </summary>
        private readonly object EventCmbFontSizeSelectIndexChanged = new object();

        /// <summary>
        /// Handlers are kept in the control's EventHandlerList under the private key object above.
        /// CmbFontSizeChanged looks them up by that same key.
        /// </summary>
        public event EventHandler CmbFontSizeSelectIndexChanged
        {
            add { Events.AddHandler(EventCmbFontSizeSelectIndexChanged, value); }
            remove { Events.RemoveHandler(EventCmbFontSizeSelectIndexChanged, value); }
        }

        private readonly object EventColorSelcetChanged = new object();

        public event EventHandler ColorSelcetChanged
        {
            add { Events.AddHandler(EventColorSelcetChanged, value); }
            remove { Events.RemoveHandler(EventColorSelcetChanged, value); }
        }

        private readonly object EventPenSizeChanged = new object();
        public event EventHandler PenSizeChanged
        {
            add { Events.AddHandler(EventPenSizeChanged, value); }
            remove { Events.RemoveHandler(EventPenSizeChanged, value); }
        }

        #region ------------------事件

        /// <summary>
        /// 构造
        /// </summary>
        public ColorSelector()
        {
            InitializeComponent();

            selectColor = Color.Red;
            selectFontSize = 12;
            selectPenWidth = 1;
            // Here ClientRectangle is still the designer size of 322x37. OnCreateControl and every
            // later resize clip it again.
            SetRegionRound();
            InitializeHandlers();
        }

        private void InitializeHandlers()
        {
            pbxColorBlack.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorGray.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorPurple.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorRed.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorForestGreen.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorLightGray.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorDarkBlue.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorWhite.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorOlive.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorMaroon.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorGreen.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorYellow.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorBlue.Click += new EventHandler(colorSelectCurr_ClickHandle);
            pbxColorMagenta.Click += new EventHandler(colorSelectCurr_ClickHandle);
            // The index is set before the handler is attached, so this first selection raises no
            // event and leaves selectFontSize at 12, whatever item 4 reads.
            cmbFontSize.SelectedIndex = 4;
            cmbFontSize.SelectedIndexChanged += new EventHandler(this.ComboBoxFontSizeSelectIndexChanged);
            pbPenWidth1.Click += new EventHandler(sizeWidth_Click);
            pbPenWidth4.Click += new EventHandler(sizeWidth_Click);
            pbPenWidth7.Click += new EventHandler(sizeWidth_Click);
        }

        private void ComboBoxFontSizeSelectIndexChanged(object sender, System.EventArgs e)
        {
            // The selected item must parse as an integer and the index must not be -1, or
            // Convert.ToInt32 or the indexer throws before any event is raised.
            selectFontSize = Convert.ToInt32(cmbFontSize.Items[cmbFontSize.SelectedIndex]);
            // The field is updated first, so subscribers that read SelectFont during the event get
            // the new size.
            CmbFontSizeChanged(e);
        }
        /// <summary>
        /// 颜色选择框Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorSelectCurr_ClickHandle(object sender, EventArgs e)
        {
            // Only BorderedControl swatches are wired to this handler. The colour comes from the swatch's
            // BackColor.
            BorderedControl colorPb = sender as BorderedControl;
            // The preview swatch and selectColor are both set before ColorChanged runs, so
            // subscribers see the new colour in SelectColor.
            pbxNowFontColor.BackColor = colorPb.BackColor;
            selectColor = colorPb.BackColor;
            ColorChanged(e);
        }

        #endregion

        /// <summary>
        /// 窗体Resize
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Reset and the two style methods assign Size, which lands here. For example, after
            // Reset the region is rebuilt for 162x39 rather than the old width.
            SetRegionRound();
        }

        /// <summary>
        /// 在窗体创建时
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SetRegionRound();
        }

        /// <summary>
        /// 使用路径绘制圆角图
        /// </summary>
        private GraphicsPath RoundRectangle(Rectangle rect, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            // The radius argument is used as the arc's width and height, so it acts as a diameter.
            // For 322x37 with 6, the arcs sit at (0,0), (316,0), (316,31) and (0,31), each 6 by 6.
            gp.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            gp.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
            gp.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            gp.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// 绘制有色边框的圆角图
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(Color.FromArgb(78, 158, 210)))
            {
                // Shrinking by one keeps the right and bottom strokes inside the client area. For
                // 322x37 the path spans 0 to 321 and 0 to 36.
                Rectangle rect = new Rectangle(ClientRectangle.Location,
                new Size(ClientRectangle.Width - 1, ClientRectangle.Height - 1));
                using (GraphicsPath gp = RoundRectangle(rect, 8))
                {
                    g.DrawPath(pen, gp);
                }
            }
        }
        /// <summary>
        /// 进行Region绘制区域设置
        /// </summary>
        private void SetRegionRound()
        {
            // The previous region is disposed before it is replaced, because this runs on every
            // resize.
            if (this.Region != null)
            {
                Region.Dispose();
            }
            using (GraphicsPath gp = RoundRectangle(ClientRectangle, 6))
            {
                Region = new Region(gp);
            }
        }

        /// <summary>
        /// 画笔宽度按钮Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void sizeWidth_Click(object sender, EventArgs e)
        {
            // All three buttons are passed false before the clicked one is passed true, so only
            // the clicked button ends with true.
            this.pbPenWidth1.SetBackColor(false);
            this.pbPenWidth4.SetBackColor(false);
            this.pbPenWidth7.SetBackColor(false);
            WidthButton lp = sender as WidthButton;
            lp.SetBackColor(true);
            // The width is stored before WidthChanged, so PenWidth already holds it when
            // subscribers run.
            selectPenWidth = lp.GetWidth();
            WidthChanged(e);
        }

        protected virtual void CmbFontSizeChanged(EventArgs e)
        {
            // The lookup returns null when nobody has subscribed, and then the event is skipped.
            EventHandler h = Events[EventCmbFontSizeSelectIndexChanged] as EventHandler;
            if (h != null)
                h(this, e); //引发事件
        }

        protected virtual void ColorChanged(EventArgs e)
        {
            EventHandler h = Events[EventColorSelcetChanged] as EventHandler;
            if (h != null)
                h(this, e); //引发事件
        }

        protected virtual void WidthChanged(EventArgs e)
        {
            EventHandler h = Events[EventPenSizeChanged] as EventHandler;
            if (h != null)
                h(this, e); //引发事件
        }
        /// <summary>
        /// 重置大小
        /// </summary>
        public void Reset()
        {
            // This shows only the colour panel: 2 plus its width of 158 gives 160, leaving a
            // 2-pixel margin inside 162. Likewise 2 plus 35 leaves 2 inside 39.
            pnlPenWidth.Visible = false;
            pnlFontSizeColor.Visible = false;
            pnlPenBrushes.Location = new Point(2, 2);
            Size = new System.Drawing.Size(162, 39);
            pnlPenBrushes.Visible = true;
        }

        public void ResetToFontStyle()
        {
            pnlPenWidth.Visible = false;
            // The font panel spans 2 to 81 (width 79), the colour panel 81 to 239, and the control
            // width is 240.
            pnlFontSizeColor.Location = new Point(2, 2);
            pnlPenBrushes.Location = new Point(81, 2);
            Size = new System.Drawing.Size(240, 39);
            pnlFontSizeColor.Visible = true;
            pnlPenBrushes.Visible = true;
        }

        public void ResetToPenStyle()
        {
            pnlFontSizeColor.Visible = false;
            // The pen panel is also 79 wide, so it takes the font panel's slot and the control
            // keeps the same 240x39 size.
            pnlPenWidth.Location = new Point(2, 2);
            pnlPenBrushes.Location = new Point(81, 2);
            Size = new System.Drawing.Size(240, 39);
            pnlPenWidth.Visible = true;
            pnlPenBrushes.Visible = true;
        }

        /// <summary>
        /// 隐藏所有面板
        /// </summary>
        public void HideAllPanel()
        {
            // Size and region are left as they are, so the control keeps its last shape with
            // nothing inside.
            pnlFontSizeColor.Visible = false;
            pnlPenBrushes.Visible = false;
            pnlPenWidth.Visible = false;
        }
    }
}
