/*
 * Keeps drawn shapes in drawing order, so they enumerate oldest first and Undo drops the newest.
 * Undo on an empty list does nothing, GetDrawGraphs hands out the list itself rather than a copy,
 * and Dispose only empties it.
 */
using System;
using System.Collections.Generic;

namespace ScreenShotTools
{
    /// <summary>
    /// 按绘制顺序保存的图形列表
    /// </summary>
    internal sealed class ShapeList : IDisposable
    {
        private readonly List<DrawnShape> _shapes = new List<DrawnShape>();

        /// <summary>
        /// 添加一个图形
        /// </summary>
        public void Add(DrawnShape shape)
        {
            _shapes.Add(shape);
        }

        /// <summary>
        /// 撤销：删除最后一个图形
        /// </summary>
        public void Undo()
        {
            if (_shapes.Count > 0)
            {
                _shapes.RemoveAt(_shapes.Count - 1);
            }
        }

        public int GetCount()
        {
            return _shapes.Count;
        }

        public IEnumerable<DrawnShape> GetDrawGraphs()
        {
            return _shapes;
        }

        public void Dispose()
        {
            _shapes.Clear();
        }
    }
}
