/*
 * Kinds of stored drawings: the ToolKind values without None.
 */
namespace ScreenShotTools
{
    /// <summary>
    /// 已绘制图形的类型
    /// </summary>
    public enum ShapeKind
    {
        DrawRectangle,
        DrawEllipse,
        DrawArrow,
        DrawLine,
        DrawText
    }
}
