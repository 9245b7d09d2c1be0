/*
 * Keeps one scroll bar mark's integer ranges in a list sorted by From, where no two ranges touch.
 * Add merges ranges that touch or overlap, and Remove cuts them back. Both edit Range objects in
 * place, so a range passed to Add may be stored and later changed. GetScaledParts turns the parts
 * into pixel ranges for a scale and origin, and its result is cached until the next change or a
 * new scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Engine.Tools;

namespace UIControls.Controls.ScrollBar {
    public class ScrollBarMarkItemCollector {
        public Color Color { get; set; }
        public int X { get; set; }
        public int Width { get; set; }

        public bool IsVisible {
            get { return parts.Count > 0; }
        }

        /// <summary>
        /// Range is a reference type, so setting part.From or part.To changes the stored entry
        /// directly.
        /// </summary>
        private readonly List<Range<int>> parts = new List<Range<int>>();
        private readonly List<Range<int>> cache = new List<Range<int>>();
        /// <summary>
        /// A value of -1 marks the cache as stale; each method that changes parts sets it.
        /// </summary>
        private double cachedScale;

        public ScrollBarMarkItemCollector(Color color, int x, int width) {
            Color = color;
            X = x;
            Width = width;
        }

        public void Add(Range<int> range) {
            cachedScale = -1d;
            if (parts.Count < 1) {
                parts.Add(range);
                return;
            }
            bool found = false;
            int startIndex = -1;
            int count = parts.Count;
            // Scans from the end and extends the first part the range touches. Otherwise count
            // becomes the lowest index whose part starts after the range, which keeps the list
            // ordered. With [0,5] and [20,30], adding [10,12] goes in at index 1.
            for (int index = parts.Count - 1; index >= 0; index--) {
                var part = parts[index];
                if (IsInside(part, range)) return;
                bool isOnLeftSide = IsOnLeftSide(part, range);
                if (isOnLeftSide) part.From = range.From;
                bool isOnRightSide = IsOnRightSide(part, range);
                if (isOnRightSide) part.To = range.To;
                if (isOnLeftSide || isOnRightSide) {
                    startIndex = index;
                    found = true;
                    break;
                }
                if (part.From > range.To && count > index) count = index;
            }
            if (!found) {
                parts.Insert(count, range);
                return;
            }
            if (startIndex < 0) return;
            var startPart = parts[startIndex];
            Range<int> otherPart = null;
            // The widened part may now reach earlier neighbours. Each one it touches is removed,
            // and the walk stops once a neighbour that starts further left gives up its start.
            int i = startIndex - 1;
            while (i >= 0) {
                otherPart = parts[i];
                if (IsOnRightSide(otherPart, startPart)) {
                    parts.RemoveAt(i);
                    if (startPart.From > otherPart.From) {
                        startPart.From = otherPart.From;
                        break;
                    }
                    startIndex--;
                    i--;
                    continue;
                }
                break;
            }
            // The same merge runs toward the right. After a RemoveAt, the next neighbour shifts
            // into index i.
            i = startIndex + 1;

            while (i < parts.Count) {
                otherPart = parts[i];
                if (IsOnLeftSide(otherPart, startPart)) {
                    parts.RemoveAt(i);
                    if (startPart.To < otherPart.To) {
                        startPart.To = otherPart.To;
                        break;
                    }
                    continue;
                }
                break;
            }
        }

        public void Remove(Range<int> item) {
            if (parts.Count < 1) return;
            cachedScale = -1d;
            int index = 0;
            while (index < parts.Count) {
                var part = parts[index];
                if (part.To < item.From) {
                    index++;
                    continue;
                }
                // The item covers the whole part, so the part is dropped. If the item reaches
                // further, the part that moved into this index is checked next.
                if (IsInside(item, part)) {
                    parts.RemoveAt(index);
                    if (part.To < item.To) continue;
                    return;
                }
                // The item lies inside the part. If it starts within one unit of the part's start,
                // or ends within one of its end, that side is trimmed. Otherwise the part is
                // split, so [0,100] minus [40,50] leaves [0,40] and [50,100]. Leftovers spanning
                // less than 3 are discarded.
                if (IsInside(part, item)) {
                    if (part.From + 2 > item.From) {
                        part.From = item.To;
                        if (part.To - part.From < 3) parts.RemoveAt(index);
                        return;
                    }
                    if (part.To - 2 < item.To) {
                        part.To = item.From;
                        if (part.To - part.From < 3) parts.RemoveAt(index);
                        return;
                    }
                    int fromPart = part.From;
                    part.From = item.To;
                    if (index == 0) {
                        parts.Insert(0, new Range<int>(fromPart, item.From));
                    } else {
                        var newPart = new Range<int>(fromPart, item.From);
                        parts.Insert(index, newPart);
                    }
                    return;
                }
                if (IsOnLeftSide(part, item)) {
                    part.From = item.To;
                    if (part.To - part.From < 3) parts.RemoveAt(index);
                    return;
                }
                // The item overlaps only this part's end, so the walk goes on to later parts.
                if (IsOnRightSide(part, item)) {
                    part.To = item.From;
                    if (part.To - part.From < 3) parts.RemoveAt(index);
                    else index++;
                    continue;
                }
                index++;
            }
        }

        private bool IsOnLeftSide(Range<int> middle, Range<int> left) {
            return middle.From > left.From && left.To + 1 >= middle.From;
        }

        private bool IsOnRightSide(Range<int> middle, Range<int> right) {
            return middle.To < right.To && right.From - 1 <= middle.To;
        }

        private bool IsInside(Range<int> outer, Range<int> inner) {
            return outer.From <= inner.From && outer.To >= inner.To;
        }

        public void Clear() {
            parts.Clear();
            cachedScale = -1d;
        }

        /// <summary>
        /// Each bound is shifted by minimum, scaled, and rounded by adding 0.5 and truncating. With
        /// minimum 100 and scale 0.5, [100,110] becomes [0,5]. Scaled ranges that touch are merged.
        /// The shared cache list is returned and is cleared by later rebuilds.
        /// </summary>
        public IList<Range<int>> GetScaledParts(double scale, int minimum) {
            if (cachedScale == scale) return cache;
            cache.Clear();
            cachedScale = scale;
            Range<int> lastPart = null;
            for (int i = 0;i<parts.Count;i++) {
                var part = parts[i];
                var scaled = new Range<int>((int)((part.From - minimum) * scale + 0.5), (int)((part.To - minimum) * scale + 0.5));
                if (lastPart != null && IsOnRightSide(lastPart, scaled)) lastPart.To = scaled.To;
                else {
                    cache.Add(scaled);
                    lastPart = scaled;
                }
            }
            return cache;
        }
    }
}
