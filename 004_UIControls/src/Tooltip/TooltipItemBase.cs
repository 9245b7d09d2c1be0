/*
 * Defines an abstract tooltip item that subclasses measure and draw at a given width. Subclasses
 * opt into refresh, mouse and key callbacks by setting protected flags, which read-only properties
 * expose. Changing Visible asks the owning TooltipForm, when one is set, to recompute its bounds.
 */
using System.Windows.Forms;
using System.Drawing;

namespace UIControls.Tooltip {
    public abstract class TooltipItemBase {
        private bool visible = true;
        private TooltipForm parent = null;
        /// <summary>
        /// Subclasses assign this; it stays Size.Empty until they do, and the Size property returns
        /// it unchanged.
        /// </summary>
        protected Size size = Size.Empty;
        protected bool requireRefresh = false;
        protected bool requireMouseEvents = false;
        protected bool requireKeyEvents = false;

        public TooltipItemBase() {
        }

        public virtual void ThemeChanged() {
        }

        public bool RequireRefresh { get { return requireRefresh; } }
        protected internal virtual void Refresh() {
        }

        public bool RequireMouseEvents { get { return requireMouseEvents; } }
        protected internal virtual void MouseClicked(Point p) {
        }
        protected internal virtual void MouseMoved(Point p) {
        }
        protected internal virtual void MouseLeft() {
        }

        public bool RequireKeyEvents { get { return requireKeyEvents; } }
        protected internal virtual bool KeyPressed(Keys key) {
            return false;
        }

        /// <summary>
        /// Measures the item for the given width and returns the size it needs.
        /// </summary>
        public abstract Size MeasureItem(Graphics g, int width);
        public abstract void Render(Graphics g, Point start, int width);

        protected internal TooltipForm Parent { get { return parent; } set { parent = value; } }
        public bool Visible {
            get {
                return visible;
            }
            set {
                // Only a real change reaches UpdateBounds, so setting the current value again
                // causes no relayout.
                if(visible != value) {
                    visible = value;
                    if (parent != null)
                        parent.UpdateBounds(false);
                }
            }
        }

        public Size Size { get { return size; } }
    }
}
