/*
 * Holds the options for showing a tooltip: the control it relates to, an optional item, and a
 * bounds rectangle relative to that control. It also carries mutable width, auto-size and hiding
 * settings. Equality and hash code depend only on the three readonly identity fields. Two settings
 * for the same control, item and bounds therefore compare equal even when their width or hiding
 * options differ.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Engine.DataItems;

namespace UIControls.Tooltip {
    public sealed class TooltipSettings {
        #region Fields (7) 

        private readonly Control relatedControl;
        private readonly IZenItem relatedItem = null;
        private readonly Rectangle relativeBounds;
        /// <summary>
        /// Defaults are a 250 width, no auto-size and a timed hide after one second, kept until a
        /// caller sets them.
        /// </summary>
        private int width = 250;
        private bool autoSize = false;
        private HidingType hidingType = HidingType.Timed;
        private TimeSpan hidingTime = new TimeSpan(0, 0, 1);

        #endregion Fields 

        #region Constructors (4) 

        public TooltipSettings(Control relatedControl) {
            this.relatedControl = relatedControl;
        }

        public TooltipSettings(Control relatedControl, IZenItem item) : this(relatedControl) {
            relatedItem = item;
        }
        /// <summary>
        /// Constructors without a rectangle leave relativeBounds as Rectangle.Empty.
        /// </summary>
        public TooltipSettings(Control relatedControl, Rectangle relativeBounds) : this(relatedControl) {
            this.relativeBounds = relativeBounds;
        }

        public TooltipSettings(Control relatedControl, IZenItem item, Rectangle relativeBounds) : this(relatedControl, item) {
            this.relativeBounds = relativeBounds;
        }

        #endregion Constructors 

        #region Properties (7) 

        public Control Control { get { return relatedControl; } }
        public IZenItem RelatedItem { get { return relatedItem; } }

        public Rectangle RelativeBounds { get { return relativeBounds; } }

        public int Width { get { return width; } set { width = value; } }
        public bool AutoSize { get { return autoSize; } set { autoSize = value; } }

        public HidingType HidingType { get { return hidingType; } set { hidingType = value; } }
        public TimeSpan HidingTime { get { return hidingTime; } set { hidingTime = value; } }

        #endregion Properties 

        #region Methods (2) 

        // Public Methods (2) 

        public override bool Equals(object obj) {
            if (object.ReferenceEquals(this, obj))
                return true;
            if (!(obj is TooltipSettings))
                return false;

            TooltipSettings a = (TooltipSettings) obj;
            // Control and IZenItem are compared by reference, while Rectangle == compares location
            // and size by value.
            if(relatedControl == a.relatedControl && relatedItem == a.relatedItem && relativeBounds == a.relativeBounds)
                return true;
            return false;
        }

        public override int GetHashCode() {
            int h = relatedControl.GetHashCode();
            // A null item adds nothing to the hash, just as Equals treats two null items as equal.
            if(relatedItem != null)
                h += relatedItem.GetHashCode();
            // An empty rectangle adds nothing. Settings built without bounds therefore hash the
            // same as ones given Rectangle.Empty, and Equals also treats them as equal.
            if(relativeBounds != Rectangle.Empty)
                h += relativeBounds.GetHashCode();
            return h;
        }

        #endregion Methods 
    }
}
