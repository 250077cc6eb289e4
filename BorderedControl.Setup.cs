internal sealed partial class BorderedControl
{
    /// <summary>
    /// Turns on owner drawing with double buffering, and a repaint on each resize so the border
    /// follows the new size.
    /// </summary>
    private void InitializeStyles()
    {
        SetStyle(System.Windows.Forms.ControlStyles.UserPaint
            | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
            | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer
            | System.Windows.Forms.ControlStyles.ResizeRedraw, true);
    }

    public void SetBorderColor(System.Drawing.Color color)
    {
        borderColor = color;
        // Invalidate queues a repaint, so the new colour shows without waiting for some other
        // redraw.
        Invalidate();
    }
}
