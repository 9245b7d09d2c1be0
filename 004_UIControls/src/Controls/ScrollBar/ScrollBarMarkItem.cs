/*
 * Holds one colored mark for a scroll bar: a value range, a color, a pixel offset from the thumb's
 * left edge and a pixel width. Both constructors set everything except the group ID, and the
 * private setters keep those values fixed afterwards. One constructor leaves the range at its
 * default, while the other builds it from two values given in either order.
 */
using Engine.Tools;
using System.Drawing;
using System;

namespace UIControls.Controls.ScrollBar
{
    public class ScrollBarMarkItem
    {
        /// <summary>
        /// Null until a caller sets it, because neither constructor assigns it; it is the only
        /// member that can change after construction.
        /// </summary>
        private string _GroupID = null;
        private Range<int> _ValueRange = null;
        private Color _Color = Color.Empty;
        private int _X = 0;
        private int _Width = 0;

        /// <summary>
        /// ID группы
        /// </summary>
        public string GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }

        /// <summary>
        /// Диапазон значений
        /// </summary>
        public Range<int> ValueRange
        {
            get { return _ValueRange; }
            private set { _ValueRange = value; }
        }

        /// <summary>
        /// Цвет цикла
        /// </summary>
        public Color Color
        {
            get { return _Color; }
            private set { _Color = value; }
        }

        /// <summary>
        /// Отступ метки от левой стороны бегунка (для всех меток внутри бегунка), пикселы
        /// </summary>
        public int X
        {
            get { return _X; }
            private set { _X = value; }
        }

        /// <summary>
        /// Ширина метки (не относится к меткам внутри бегунка), пиксели
        /// </summary>
        public int Width
        {
            get { return _Width; }
            private set { _Width = value; }
        }

        public ScrollBarMarkItem(Color color,
                                 int x,
                                 int width)
        {
            // Uses the parameterless Range constructor, so the bounds are whatever Range<int>
            // gives by default.
            ValueRange = new Range<int>();
            Color = color;
            X = x;
            Width = width;
        }

        public ScrollBarMarkItem(int valueFrom,
                                 int valueTo,
                                 Color color,
                                 int x,
                                 int width)
        {
            // Min and Max order the bounds, so reversed input still gives an ascending range:
            // valueFrom 10 and valueTo 3 give 3 to 10.
            ValueRange = new Range<int>(Math.Min(valueFrom, valueTo), Math.Max(valueFrom, valueTo));
            Color = color;
            X = x;
            Width = width;
        }
    }
}
