/*
 * None, value 0, is the start state and what turning a tool off returns to.
 */
namespace ScreenShotTools
{
    /// <summary>
    /// 工具条上选中的绘图工具
    /// </summary>
    public enum ToolKind
    {
        None,
        DrawRectangle,
        DrawEllipse,
        DrawArrow,
        DrawLine,
        DrawText
    }
}
