using System;
using System.Drawing;

namespace BelbeFen
{
    /// <summary>
    /// Provides color event data.
    /// </summary>
    public class ColorEventArgs : EventArgs
    {
        /// <summary>
        /// Readonly, so the color is fixed at construction and handlers cannot change it.
        /// </summary>
        private readonly Color color;

        /// <summary>
        /// Gets the current color.
        /// </summary>
        public Color Color
        {
            get { return color; }            
        }

        /// <summary>
        /// Initializes a new instance of the ColorEventArgs class.
        /// </summary>
        public ColorEventArgs(Color newColor)
        {
            color = newColor;
        }
    }
}
