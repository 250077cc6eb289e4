/*
 * Stores one finished drawing: the kind, colour and pen width chosen when it was made, plus a
 * shape object whose type follows the kind, all set once in the constructor. The tests read a
 * Rectangle for rectangles and ellipses, a Point[] for arrows and lines, and a TextShape for text.
 */
using System.Drawing;

namespace ScreenShotTools
{
    /// <summary>
    /// 一个已完成的图形：类型、颜色、画笔宽度和图形数据（Rectangle、Point[] 或 TextShape）
    /// </summary>
    internal sealed class DrawnShape
    {
        private readonly ShapeKind _shapeKind;
        private readonly Color _color;
        private readonly int _penWidth;
        private readonly object _shape;

        public DrawnShape(ShapeKind shapeKind, Color color, int penWidth, object shape)
        {
            _shapeKind = shapeKind;
            _color = color;
            _penWidth = penWidth;
            _shape = shape;
        }

        public ShapeKind GetShapeKind()
        {
            return _shapeKind;
        }

        public Color GetColor()
        {
            return _color;
        }

        public int GetPenWidth()
        {
            return _penWidth;
        }

        public object GetShape()
        {
            return _shape;
        }
    }
}
