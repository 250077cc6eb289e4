/*
 * Lists the draggable parts of the selection frame; Main and the eight handles make nine, and None
 * is the default 0.
 */
namespace ScreenShotTools
{
    /// <summary>
    /// 截图框上可以拖动的部位：中间或8个手柄
    /// </summary>
    public enum HandleKind
    {
        None,
        Main,
        TopLeft,
        TopMiddle,
        TopRight,
        MiddleLeft,
        MiddleRight,
        BottomLeft,
        BottomMiddle,
        BottomRight
    }
}
