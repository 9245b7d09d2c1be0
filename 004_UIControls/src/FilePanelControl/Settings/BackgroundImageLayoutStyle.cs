using System.Collections.Generic;

namespace UIControls.FilePanelControl.Settings
{
    /// <summary>
    /// Backed by uint. FormFixed to ScretchKeepAspectFill take 1 to 6 in declaration order, and
    /// Tile is pinned to 10. Inserting a member before Tile shifts the implicit values but never
    /// Tile. Values 7 to 9 have no member, and casting a number to this enum does not reject them.
    /// </summary>
    public enum BackgroundImageLayoutStyle : uint
    {
        /// <summary>
        /// The view will align the top-left corner of the image with the top-left corner
        /// of the control.
        /// </summary>
        ControlFixed = 0,
        /// <summary>
        /// The image will remain at a fixed position relative to the form on which the
        /// control is located. The right and bottom edges of the image (if it is large
        /// enough) will appear to be “cut off” by the edges of the control.
        /// </summary>
        FormFixed,
        /// <summary>
        /// The image will remain at a fixed position relative to the screen. The top-left corner
        /// of the image will align with the top-left corner of the control when the control is
        /// located in the upper-left corner of the form. As the control is moved toward the
        /// right or bottom edge of the screen, the image will appear to be “cut off” by the
        /// edges of the control.
        /// </summary>
        ScreenFixed,
        /// <summary>The image is centered on the control.</summary>
        Center,
        /// <summary>The image is stretched to fit the control.</summary>
        Scretch,
        /// <summary>
        /// The image is shrinked, but not stretched to fit the control. Also keeps empty
        /// space for the Column headers of the List, Columns views.
        /// </summary>
        ScretchKeepAspectFull,
        /// <summary>
        /// The image is shrinked/stretched to fit the control, but does not take
        /// the empty space of the (visible) Column headers into consideration.
        /// </summary>
        ScretchKeepAspectFill,
        /// <summary>
        /// There are two tiling options: horizontal and vertical. A horizontal
        /// tile is an image stretched or shrunk to fit the height of the
        /// control. The horizontal tile is then repeated or tiled across the
        /// width of the control. A vertical tile is an image stretched or shrunk
        /// to fit the width of the control. Then, the vertical tile is repeated
        /// down the height of the control.
        /// </summary>
        Tile = 10
    }
}
