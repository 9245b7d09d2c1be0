using Engine;

namespace UIControls.ToolStrips.HelpButtonBar
{
    /// <summary>
    /// Olyan osztály melynek <see cref="IsEnabled"/> és <see cref="IsVisible"/> tulajdonságai
    /// vezérlik az <see cref="ToolStripHelpButton"/> elemek <see cref="ToolStripHelpButton.Enabled"/> és <see cref="ToolStripHelpButton.Visible"/> tulajdonságait.
    /// Ez az osztály csak egy alapmintát tartalmaz, az egyedi, saját, összetett működéshez
    /// fölül kell definiálni és felvenni.
    /// </summary>
    public abstract class HelpButtonBehavior
    {
        #region Properties

        /// <summary>
        /// Ez a tulajdonság vezérli egy beillesztett gomb
        /// <see cref="ToolStripItem.Enabled"/> propertyjének állapotát.
        /// Ne felejtsd a függvényeit újradefiniálni és felvenni a
        /// <see cref="Services"/>-nél.
        /// </summary>
        public virtual bool IsEnabled
        {
            // Default is enabled but hidden, so a derived class must override IsVisible for the
            // button ever to show.
            get { return true; }
        }

        /// <summary>
        /// Ez a tulajdonság vezérli egy beillesztett gomb
        /// <see cref="ToolStripItem.Visible"/> propertyjének állapotát.
        /// Ne felejtsd a függvényeit újradefiniálni és felvenni a
        /// <see cref="Services"/>-nél.
        /// </summary>
        public virtual bool IsVisible
        {
            // Returning false here is what hides buttons whose behaviour gives no opinion.
            get { return false; }
        }
        #endregion
    }
}
