internal sealed partial class BorderedControl : System.Windows.Forms.Control
{
    /// <summary>
    /// Color of the outer one-pixel frame; the inner frame is always white.
    /// </summary>
    private System.Drawing.Color borderColor = System.Drawing.Color.FromArgb(204, 199, 186);

    public BorderedControl()
    {
        InitializeStyles();
    }

    protected override System.Drawing.Size DefaultSize
    {
        get { return new System.Drawing.Size(16, 16); }
    }

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        base.OnPaint(e);
        System.Drawing.Graphics graphics = e.Graphics;
        System.Drawing.Rectangle rectangle = ClientRectangle;
        // Shrinking by one pixel per side keeps the fill and white frame inside the outer frame,
        // so a 16x16 control fills a 14x14 area.
        rectangle.Inflate(-1, -1);
        using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(base.BackColor))
        {
            graphics.FillRectangle(brush, rectangle);
        }
        System.Windows.Forms.ControlPaint.DrawBorder(graphics, rectangle, System.Drawing.Color.White, System.Windows.Forms.ButtonBorderStyle.Solid);
        // Growing back restores the full client area, so the colored frame lands on the outermost
        // pixel ring around the white one.
        rectangle.Inflate(1, 1);
        System.Windows.Forms.ControlPaint.DrawBorder(graphics, rectangle, borderColor, System.Windows.Forms.ButtonBorderStyle.Solid);
    }
}
