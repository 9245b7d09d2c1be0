/*
 * Declares a pluggable scroll bar renderer, identified by ID and Title, that draws onto a Graphics
 * from a state and an appearance.
 */
using System.Drawing;

namespace UIControls.Controls.ScrollBar
{
    public interface IScrollBarRenderer
    {
        string ID { get; }
        string Title { get; }

        /// <summary>
        /// Each part of the scroll bar has its own call: background, top button, bottom button and
        /// slider.
        /// </summary>
        void RenderBackground(Graphics g, ScrollBarState state, ScrollBarAppearance appearance);
        void RenderTopButton(Graphics g, ScrollBarState state, ScrollBarAppearance appearance);
        void RenderBottomButton(Graphics g, ScrollBarState state, ScrollBarAppearance appearance);
        void RenderSlider(Graphics g, ScrollBarState state, ScrollBarAppearance appearance);
    }
}
