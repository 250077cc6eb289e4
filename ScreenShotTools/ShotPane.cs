/*
 * Runs a full-screen, top-most capture form. The constructor freezes an image of the first screen
 * as the background. A first drag picks a selection rectangle. After that, drags either move or
 * resize the selection by its handles, or draw shapes inside it with the tool picked on
 * shotToolBar. The mouse handlers share state through _startShot, _leftMouseDown, _startPoint,
 * _endPoint and _trackLocation, and they invalidate so that OnPaint redraws the mask, handles,
 * size label, committed shapes and a live preview. Committed shapes are kept in a ShapeList.
 * Double-click, Save and Accept draw them into a cropped bitmap that becomes Image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ScreenShotTools
{
    /// <summary>
    /// Setting DialogResult from the handlers below closes the form when it was opened with
    /// ShowDialog; the caller then reads Image.
    /// </summary>
    public class ShotPane : Form
    {

        /// <summary>
        /// 当前截图窗口图片
        /// </summary>
        public Bitmap Image
        {
            // Returns _resultImage as stored. It stays null until a double-click, Save or Accept
            // has built the cropped result.
            get { return _resultImage; }
            set { _resultImage = value; }
        }

        /// <summary>
        /// 当前截图窗口图片的宽度
        /// </summary>
        private int _screenWidth = 0;
        /// <summary>
        /// 当前截图窗口图片的高度
        /// </summary>
        private int _screenHeight = 0;

        /// <summary>
        /// 是否开始截图
        /// </summary>
        private bool _startShot = false;
        /// <summary>
        /// 鼠标左键是否按下
        /// </summary>
        private bool _leftMouseDown = false;

        /// <summary>
        /// 选择框样式
        /// </summary>
        private DrawStyles _drawStyle = null;

        /// <summary>
        /// 背景图片
        /// </summary>
        private Bitmap _bgImage = null;
        /// <summary>
        /// 截取图片
        /// </summary>
        private Bitmap _resultImage = null;

        /// <summary>
        /// 起始点
        /// </summary>
        private Point _startPoint = Point.Empty;
        /// <summary>
        /// 结束点
        /// </summary>
        private Point _endPoint = Point.Empty;

        /// <summary>
        /// Location and size of the selection as of the last mouse release. ReSetRectangle adds the
        /// total drag offset to these, so a move or resize is measured from the rectangle before
        /// the drag and does not build up move by move.
        /// </summary>
        private Size _oldDrawSize = Size.Empty;
        private Point _oldDrawPoint = Point.Empty;

        /// <summary>
        /// 截取图片框
        /// </summary>
        private Rectangle _selectedRectangle = Rectangle.Empty;


        /// <summary>
        /// Hit areas keyed by HandleKind. Main is the selection itself and the others are 8x8
        /// squares around its corners and edge midpoints. CheckTrackDict rebuilds them on every
        /// paint.
        /// </summary>
        private Dictionary<HandleKind, Rectangle> _TDict = null;

        /// <summary>
        /// Committed shapes, created on first use by GetShapeList, drawn by DrawPaint and removed
        /// one at a time by the undo button.
        /// </summary>
        private ShapeList _drawGraphs = null;

        /// <summary>
        /// Vertices of the freehand line being dragged: the press point, then every move inside the
        /// selection. ComputeEnd turns them into one shape and empties the list.
        /// </summary>
        private List<Point> _drawLine = null;

        /// <summary>
        /// Paints the selection size label. OnPaint sets its position from the selection's top-left
        /// corner and sets its text on every paint.
        /// </summary>
        private StatusPanel _sizeLabel = null;

        /// <summary>
        /// Text waiting to be committed. OnMouseDown fills it from the text box, and it is set back
        /// to null once added to the shape list, so that GetTextShape hands out a new one.
        /// </summary>
        private TextShape _textInfo = null;

        /// <summary>
        /// Which part of the selection a drag affects. SetMoveTrackLocation sets it while the
        /// pointer hovers, and OnMouseUp resets it to None.
        /// </summary>
        private HandleKind _trackLocation = HandleKind.None;

        /// <summary>
        /// 绘图时的光标，第一次需要时创建
        /// </summary>
        private Cursor _drawCursor = null;

        private IContainer components = null;
        private ShotToolStrip shotToolBar;
        /// <summary>
        /// Multiline box shown over a dragged text area for typing. Its text becomes a TextShape on
        /// the next mouse press.
        /// </summary>
        private TextBox m_textBox;
        private ColorSelector colorToolBar;

        /// <summary>
        /// Order matters here. GetScreen sets _screenWidth and _screenHeight, which Fix and OnPaint
        /// depend on, and it resizes the form. Because it runs in the constructor, the capture is
        /// taken before this form is shown.
        /// </summary>
        public ShotPane()
        {
            InitializeComponent();

            // 设置界面 
            // 这个样式设置是为了减少截图过程中闪烁情况的发生
            SetStyle(ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);

            // Applies the control styles set just above, so double buffering is in effect before
            // the first paint.
            UpdateStyles();
            // 输入法设为半角模式
            ImeMode = ImeMode.OnHalf;
            // 设置截图窗口总显示在所有窗口之前
            TopMost = true;


            _startPoint = Point.Empty;
            _drawStyle = new DrawStyles();
            _TDict = new Dictionary<HandleKind, Rectangle>();
            // Seeds Main with the still-empty selection, so SetMoveTrackLocation has an entry to
            // test before the first paint rebuilds the dictionary.
            _TDict.Add(HandleKind.Main, _selectedRectangle);
            _sizeLabel = new StatusPanel(string.Empty, string.Empty);
            _trackLocation = HandleKind.None;
            _oldDrawPoint = Point.Empty;
            _oldDrawSize = Size.Empty;
            _bgImage = GetScreen();
            this.BackgroundImage = _bgImage;
            // Both toolbars start hidden. SetToolStripPosition shows shotToolBar once OnPaint has
            // a selection, and the style panel appears only through the draw-style button.
            shotToolBar.Visible = false;
            colorToolBar.Visible = false;
            // Toolbar and style-panel events are routed to the handlers in the region near the end
            // of the class.
            shotToolBar.ButtonDrawStyleClick += new EventHandler(shotToolStrip_ButtonDrawStyleClick);
            shotToolBar.ButtonUndoClick += new EventHandler(shotToolStrip_ButtonUndoClick);
            shotToolBar.ButtonSaveClick += new EventHandler(shotToolStrip_ButtonSaveClick);
            shotToolBar.ButtonExitClick += new EventHandler(shotToolStrip_ButtonExitClick);
            shotToolBar.ButtonAcceptClick += new EventHandler(shotToolStrip_ButtonAcceptClick);
            colorToolBar.CmbFontSizeSelectIndexChanged += new EventHandler(colorSelector_CmbFontSizeChanged);
            colorToolBar.ColorSelcetChanged += new EventHandler(colorSelector_ColorSelcetChanged);

            // Every edit to the text box re-measures its text so the box grows in height to fit.
            m_textBox.TextChanged += new EventHandler(textBox_TextChanged);           
        }

        /// <summary>
        /// Recreates the dictionary if OnClosing has cleared it, so callers always get an instance.
        /// </summary>
        internal Dictionary<HandleKind, Rectangle> GetHandleRects()
        {
            if (_TDict == null)
            {
                _TDict = new Dictionary<HandleKind, Rectangle>();
            }
            return _TDict;
        }

        /// <summary>
        /// Replaces the dictionary as a whole. The next paint still clears and refills whichever
        /// instance is stored here through CheckTrackDict.
        /// </summary>
        internal void SetHandleRects(Dictionary<HandleKind, Rectangle> value)
        {
            _TDict = value;
        }

        /// <summary>
        /// The current tool is held by shotToolBar and read on every call, so a change on the
        /// toolbar takes effect at the next mouse event or paint.
        /// </summary>
        internal ToolKind GetToolKind()
        {
            return shotToolBar.GetDrawStyle();
        }

        /// <summary>
        /// Colour, font and pen width are read from colorToolBar at call time, so a shape takes
        /// whatever settings are current when ComputeEnd or DrawPreview runs.
        /// </summary>
        internal Color GetPenColor()
        {
            return colorToolBar.SelectColor;
        }

        internal Font GetFont()
        {
            return colorToolBar.SelectFont;
        }

        internal int GetPenWidth()
        {
            return colorToolBar.PenWidth;
        }

        /// <summary>
        /// Created on first use with room for 100 points. That number is only the starting
        /// capacity; the list grows as needed.
        /// </summary>
        internal List<Point> GetFreePoints()
        {
            if (_drawLine == null)
            {
                _drawLine = new List<Point>(100);
            }
            return _drawLine;
        }

        /// <summary>
        /// Created on first use. OnClosing disposes it and sets it to null, after which this
        /// creates an empty list again.
        /// </summary>
        internal ShapeList GetShapeList()
        {
            if (_drawGraphs == null)
            {
                _drawGraphs = new ShapeList();
            }
            return _drawGraphs;
        }

        /// <summary>
        /// When no text is pending, returns a newly made TextShape, which ComputeEnd then asks
        /// whether it can be drawn.
        /// </summary>
        internal TextShape GetTextShape()
        {
            if (_textInfo == null)
            {
                _textInfo = new TextShape();
            }
            return _textInfo;
        }

        /// <summary>
        /// 鼠标按下事件的处理
        /// </summary>
        /// <param name="e">鼠标事件参数</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // 如果文本框正在输入
            if (m_textBox.Visible)
            {

                // A press first settles any open text box. Non-empty text becomes a TextShape at
                // the box's bounds and goes through ComputeEnd; empty text just hides the box.
                if (m_textBox.Text != string.Empty)
                {
                    // Captures the text with the current colour and font at the box's on-screen
                    // rectangle. ComputeEnd(e.Location) then adds it to the shape list when the
                    // text tool is active and the TextShape reports CanDraw.
                    _textInfo = new TextShape(m_textBox.Text, GetPenColor(), GetFont(), new Rectangle(m_textBox.Location, m_textBox.Size));
                    _textInfo.SetEnable(true);
                    ComputeEnd(e.Location);
                }
                else
                {
                    EmptytextInfo();
                }

            }
            // Once the selection is fixed, a press either starts a move or resize (hovering has
            // set _trackLocation) or starts a shape inside the selection. Both just record the
            // start point.
            if (_startShot)
            {
                if (_trackLocation != HandleKind.None)
                {
                    _startPoint = e.Location;
                    // _leftMouseDown is set on every press that starts something and cleared only in
                    // OnMouseUp. OnMouseMove treats it as "dragging".
                    _leftMouseDown = true;
                }

                // 如果在绘图模式中
                if (GetToolKind() != ToolKind.None &&
                    _selectedRectangle.Contains(e.Location))
                {
                    // 在选择的区域之内开始绘图
                    _leftMouseDown = true;
                    _startPoint = e.Location;
                    // A freehand line uses the press point as its first vertex.
                    if (GetToolKind() == ToolKind.DrawLine)
                    {
                        GetFreePoints().Add(_startPoint);
                    }
                }
            }
            else
            {
                // 否则就是开始截图
                _startPoint = e.Location;
                // Before the first release, any press anchors the first corner of the selection.
                _leftMouseDown = true;
            }
        }
        /// <summary>
        /// 鼠标移动事件的处理
        /// </summary>
        /// <param name="e">鼠标事件参数</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // While dragging there are three cases. Before the first release, the selection
            // stretches from _startPoint to the pointer. With a tool active, only _endPoint and
            // the freehand vertices change. With no tool, a handle drag moves or resizes the
            // selection.
            base.OnMouseMove(e);
            if (_leftMouseDown)
            {
                if (!_startShot)
                {
                    _selectedRectangle.Location = _startPoint;
                    // Width and height turn negative when dragging up or to the left. Fix below
                    // flips them to positive sizes.
                    FixRectangleWidthHeight(e.Location);
                }
                else
                {
                    // With a tool active, a pointer outside the selection is replaced by the point
                    // where the line from _startPoint towards it crosses the border
                    // (GetBorderPoint). That keeps both the preview and the shape committed from
                    // _endPoint inside the selection.
                    if (GetToolKind() != ToolKind.None)
                    {
                        // 如果当前绘图区域
                        if (this._selectedRectangle.Contains(e.Location))
                        {
                            _endPoint = e.Location;
                            if (GetToolKind() == ToolKind.DrawLine)
                            {
                                // Each move inside the selection appends a vertex. Moves outside
                                // add none; they only set _endPoint to the border point.
                                GetFreePoints().Add(_endPoint);
                            }
                        }
                        else
                        {
                            // 否则将终点限制在截图框的区域之内
                            _endPoint = GetBorderPoint(_startPoint, e.Location, this._selectedRectangle);
                        }
                    }
                    else if (_trackLocation != HandleKind.None)
                    {
                        // Recomputes the selection from the snapshot taken at the last release
                        // plus the total offset from _startPoint.
                        ReSetRectangle(e.Location, _trackLocation);
                    }
                }
                // Fix runs after every dragging move, so the selection stays positive-sized and on
                // screen. The return skips the _endPoint assignment at the end of the method.
                _selectedRectangle = Fix(_selectedRectangle);
                Invalidate();
                return;
            }
            else
            {
                // Without a drag, the mouse only drives cursors. With no tool, handle hit-testing
                // runs only while the shape list is empty. Once a shape is committed, the
                // selection cannot be moved or resized until undo empties the list again.
                if (GetToolKind() == ToolKind.None)
                {
                    if (GetShapeList().GetCount() == 0)
                    {
                        SetMoveTrackLocation(e.Location);
                    }
                }
                else
                {
                    // 如果当前绘图区域
                    if (this._selectedRectangle.Contains(e.Location))
                    {
                        // 改变鼠标光标
                        if (_drawCursor == null)
                        {
                            // The cross cursor is built once from ImageResources and kept in
                            // _drawCursor. The temporary bitmap is disposed at once, and Dispose
                            // releases the cursor.
                            using (Bitmap bmp = ImageResources.DrawCrossCursor().ToBitmap())
                            {
                                _drawCursor = new Cursor(bmp.GetHicon());
                            }
                        }
                        this.Cursor = _drawCursor;
                    }
                    else
                    {
                        // 恢复鼠标光标样式
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            // Reached only when no drag is in progress, so _endPoint follows the pointer while it
            // hovers.
            _endPoint = e.Location;
        }

        /// <summary>
        /// 鼠标弹起按键时的事件处理
        /// </summary>
        /// <param name="e">鼠标事件参数</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The first release turns the dragged area into the fixed selection. A plain click
            // with no drag still gives a 1x1 selection, because Fix passes through Normalize.
            base.OnMouseUp(e);

            if (!_startShot)
            {
                _startShot = true;
                _selectedRectangle.Location = _startPoint;
                FixRectangleWidthHeight(e.Location);
                _selectedRectangle = Fix(_selectedRectangle);
                this.Invalidate();
            }
            else
            {
                // Later releases commit a shape when a tool is active. Moves and resizes need
                // nothing more than the snapshot taken at the end of this method.
                if (GetToolKind() != ToolKind.None)
                {
                    // 光标释放时，记录图形的结论点
                    if (GetToolKind() != ToolKind.DrawText)
                    {
                        // A press and release at the same spot commits nothing. The Point.Empty
                        // test skips a release whose press never set _startPoint, such as a press
                        // outside the selection.
                        if (_startPoint != _endPoint && _startPoint != Point.Empty)
                        {
                            ComputeEnd(_endPoint);
                        }
                    }
                    else
                    {
                        // For text, the dragged area must be wider and taller than 20 pixels
                        // before ComputeEnd opens or commits a box. A 30x15 drag, for example, is
                        // ignored.
                        Rectangle rect = Fix(new Rectangle(_startPoint, new Size(e.Location.X - _startPoint.X, e.Location.Y - _startPoint.Y)));
                        if (rect.Width > 20 && rect.Height > 20 && _startPoint != Point.Empty)
                        {
                            ComputeEnd(_endPoint);
                        }

                    }
                }
                this.Invalidate();
            }
            // Runs on every release: it ends the drag, forgets the start point and copies the
            // selection into _oldDrawPoint and _oldDrawSize for the next move or resize.
            _leftMouseDown = false;
            _startPoint = Point.Empty;
            _oldDrawPoint = _selectedRectangle.Location;
            _oldDrawSize = _selectedRectangle.Size;
            _trackLocation = HandleKind.None;
        }
        /// <summary>
        /// 窗口重绘事件处理
        /// </summary>
        /// <param name="e">绘图事件的参数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint order decides what covers what: dimming mask, handle squares, selection
            // border, size label, committed shapes, then the live preview on top.
            base.OnPaint(e);
            // 绘图界面定义
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // 绘制半透明的蒙板效果
            Rectangle rect = new Rectangle(new Point(0, 0), new Size(_screenWidth, _screenHeight));
            // 图片中的矩形区域定义
            Region rgn = new Region(rect);
            // Excluding the selection leaves a clear window onto the frozen screenshot. The rest
            // of the form is covered with black at alpha 90 out of 255.
            rgn.Exclude(_selectedRectangle);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(90, Color.Black)))
            {
                g.FillRegion(brush, rgn);
            }
            rgn.Dispose();
            if (_selectedRectangle.Width != 0 && _selectedRectangle.Height != 0)
            {
                // 绘制矩形框
                Pen pen = new Pen(_drawStyle.GetLineColor());
                // Handles are recomputed from the current selection on every paint. This also
                // refreshes the hit areas that SetMoveTrackLocation tests.
                CheckTrackDict(_selectedRectangle);
                foreach (HandleKind key in _TDict.Keys)
                {
                    if (key != HandleKind.Main)
                    {
                        SolidBrush s = new SolidBrush(_drawStyle.GetFillColor());
                        try
                        {
                            // Each handle is an 8x8 hit square, but only a 4x5 block, set 2 pixels
                            // in from its top-left corner, is filled.
                            g.FillRectangle(s, new Rectangle(new Point(_TDict[key].Location.X + 2, _TDict[key].Location.Y + 2), new Size(4, 5)));
                        }
                        finally
                        {
                            if (s != null)
                            {
                                s.Dispose();
                            }
                        }
                    }
                }


                g.DrawRectangle(pen, _selectedRectangle);
                pen.Dispose();
                // The label is placed from the selection's top-left corner and shows its size, for
                // example "w:200 h:150".
                _sizeLabel.Compute(_selectedRectangle.Location);
                _sizeLabel.SetText("w:" + _selectedRectangle.Width + " h:" + _selectedRectangle.Height);

                g.DrawImage(_sizeLabel.GetToolImage(), _sizeLabel.GetToolRectangle());
                // The tool bar follows the selection on every paint, 5 pixels below its bottom
                // edge. Committed shapes are only painted on screen here. They reach _bgImage only
                // in the double-click handler; GetResultImage draws them on a copy.
                SetToolStripPosition();

                // 绘制产生的图片
                DrawPaint(g);

                // 如果正在进行绘图
                if (GetToolKind() != ToolKind.None && this._leftMouseDown)
                {
                    // 画线
                    DrawPreview(g, _endPoint);
                }
            }
        }

        /// <summary>
        /// 鼠标双击时的事件处理
        /// </summary>
        /// <param name="e">鼠标事件处理参数</param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            // Unlike GetResultImage, this draws the shapes into _bgImage itself, so the frozen
            // background keeps them. It then crops the selection, copies it to the clipboard,
            // shows a message, stores it as Image and sets DialogResult to OK.
            base.OnMouseDoubleClick(e);
            // 绘图界面定义
            Graphics g = Graphics.FromImage(_bgImage);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawPaint(g);
            g.Dispose();
            // 获取最终截图的图片，并保存到剪贴板
            Bitmap relPic = new Bitmap(_selectedRectangle.Width, _selectedRectangle.Height);
            Graphics relGPic = Graphics.FromImage(relPic);
            relGPic.SmoothingMode = SmoothingMode.AntiAlias;
            // The source rectangle is the selection in screen pixels and the target starts at 0,0.
            // A 400x250 selection at (300,200) becomes a 400x250 bitmap of exactly that area.
            relGPic.DrawImage(_bgImage, new Rectangle(0, 0, _selectedRectangle.Width, _selectedRectangle.Height), _selectedRectangle, GraphicsUnit.Pixel);
            relGPic.Dispose();
            Clipboard.SetImage(relPic);
            MessageBox.Show("The shot has copyto the clipboard.", "ScreenShot", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            _resultImage = relPic;
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 截图窗口关闭事件的处理
        /// </summary>
        /// <param name="e">窗口关闭事件参数</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Empties the collections and disposes the shape list. The Get accessors recreate them
            // on demand. The background image and the cursor are released in Dispose.
            base.OnClosing(e);
            // 释放相应的资源
            if (_TDict != null)
            {
                _TDict.Clear();
                _TDict = null;
            }
            if (_drawLine != null)
            {
                _drawLine.Clear();
                _drawLine = null;
            }
            if (_drawGraphs != null)
            {
                _drawGraphs.Dispose();
                _drawGraphs = null;
            }
        }

        /// <summary>
        /// 获取当前屏幕上的图片
        /// </summary>
        /// <returns>屏幕上当前显示的图片</returns>
        private Bitmap GetScreen()
        {
            // 获取截图屏幕的宽度
            _screenWidth = Screen.AllScreens[0].Bounds.Width;
            // The size comes from the first entry in Screen.AllScreens, and the copy starts at
            // desktop point 0,0. Only that area is captured, and the form is resized to match it.
            _screenHeight = Screen.AllScreens[0].Bounds.Height;
            // 设置截图窗口的大小为当前屏幕的大小
            this.Width = _screenWidth;
            this.Height = _screenHeight;
            // 获取当前屏幕宽度和高度对应的图片
            Bitmap getFromScreen = new Bitmap(_screenWidth, _screenHeight);
            Graphics g = Graphics.FromImage(getFromScreen);
            // Copies the screen into a bitmap the size of the form. The Graphics is disposed here,
            // while the bitmap is returned to the caller, which keeps it.
            g.CopyFromScreen(new Point(0, 0), new Point(0, 0), new Size(_screenWidth, _screenHeight));
            g.Dispose();
            return getFromScreen;
        }
        /// <summary>
        /// 根据终点设置选定区域的宽度和高度
        /// </summary>
        /// <param name="point">窗口大小改变的点</param>
        private void FixRectangleWidthHeight(Point point)
        {
            // Width and height are signed distances from the selection's current top-left corner.
            // Location (200,200) and point (150,260) give width -50 and height 60, and the callers
            // then run Fix to flip the negative side.
            _endPoint = point;
            _selectedRectangle.Width = _endPoint.X - _selectedRectangle.Left;
            _selectedRectangle.Height = _endPoint.Y - _selectedRectangle.Top;
        }
        /// <summary>
        /// 设置颜色选择框
        /// </summary>
        private void SetColorSelector()
        {
            // Used for the arrow tool. The panel is placed 80 pixels right of the toolbar's left
            // edge and 2 pixels below it, and is set up with Reset instead of the pen or font
            // layout.
            this.colorToolBar.Visible = false;
            this.colorToolBar.Location = new Point(this.shotToolBar.Left + 80, this.shotToolBar.Bottom + 2);
            this.colorToolBar.Reset();
            this.colorToolBar.Visible = true;
        }
        /// <summary>
        /// 初始化到字体样式
        /// </summary>
        private void InitFontStyle()
        {
            // For the text tool. The panel sits flush with the toolbar's left edge, 2 pixels below
            // it, and switches to its font layout.
            this.colorToolBar.Visible = false;
            this.colorToolBar.Location = new Point(this.shotToolBar.Left, this.shotToolBar.Bottom + 2);
            this.colorToolBar.ResetToFontStyle();
            this.colorToolBar.Visible = true;
        }
        /// <summary>
        /// 初始化到笔刷样式
        /// </summary>
        private void InitPenStyle()
        {
            // For rectangle, ellipse and freehand line. Same placement as the font layout, but set
            // up for pen settings.
            this.colorToolBar.Visible = false;
            this.colorToolBar.Location = new Point(this.shotToolBar.Left, this.shotToolBar.Bottom + 2);
            this.colorToolBar.ResetToPenStyle();
            this.colorToolBar.Visible = true;
        }
        /// <summary>
        /// 隐藏当前的颜色选择框
        /// </summary>
        private void HidePanel()
        {
            // Closes any sub-panels of the style selector before hiding the selector itself.
            this.colorToolBar.HideAllPanel();
            this.colorToolBar.Visible = false;
        }
        /// <summary>
        /// 设置工具条的位置
        /// </summary>
        private void SetToolStripPosition()
        {
            this.shotToolBar.Location = new Point(this._selectedRectangle.Left, this._selectedRectangle.Bottom + 5);
            this.shotToolBar.Visible = true;
        }

        /// <summary>
        /// 绘制文本框
        /// </summary>
        /// <param name="point">光标位置</param>
        private void Drawtext(Point point)
        {
            // Lays the text box over the area dragged from _startPoint to point. Fix accepts any
            // drag direction and keeps the box on screen. The box is styled with the current font
            // and colour.
            Rectangle rect = Fix(new Rectangle(_startPoint, new Size(point.X - _startPoint.X, point.Y - _startPoint.Y)));
            m_textBox.Location = rect.Location;
            m_textBox.Size = rect.Size;
            m_textBox.Font = GetFont();
            m_textBox.ForeColor = GetPenColor();
            m_textBox.Visible = true;
        }
        /// <summary>
        /// 删除文本框
        /// </summary>
        private void EmptytextInfo()
        {
            // Clears the text, hides the box and shrinks it to 3x3. Drawtext sets the real size
            // the next time the box is shown.
            m_textBox.Text = string.Empty;
            m_textBox.Size = new Size(3, 3);
            m_textBox.Visible = false;
        }

        /// <summary>
        /// 根据文本框内的信息改变文本框的大小
        /// </summary>
        private void TextInfoChanged()
        {
            string info = m_textBox.Text;
            // A 1x1 bitmap supplies a Graphics used only for MeasureString; both are disposed
            // right after measuring.
            Bitmap bmp = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(bmp);
            SizeF size = g.MeasureString(info, GetFont());
            g.Dispose();
            bmp.Dispose();
            if (size.Width > m_textBox.Width)
            {
                // resultWidth becomes the number of box widths the text needs, rounded up. Text
                // measured 250 wide in a box 100 wide gives 250 % 100 = 50, so 250 / 100 + 1 = 3.
                int resultWidth = (int)size.Width % m_textBox.Width;
                if (resultWidth == 0)
                    resultWidth = (int)size.Width / m_textBox.Width;
                else
                    resultWidth = (int)size.Width / m_textBox.Width + 1;
                // Each line counts as at least 21 pixels high. Three lines with a measured height
                // of 18 make the box 3 * 21 + 5 = 68 pixels tall. Text no wider than the box
                // leaves the height unchanged.
                if (size.Height < 21)
                {
                    size.Height = 21;
                }
                m_textBox.Height = (resultWidth * (int)size.Height) + 5;
            }
        }
        /// <summary>
        /// 计算终止点
        /// </summary>
        /// <param name="p">移动点</param>
        /// <param name="s">原点</param>
        /// <param name="r">矩形</param>
        /// <returns></returns>
        private Point GetBorderPoint(Point p, Point s, Rectangle r)
        {
            // Finds where the straight line through p and s meets the border of r. OnMouseMove
            // passes the drag start as p and the pointer outside the selection as s. The slope b
            // and a quadrant-adjusted angle for the line are computed first, then compared with
            // angles from p to the four corners to choose the edge to intersect.
            float topLeftAngle, topRightAngle, bottomRightAngle, bottomLeftAngle, b, B = 0, angle;
            if (p.X != s.X)
            {
                b = (float)(p.Y - s.Y) / (float)(p.X - s.X);
                angle = (float)(Math.Atan(b));
            }
            else
            {
                if (p.Y < s.Y)
                {
                    angle = (float)Math.PI / 2;
                    b = Int32.MaxValue;
                }
                else
                {
                    angle = 3 * (float)Math.PI / 2;
                    b = Int32.MaxValue;
                }
            }

            // Math.Atan returns values between -π/2 and π/2. Adding 0, π or 2π by quadrant moves
            // the line angle onto the same spread range as the corner angles below, which get
            // offsets of their own.
            if (p.Y != s.Y)
            {
                if (s.X < p.X && s.Y < p.Y)
                {
                    angle = (float)Math.PI + angle;
                }
                else if (s.X > p.X && s.Y < p.Y)
                {
                    angle = 2 * (float)Math.PI + angle;
                }
                else if (s.X > p.X && s.Y > p.Y)
                {
                    angle = 0 + angle;
                }
                else if (s.X < p.X && s.Y > p.Y)
                {
                    angle = (float)Math.PI + angle;
                }
            }
            else
            {
                if (p.X > s.X)
                {
                    angle = (float)Math.PI;
                }
                else if (p.X < s.X)
                {
                    angle = (float)(Math.Atan(b));
                }
            }

            // B is the y-intercept, so points on the line satisfy y = b * x + B.
            B = p.Y - b * p.X;

            // Angles from p to each corner, offset so that the ranges between them select the
            // bottom, left, top or right edge.
            topLeftAngle = GetAngle(p, new Point(r.Left, r.Top)) + (float)Math.PI;
            topRightAngle = GetAngle(p, new Point(r.Right, r.Top)) + 2 * (float)Math.PI;
            bottomRightAngle = GetAngle(p, new Point(r.Right, r.Bottom));
            bottomLeftAngle = GetAngle(p, new Point(r.Left, r.Bottom)) + (float)Math.PI;

            float resultX, resultY;
            // For r = (0,0,100,100), p = (50,50) and s = (150,50): b = 0 and the angle is 0, B =
            // 50, bottomRight is about 0.785 and bottomLeft about 2.36. No range matches, so the
            // right edge is used, giving (100, 0 * 100 + 50) = (100,50).
            if (angle > bottomRightAngle && angle < bottomLeftAngle)
            {
                resultY = r.Bottom;
                resultX = (resultY - B) / b;
            }
            else if (angle > bottomLeftAngle && angle < topLeftAngle)
            {
                resultX = r.Left;
                resultY = b * resultX + B;
            }
            else if (angle > topLeftAngle && angle < topRightAngle)
            {
                resultY = r.Top;
                resultX = (resultY - B) / b;
            }
            else
            {
                resultX = r.Right;
                resultY = b * resultX + B;
            }

            // Convert.ToInt32 rounds each float coordinate to the nearest integer, with halves
            // going to the even neighbour.
            return new Point(Convert.ToInt32(resultX), Convert.ToInt32(resultY));
        }
        /// <summary>
        /// 获取弧度值
        /// </summary>
        /// <param name="p">当前点</param>
        /// <param name="s">起始点</param>
        /// <returns></returns>
        private float GetAngle(Point p, Point s)
        {
            // The line's angle in radians, between -π/2 and π/2, set by the sign of the slope and
            // not by the direction of travel. With equal X the float division gives an infinity
            // and the result is ±π/2; with identical points it gives NaN.
            float b = (float)(p.Y - s.Y) / (float)(p.X - s.X);
            return (float)(Math.Atan(b));
        }
        /// <summary>
        /// 计数绘制的终止点
        /// </summary>
        /// <param name="point">鼠标当前的指向点</param>
        private void ComputeEnd(Point point)
        {
            // Turns the finished drag into a DrawnShape, using the tool, colour and width current
            // at this moment, and appends it to the shape list. The shape runs from _startPoint to
            // point.
            Color c = GetPenColor();
            DrawnShape drawGraph;
            Point[] arrayPoint;
            switch (GetToolKind())
            {
                default:
                    break;
                // 矩形
                case ToolKind.DrawRectangle:
                    drawGraph = new DrawnShape(ShapeKind.DrawRectangle,
                        c, GetPenWidth(), this.Normalize(new Rectangle(_startPoint.X, _startPoint.Y, point.X - _startPoint.X, point.Y - _startPoint.Y)));
                    GetShapeList().Add(drawGraph);
                    break;
                // 椭圆形
                case ToolKind.DrawEllipse:
                    drawGraph = new DrawnShape(ShapeKind.DrawEllipse,
                        c, GetPenWidth(), this.Normalize(new Rectangle(_startPoint.X, _startPoint.Y, point.X - _startPoint.X, point.Y - _startPoint.Y)));
                    GetShapeList().Add(drawGraph);
                    break;
                // 箭头
                case ToolKind.DrawArrow:
                    arrayPoint = new Point[]
                    {
                        _startPoint, point
                    };
                    drawGraph = new DrawnShape(ShapeKind.DrawArrow, c, GetPenWidth(), arrayPoint);
                    GetShapeList().Add(drawGraph);
                    break;
                // 折线
                case ToolKind.DrawLine:
                    // A freehand line needs at least two vertices. With fewer, nothing is added
                    // and the collected points are left as they are.
                    if (GetFreePoints().Count < 2)
                    {
                        return;
                    }
                    drawGraph = new DrawnShape(ShapeKind.DrawLine, c, GetPenWidth(), GetFreePoints().ToArray());
                    GetShapeList().Add(drawGraph);

                    // Emptying the list makes the next freehand line start with no vertices.
                    GetFreePoints().Clear();
                    break;
                // 绘制文字
                case ToolKind.DrawText:
                    // Text takes two steps. When the pending TextShape can be drawn it is
                    // committed and the box is cleared. Otherwise the box is opened over the
                    // dragged area for typing.
                    if (GetTextShape().CanDraw())
                    {
                        GetShapeList().Add(new DrawnShape(ShapeKind.DrawText, c, GetPenWidth(), GetTextShape()));
                        EmptytextInfo();
                        // Setting this to null makes GetTextShape create a new TextShape for the
                        // next text.
                        _textInfo = null;
                    }
                    else
                    {
                        Drawtext(point);
                    }
                    break;
            }
        }
        /// <summary>
        /// 绘制正在拖动中的图形
        /// </summary>
        /// <param name="g">绘图界面</param>
        /// <param name="point">鼠标当前的指向点</param>
        private void DrawPreview(Graphics g, Point point)
        {
            // Draws nothing unless the drag started inside the selection. This also covers a
            // _startPoint reset to Point.Empty, unless the selection contains 0,0.
            if (!_selectedRectangle.Contains(_startPoint))
            {
                return;
            }
            // Normalised the same way as in ComputeEnd, so the preview rectangle matches the shape
            // that will be committed.
            Rectangle area = Normalize(new Rectangle(_startPoint.X, _startPoint.Y, point.X - _startPoint.X, point.Y - _startPoint.Y));
            switch (GetToolKind())
            {
                default:
                    return;
                // 矩形
                case ToolKind.DrawRectangle:
                    using (Pen pen = new Pen(GetPenColor(), GetPenWidth()))
                    {
                        g.DrawRectangle(pen, area);
                    }
                    break;
                // 椭圆形
                case ToolKind.DrawEllipse:
                    using (Pen pen = new Pen(GetPenColor(), GetPenWidth()))
                    {
                        g.DrawEllipse(pen, area);
                    }
                    break;
                // 箭头
                case ToolKind.DrawArrow:
                    // Arrows use a 1-pixel pen with a filled 4x4 arrow cap, both here and in
                    // DrawPaint, so the preview matches the committed arrow whatever pen width is
                    // chosen.
                    using (Pen pen = new Pen(GetPenColor(), 1))
                    {
                        pen.EndCap = LineCap.Custom;
                        pen.CustomEndCap = new AdjustableArrowCap(4, 4, true);
                        g.DrawLine(pen, _startPoint, point);
                    }
                    break;
                // 折线
                case ToolKind.DrawLine:
                    // Like ComputeEnd, nothing is drawn until the freehand line has two vertices.
                    if (GetFreePoints().Count < 2)
                    {
                        return;
                    }
                    using (Pen pen = new Pen(GetPenColor(), GetPenWidth()))
                    {
                        g.DrawLines(pen, GetFreePoints().ToArray());
                    }
                    break;
                // 文字区域
                case ToolKind.DrawText:
                    // The text preview is a 1-pixel outline of the area the text box will cover.
                    using (Pen pen = new Pen(GetPenColor(), 1))
                    {
                        g.DrawRectangle(pen, area);
                    }
                    break;
            }
        }
        /// <summary>
        /// 根据图片设置鼠标光标
        /// </summary>
        /// <param name="bmp">图片对象</param>
        /// <param name="point">点标志</param>
        private void SetCursorFromImage(Bitmap bmp, Point point)
        {
            int posX = point.X;
            int posY = point.Y;

            // The canvas is twice the image size, minus the given point. A 32x32 image with point
            // (8,8) gives a 56x56 canvas with the image drawn at (24,24) and transparent pixels
            // elsewhere.
            Bitmap bmpTemp = new Bitmap(bmp.Width * 2 - posX, bmp.Height * 2 - posY);

            Graphics gTemp = Graphics.FromImage(bmpTemp);
            gTemp.Clear(Color.FromArgb(0, 0, 0, 0));

            gTemp.DrawImage(bmp, bmp.Width - posX, bmp.Height - posY, bmp.Width, bmp.Height);
            // GetHicon is called before the temporary bitmap is disposed; the cursor is built from
            // the returned icon handle.
            this.Cursor = new Cursor(bmpTemp.GetHicon());
            gTemp.Dispose();
            bmpTemp.Dispose();
        }

        /// <summary>
        /// 绘制背景图片
        /// </summary>
        /// <param name="g">绘图界面</param>
        private void DrawPaint(Graphics g)
        {
            // Draws every committed shape in list order onto the Graphics it is given: the form in
            // OnPaint, the frozen background on double-click, or a copy in GetResultImage.
            // GetShape is cast per kind: Rectangle for rectangle and ellipse, Point[] for arrow
            // and line, TextShape for text.
            Pen pen;
            // 循环图形绘制
            // 根据绘图的类型和属性绘制不同的图形
            foreach (DrawnShape item in GetShapeList().GetDrawGraphs())
            {
                switch (item.GetShapeKind())
                {
                    // 矩形
                    case ShapeKind.DrawRectangle:
                        pen = new Pen(item.GetColor(), item.GetPenWidth());
                        try
                        {
                            g.DrawRectangle(pen, (Rectangle)item.GetShape());
                        }
                        finally
                        {
                            if (pen != null)
                            {
                                pen.Dispose();
                            }
                            
                        }
                        break;
                    // 椭圆形
                    case ShapeKind.DrawEllipse:
                        pen = new Pen(item.GetColor(), item.GetPenWidth());
                        try
                        {
                            g.DrawEllipse(pen, (Rectangle)item.GetShape());
                        }
                        finally
                        {
                            if (pen != null)
                            {
                                pen.Dispose();
                            }
                            
                        }
                        
                        break;
                    // 箭头
                    case ShapeKind.DrawArrow:
                        pen = new Pen(item.GetColor(), 1);
                        try
                        {
                            //尾部为箭头形 即定义一根带箭头线帽的线。  
                            pen.EndCap = LineCap.Custom;
                            // 设置端点  
                            pen.CustomEndCap = new AdjustableArrowCap(4, 4, true);
                            //绘制一个箭头，设置箭头为非空心  
                            Point[] arrpoint = (Point[])item.GetShape();
                            // An arrow stores exactly its start and end point, and the cap is
                            // drawn at the end point.
                            g.DrawLine(pen, arrpoint[0], arrpoint[1]);
                        }
                        finally
                        {
                            if (pen != null)
                            {
                                pen.Dispose();
                            }
                        }

                        break;
                    // 折线
                    case ShapeKind.DrawLine:
                        pen = new Pen(item.GetColor(), item.GetPenWidth());
                        try
                        {
                            // Freehand lines reach the list only with two or more vertices, as
                            // ComputeEnd requires for DrawLines.
                            g.DrawLines(pen, item.GetShape() as Point[]);
                        }
                        finally
                        {
                            if (pen != null)
                            {
                                pen.Dispose();
                            }
                        }

                        break;
                    // 文字
                    case ShapeKind.DrawText:
                        SolidBrush solid = new SolidBrush(item.GetColor());
                        try
                        {
                            TextShape textInfo = item.GetShape() as TextShape;
                            // The text is drawn inside the rectangle the text box had, with the
                            // colour stored in the shape.
                            g.DrawString(textInfo.GetText(), textInfo.GetFont(), solid, textInfo.GetRectangle());
                        }
                        finally
                        {
                            if (solid != null)
                            {
                                solid.Dispose();
                            }
                        }

                        break;
                }
            }
        }
        /// <summary>
        /// 描绘图片框及其相应的修改参数
        /// </summary>
        /// <param name="point">鼠标光标位置</param>
        /// <param name="trackLocation">标志</param>
        private void ReSetRectangle(Point point, HandleKind trackLocation)
        {
            // oldX and oldY are the total offset since the press. Dragging TopLeft from (100,100)
            // to (110,90) on a snapshot of (100,100,200,150) gives location (110,90), width 190
            // and height 160. Top and left handles move the origin and shrink the size by the same
            // amount, so the opposite edge stays put. Bottom and right handles change only the
            // size.
            this._endPoint = point;
            // 获取鼠标光标移动x和y方向上移动的距离
            int oldX = this._endPoint.X - this._startPoint.X;
            int oldY = this._endPoint.Y - this._startPoint.Y;
            // 根据图形拖动的位置初始化矩形的位置和大小
            switch (trackLocation)
            {
                // 中间
                case HandleKind.Main:
                    // Main moves the selection without changing its size.
                    this._selectedRectangle.Location = new Point(this._oldDrawPoint.X + oldX,
                        this._oldDrawPoint.Y + oldY);
                    break;
                // 下
                case HandleKind.BottomMiddle:                   
                    this._selectedRectangle.Location = this._oldDrawPoint;
                    this._selectedRectangle.Height = this._oldDrawSize.Height + oldY;
                    break;
                // 上
                case HandleKind.TopMiddle:
                    this._selectedRectangle.Location = new Point(this._oldDrawPoint.X, this._oldDrawPoint.Y + oldY);
                    this._selectedRectangle.Height = this._oldDrawSize.Height - oldY;
                    break;
                // 左
                case HandleKind.MiddleLeft:
                    this._selectedRectangle.Location = new Point(this._oldDrawPoint.X + oldX, this._oldDrawPoint.Y);
                    this._selectedRectangle.Width = this._oldDrawSize.Width - oldX;
                    break;
                // 右
                case HandleKind.MiddleRight:
                    this._selectedRectangle.Location = this._oldDrawPoint;
                    this._selectedRectangle.Width = this._oldDrawSize.Width + oldX;
                    break;
                // 下－左
                case HandleKind.BottomLeft:
                    this._selectedRectangle.Location = new Point(this._oldDrawPoint.X + oldX, this._oldDrawPoint.Y);
                    this._selectedRectangle.Width = this._oldDrawSize.Width - oldX;
                    this._selectedRectangle.Height = this._oldDrawSize.Height + oldY;
                    break;
                // 上－右
                case HandleKind.TopRight:
                    this._selectedRectangle.Location = new Point(this._oldDrawPoint.X, this._oldDrawPoint.Y + oldY);
                    this._selectedRectangle.Width = this._oldDrawSize.Width + oldX;
                    this._selectedRectangle.Height = this._oldDrawSize.Height - oldY;
                    break;
                // 上－左
                case HandleKind.TopLeft:
                    this._selectedRectangle.Location = new Point(this._oldDrawPoint.X + oldX, this._oldDrawPoint.Y + oldY);
                    this._selectedRectangle.Width = this._oldDrawSize.Width - oldX;
                    this._selectedRectangle.Height = this._oldDrawSize.Height - oldY;
                    break;
                // 下－右
                case HandleKind.BottomRight:
                    this._selectedRectangle.Location = this._oldDrawPoint;
                    this._selectedRectangle.Width = this._oldDrawSize.Width + oldX;
                    this._selectedRectangle.Height = this._oldDrawSize.Height + oldY;
                    break;
                // Any other kind resets the cursor and clears _trackLocation, which stops handle
                // dragging until hovering sets it again.
                default:
                    this.Cursor = Cursors.Default;
                    this._trackLocation = HandleKind.None;
                    break;
            }
        }
        /// <summary>
        /// 设置鼠标拖动时的位置判断方式
        /// </summary>
        /// <param name="location">光标当前位置</param>
        private void SetMoveTrackLocation(Point location)
        {
            // Starts from Default and None, then checks every hit area that contains the point.
            // The continue statements keep scanning instead of stopping, so where a handle square
            // overlaps the Main rectangle, the last matching key in enumeration order decides the
            // cursor and the kind.
            this.Cursor = Cursors.Default;
            this._trackLocation = HandleKind.None;
            foreach (var t in _TDict.Keys)
            {
                Rectangle rect = _TDict[t];
                if (rect.Contains(location))
                {
                    switch (t)
                    {
                        case HandleKind.Main:
                            // 指定光标样式
                            this.Cursor = Cursors.SizeAll;
                            this._trackLocation = HandleKind.Main;
                            continue;
                        case HandleKind.BottomMiddle:
                            this.Cursor = Cursors.SizeNS;
                            this._trackLocation = HandleKind.BottomMiddle;
                            continue;
                        case HandleKind.TopMiddle:
                            this.Cursor = Cursors.SizeNS;
                            this._trackLocation = HandleKind.TopMiddle;
                            continue;
                        case HandleKind.MiddleLeft:
                            this.Cursor = Cursors.SizeWE;
                            this._trackLocation = HandleKind.MiddleLeft;
                            continue;
                        case HandleKind.MiddleRight:
                            this.Cursor = Cursors.SizeWE;
                            this._trackLocation = HandleKind.MiddleRight;
                            continue;
                        case HandleKind.BottomLeft:
                            this.Cursor = Cursors.SizeNESW;
                            this._trackLocation = HandleKind.BottomLeft;
                            continue;
                        case HandleKind.TopRight:
                            this.Cursor = Cursors.SizeNESW;
                            this._trackLocation = HandleKind.TopRight;
                            continue;
                        case HandleKind.TopLeft:
                            this.Cursor = Cursors.SizeNWSE;
                            this._trackLocation = HandleKind.TopLeft;
                            continue;
                        case HandleKind.BottomRight:
                            this.Cursor = Cursors.SizeNWSE;
                            this._trackLocation = HandleKind.BottomRight;
                            continue;
                        default:
                            this.Cursor = Cursors.Default;
                            this._trackLocation = HandleKind.None;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 描绘图片框
        /// </summary>
        /// <param name="rectangle">主矩形</param>
        private void CheckTrackDict(Rectangle rectangle)
        {
            // Main always holds the current selection, read from the field and not from the
            // parameter.
            if (_TDict.Count > 0)
                _TDict.Clear();
            _TDict.Add(HandleKind.Main, this._selectedRectangle);
            if (rectangle.Width != 0 && rectangle.Height != 0)
            {
                // 矩形外部的8个小矩形框的设置
                Size size = new Size(8, 8);
                Point pointLeft, pointRight;
                Point point = rectangle.Location;

                // For the selection (100,100,200,150), pointLeft is (96,96) and pointRight is
                // (296,246). Each 8x8 square is therefore centred on a corner or edge midpoint,
                // for example TopMiddle at (196,96) and MiddleLeft at (96,171).
                pointLeft = new Point(point.X - 4, rectangle.Location.Y - 4);
                pointRight = new Point(pointLeft.X + rectangle.Width, pointLeft.Y + rectangle.Height);
                _TDict.Add(HandleKind.TopLeft, new Rectangle(pointLeft, size));
                _TDict.Add(HandleKind.BottomRight, new Rectangle(pointRight, size));
                _TDict.Add(HandleKind.BottomLeft, new Rectangle(new Point(pointLeft.X, pointRight.Y), size));
                _TDict.Add(HandleKind.TopRight, new Rectangle(new Point(pointRight.X, pointLeft.Y), size));
                _TDict.Add(HandleKind.TopMiddle, new Rectangle(new Point((pointLeft.X + pointRight.X) / 2, pointLeft.Y), size));
                _TDict.Add(HandleKind.BottomMiddle, new Rectangle(new Point((pointLeft.X + pointRight.X) / 2, pointRight.Y), size));
                _TDict.Add(HandleKind.MiddleLeft, new Rectangle(new Point(pointLeft.X, (pointLeft.Y + pointRight.Y) / 2), size));
                _TDict.Add(HandleKind.MiddleRight, new Rectangle(new Point(pointRight.X, (pointLeft.Y + pointRight.Y) / 2), size));
            }
        }
        /// <summary>
        /// 修正矩形并将其限制在屏幕范围之内
        /// </summary>
        /// <param name="shouldChanged">需要修正的矩形</param>
        private Rectangle Fix(Rectangle shouldChanged)
        {
            // Makes width and height positive by moving the origin. It then keeps the rectangle on
            // screen by shifting it, never by shrinking it. Worked on a 1920-wide screen:
            // (1900,10,100,50) becomes (1820,10,100,50). (50,50,-80,-20) becomes (-30,30,80,20)
            // and then (0,30,80,20).
            // 修正绘制矩形区域的范围
            if (shouldChanged.Width < 0)
            {
                shouldChanged.X += shouldChanged.Width;
                shouldChanged.Width *= -1;
            }
            if (shouldChanged.Height < 0)
            {
                shouldChanged.Y += shouldChanged.Height;
                shouldChanged.Height *= -1;
            }
            // 等于矩形的范围区域
            Rectangle rect = Normalize(shouldChanged);
            // 如果矩形框的低于0则矩形的位置从起始点开始绘制
            if (rect.Location.X < 0)
            {
                // 重设矩形框属性的起始点
                rect.Location = new Point(0, rect.Location.Y);
            }
            if (rect.Location.Y < 0)
            {
                rect.Location = new Point(rect.Location.X, 0);
            }
            // 如果矩形的起始点右侧超过了整个屏幕可绘制的宽度
            if (rect.Right > _screenWidth)
            {
                // 则将矩形向左移动到屏幕之内
                rect.Location = new Point(_screenWidth - rect.Width, rect.Location.Y);
            }
            //如果矩形底部超过了整个屏幕可绘制的高度 
            if (rect.Bottom > _screenHeight)
            {
                // 则将矩形向上移动到屏幕之内
                rect.Location = new Point(rect.Location.X, _screenHeight - rect.Height);
            }
            // 返回矩形框
            return rect;
        }
        /// <summary>
        /// 修正矩形区域
        /// </summary>
        /// <param name="r">需要检查的矩形</param>
        /// <returns>修正完后新的矩形</returns>
        private Rectangle Normalize(Rectangle r)
        {
            // 获取矩形的属性信息
            Rectangle rect = r;
            // Puts the origin at the smaller end of each axis and makes the sizes positive, at
            // least 1. (10,10,-5,0) becomes (5,10,5,1), so a zero-size drag still gives a drawable
            // rectangle.
            int x = Math.Min(rect.X, rect.Right);
            int y = Math.Min(rect.Y, rect.Bottom);
            // 修正矩形的属性信息
            rect.X = x;
            rect.Y = y;
            rect.Width = Math.Max(1, Math.Abs(rect.Width));
            rect.Height = Math.Max(1, Math.Abs(rect.Height));
            return rect;
        }

        /// <summary>
        /// 获取最后的截图
        /// </summary>
        private void GetResultImage()
        {
            // 绘图界面定义
            Bitmap shot = new Bitmap(_bgImage);
            Graphics g = Graphics.FromImage(shot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Burns the shapes into a copy of the frozen screen before cropping, so the result
            // contains the markup and a later undo, save or accept starts from the clean screen.
            DrawPaint(g);
            g.Dispose();
            // 获取最终截图的图片
            Bitmap relPic = new Bitmap(_selectedRectangle.Width, _selectedRectangle.Height);
            Graphics relGPic = Graphics.FromImage(relPic);
            relGPic.SmoothingMode = SmoothingMode.AntiAlias;
            relGPic.DrawImage(shot, new Rectangle(0, 0, _selectedRectangle.Width, _selectedRectangle.Height), _selectedRectangle, GraphicsUnit.Pixel);
            relGPic.Dispose();
            shot.Dispose();
            _resultImage = relPic;
        }

        #region 截图面板工具条按钮对应的事件处理

        /// <summary>
        /// “绘图样式设置”按钮点击的临听方法，点击后弹出对应的样式设置框
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件参数</param>
        protected void shotToolStrip_ButtonDrawStyleClick(object sender, EventArgs e)
        {
            // Shows the style panel for the tool now chosen on the toolbar and clears
            // _trackLocation, so that no move or resize is pending while drawing. Every case but
            // the text tool also clears and hides an open text box.
            switch (GetToolKind())
            {
                default:
                    break;
                // 当绘图形状设为矩形、椭圆形或折线时，弹出笔刷样式面板
                case ToolKind.DrawRectangle:
                case ToolKind.DrawEllipse:
                case ToolKind.DrawLine:
                    this.InitPenStyle();
                    this.EmptytextInfo();
                    if (this._trackLocation != HandleKind.None)
                    {
                        this._trackLocation = HandleKind.None;
                    }
                    break;
                // Arrows get the colour panel, since DrawPaint and DrawPreview always give them a
                // 1-pixel pen.
                case ToolKind.DrawArrow:
                    // 设置颜色选择框
                    this.SetColorSelector();
                    this.EmptytextInfo();
                    if (this._trackLocation != HandleKind.None)
                    {
                        this._trackLocation = HandleKind.None;
                    }
                    break;
                // 设置文字样式
                case ToolKind.DrawText:
                    this.InitFontStyle();
                    if (this._trackLocation != HandleKind.None)
                    {
                        this._trackLocation = HandleKind.None;
                    }
                    break;
                // 关闭相应的笔刷和笔形的绘图样式
                case ToolKind.None:
                    // With no tool selected, the style panel is closed and any open text box is
                    // discarded.
                    this.HidePanel();
                    this.EmptytextInfo();
                    break;
            }
        }

        /// <summary>
        /// 撤销按钮点击的处理方法
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件参数</param>
        protected void shotToolStrip_ButtonUndoClick(object sender, EventArgs e)
        {
            // Undo is called only when shapes exist. Once the list is empty, hovering can move or
            // resize the selection again (see OnMouseMove).
            if (GetShapeList().GetCount() > 0)
            {
                GetShapeList().Undo();
                this.Invalidate();
            }
        }

        /// <summary>
        /// 保存按钮点击的事件处理
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件参数</param>
        protected void shotToolStrip_ButtonSaveClick(object sender, EventArgs e)
        {
            if (_startShot)// 该判断是为了不让用户在截图尚未开始的时候，保存截图框
            {
                // GetResultImage rebuilds Image before the dialog opens, so the file holds the
                // current selection with all committed shapes.
                GetResultImage();
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "位图文件(*.bmp)|*.bmp|JPG JPE JFIF(*.jpg)|*.jpg|Gif文件(*.gif)|*.gif|PNG文件(*.png)|*.png";
                // FilterIndex counts from 1 and follows the four filter pairs in order; 2
                // preselects JPG.
                save.FilterIndex = 2;
                if (save.ShowDialog() == DialogResult.OK)
                {
                    ImageFormat imgFm = ImageFormat.Jpeg;
                    switch (save.FilterIndex)
                    {
                        case (1):
                            imgFm = ImageFormat.Bmp;
                            break;
                        case (2):
                            imgFm = ImageFormat.Jpeg;
                            break;
                        case (3):
                            imgFm = ImageFormat.Gif;
                            break;
                        case (4):
                            imgFm = ImageFormat.Png;
                            break;
                        default:
                            imgFm = ImageFormat.Bmp;
                            break;
                    }
                    // Writes the bitmap in the format chosen from the filter index. The file name
                    // comes straight from the dialog.
                    this.Image.Save(save.FileName, imgFm);
                }
            }
            else
            {
                MessageBox.Show("没有进行截图暂时还不能保存。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 关闭当前的截图窗口事件处理方法
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件参数</param>
        protected void shotToolStrip_ButtonExitClick(object sender, EventArgs e)
        {
            // Cancel closes the dialog without building a result. Image keeps what an earlier Save
            // stored, or null.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 完成截图的按钮事件处理
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件参数</param>
        protected void shotToolStrip_ButtonAcceptClick(object sender, EventArgs e)
        {
            // Accept before any selection exists behaves like Exit and returns Cancel.
            if (_startShot)
            {
                this.GetResultImage();
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// 颜色大小设置框的字体大小改变的处理方法
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件参数</param>
        protected void colorSelector_CmbFontSizeChanged(object sender, EventArgs e)
        {
            // Applies the new font to the open box and re-measures so the box height fits the
            // text.
            m_textBox.Font = this.colorToolBar.SelectFont;
            TextInfoChanged();
        }
        /// <summary>
        /// 颜色大小设置框的颜色选择事件的处理方法
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件参数</param>
        protected void colorSelector_ColorSelcetChanged(object sender, EventArgs e)
        {
            // Recolours the box text and re-measures the box height.
            m_textBox.ForeColor = this.colorToolBar.SelectColor;
            TextInfoChanged();
        }
        /// <summary>
        /// 输入文本框中的文字改变的处理方法
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件参数</param>
        protected void textBox_TextChanged(object sender, EventArgs e)
        {
            TextInfoChanged();
        }
        #endregion
        private void ShotPane_Load(object sender, EventArgs e)
        {
            // The hand cursor shows until the first hover with no tool active and an empty shape
            // list sets the cursor again.
            this.Cursor = Cursors.Hand;
        }

        private void shotToolStrip_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container, then the frozen screenshot and the cached draw cursor.
        /// _resultImage is not disposed here, so a caller keeps a usable Image after the form is
        /// gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // 释放冻结的屏幕图片和绘图光标
            if (disposing && _bgImage != null)
            {
                _bgImage.Dispose();
            }
            if (disposing && _drawCursor != null)
            {
                _drawCursor.Dispose();
            }
        }

        /// <summary>
        /// Positions and sizes set here are only starting values. The constructor resizes the form
        /// to the screen, and OnPaint and the style-panel methods move the toolbars. Control names
        /// come from StringResources.GetString lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_textBox = new TextBox();
            this.colorToolBar = new ColorSelector();
            this.shotToolBar = new ShotToolStrip();
            this.SuspendLayout();
            // 
            // m_textBox
            // 
            this.m_textBox.Location = new Point(42, 233);
            this.m_textBox.Multiline = true;
            this.m_textBox.Name = StringResources.GetString(1140441369);
            this.m_textBox.Size = new Size(100, 21);
            this.m_textBox.TabIndex = 2;
            this.m_textBox.Visible = false;
            // 
            // colorToolBar
            // 
            this.colorToolBar.BackColor = Color.FromArgb(222, 238, 210);
            this.colorToolBar.Location = new Point(26, 107);
            this.colorToolBar.Name = StringResources.GetString(1140441579);
            this.colorToolBar.Size = new Size(241, 39);
            this.colorToolBar.TabIndex = 3;
            // 
            // shotToolBar
            // 
            this.shotToolBar.BackColor = Color.FromArgb(222, 238, 210);
            this.shotToolBar.Location = new Point(12, 166);
            this.shotToolBar.Name = StringResources.GetString(1140441599);
            this.shotToolBar.Size = new Size(247, 24);
            this.shotToolBar.TabIndex = 0;
            this.shotToolBar.Load += new EventHandler(this.shotToolStrip_Load);
            // 
            // ShotPane
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(338, 266);
            this.Controls.Add(this.colorToolBar);
            this.Controls.Add(this.m_textBox);
            this.Controls.Add(this.shotToolBar);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = StringResources.GetString(1140441555);
            this.Load += new EventHandler(this.ShotPane_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
