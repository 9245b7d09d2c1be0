/*
 * Edits one font setting at a time in a working copy and writes it back only on request.
 * FontEditorBase keeps the working copy in cachedFont, which it loads lazily from the subclass's
 * GetFontCore and pushes out through SetFontCore in ApplyChange. The Font setter recomputes the
 * changed flag, and both IsChanged and the asterisk added to Name report it. Each subclass reads
 * and writes one font property of an appearance object it fetches anew through a static Get call
 * on every access, and fills Name from a resource string in Translate. Two subclasses lock name
 * and size, so only the style stays open.
 */
using System;
using System.Drawing;

namespace UIControls.Configuration
{
    /// <summary>
    /// Represents a font editor for the FontConfiguration
    /// </summary>
    public abstract class FontEditorBase : IComparable, Resources.ITranslatable
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the display name of the font editor.
        /// </summary>
        public string Name
        {
            // Names are filled lazily. A null or empty name triggers Translate, so a subclass
            // whose Translate assigns Name gets its text on the first read. If Translate leaves
            // the name empty, every read calls Translate again.
            get 
            {
                if (string.IsNullOrEmpty(name))
                    Translate();

                // A pending, unapplied change is marked by a trailing asterisk, so a name X reads
                // as X* once the Font setter has found a difference.
                return isChanged ? name + "*" : name;
            }
            protected set { name = value; }
        }

        /// <summary>
        /// Gets the current font
        /// </summary>
        public Font Font
        {
            get 
            {
                // The first read takes a clone of the stored font, so the working copy and the
                // font held by the store are separate instances.
                if (cachedFont == null)
                    cachedFont = (Font)GetFontCore().Clone();

                return cachedFont; 
            }
            set 
            {
                // The assigned font becomes the working copy as it is, with no clone taken here;
                // ApplyChange later clones this same instance.
                cachedFont = value;

                Font originalFont = GetFontCore();
                // The flag is recomputed against a fresh read of the stored font on every set, so
                // setting a font equal to the stored one clears a pending change. Font.Equals
                // compares the font's properties, not the reference.
                isChanged = !originalFont.Equals(cachedFont);
            }
        }

        /// <summary>
        /// Gets if the font is changed but not applied yet.
        /// </summary>
        public bool IsChanged
        {
            get { return isChanged; }
        }

        /// <summary>
        /// Gets or sets if font name can be changed
        /// </summary>
        public bool DisableFontNameChange { get { return disableFontNameChange; } protected set { disableFontNameChange = value; } }

        /// <summary>
        /// Gets or sets if font size can be changed
        /// </summary>
        public bool DisableFontSizeChange { get { return disableFontSizeChange; } protected set { disableFontSizeChange = value; } }

        /// <summary>
        /// Gets or sets if font style can be changed
        /// </summary>
        public bool DisableFontStyleChange { get { return disableFontStyleChange; } protected set { disableFontStyleChange = value; } }

        #endregion Public Properties

        #region Private Fields

        /// <summary>
        /// Display text assigned by subclass Translate overrides; it is read only through Name,
        /// which adds the change marker.
        /// </summary>
        private string name;
        /// <summary>
        /// True from a Font set that differs from the stored font until the next ApplyChange or
        /// ResetChange.
        /// </summary>
        private bool isChanged = false;

        private bool disableFontNameChange = false;
        private bool disableFontSizeChange = false;
        private bool disableFontStyleChange = false;

        /// <summary>
        /// The working copy, null until the Font getter first loads it.
        /// </summary>
        private Font cachedFont;

        #endregion Private Fields

        #region Protected Abstract Methods

        /// <summary>
        /// Gets the current font from the designated area
        /// </summary>
        /// <returns>The applied font</returns>
        protected abstract Font GetFontCore();

        /// <summary>
        /// Sets the new font to designated area
        /// </summary>
        /// <param name="newFont">The new font to set</param>
        protected abstract void SetFontCore(Font newFont);

        #endregion Protected Abstract Methods

        #region Public Methods

        /// <summary>
        /// Applies the current changes
        /// </summary>
        public void ApplyChange()
        {
            // The store receives its own clone, while the working copy is kept and still equals
            // what was written.
            SetFontCore((Font)cachedFont.Clone());
            isChanged = false;
        }

        /// <summary>
        /// Clears the current changes
        /// </summary>
        public void ResetChange()
        {
            // Discards the edit by reloading a fresh clone from the store, so the next Font read
            // returns the stored font.
            cachedFont = (Font)GetFontCore().Clone();
            isChanged = false;
        }

        /// <summary>
        /// Translates the font editor's texts.
        /// </summary>
        public virtual void Translate()
        {
        }

        /// <summary>
        /// Compares this object with another object.
        /// </summary>
        /// <param name="obj">Other Object</param>
        /// <returns>Compare Result</returns>
        public int CompareTo(object obj)
        {
            // Orders by identity only: 0 for the same instance and 1 for any other object, null
            // included. Two different editors therefore each report themselves as greater than the
            // other.
            if (object.ReferenceEquals(this, obj))
                return 0;
            else
                return 1;
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Represents the Item font editor for the FontConfiguration
    /// </summary>
    internal class FileListView_ItemFont_FontEditor : FontEditorBase
    {
        #region Public Constructors

        public FileListView_ItemFont_FontEditor()
        {

        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Fetches the file list appearance on every call instead of keeping a reference, so it
        /// reads the item font of whatever object Get returns at that moment.
        /// </summary>
        protected override Font GetFontCore()
        {
            FilePanelControl.Settings.FileListViewAppearance appearance = FilePanelControl.Settings.FileListViewAppearance.Get();
            return appearance.ItemFont;
        }

        /// <summary>
        /// The base class passes in the clone made in ApplyChange.
        /// </summary>
        protected override void SetFontCore(Font newFont)
        {
            FilePanelControl.Settings.FileListViewAppearance appearance = FilePanelControl.Settings.FileListViewAppearance.Get();
            appearance.ItemFont = newFont;
        }

        /// <summary>
        /// The base Translate does nothing. This override only sets the display name, and the Name
        /// getter also calls it while the name is still empty.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            Name = Resources.Strings.FontConfiguration.FileListViewItemFont;
        }

        #endregion Protected Methods
    }

    /// <summary>
    /// Represents the Active Item font editor for the FontConfiguration
    /// </summary>
    internal class FileListView_ActiveItemFont_FontEditor : FontEditorBase
    {
        #region Public Constructors

        public FileListView_ActiveItemFont_FontEditor()
        {
            // With these flags set, only the style of the active item font is left open; name and
            // size stay locked.
            DisableFontNameChange = true;
            DisableFontSizeChange = true;
        }

        #endregion Public Constructors

        #region Protected Methods

        protected override Font GetFontCore()
        {
            FilePanelControl.Settings.FileListViewAppearance appearance = FilePanelControl.Settings.FileListViewAppearance.Get();
            return appearance.ActiveItemFont;
        }

        protected override void SetFontCore(Font newFont)
        {
            FilePanelControl.Settings.FileListViewAppearance appearance = FilePanelControl.Settings.FileListViewAppearance.Get();
            appearance.ActiveItemFont = newFont;
        }

        public override void Translate()
        {
            base.Translate();

            Name = Resources.Strings.FontConfiguration.FileListViewActiveItemFont;
        }

        #endregion Protected Methods
    }

    /// <summary>
    /// Represents the Header font editor for the FontConfiguration
    /// </summary>
    internal class FileListView_HeaderFont_FontEditor : FontEditorBase
    {
        #region Public Constructors

        public FileListView_HeaderFont_FontEditor()
        {
        }

        #endregion Public Constructors

        #region Protected Methods

        protected override Font GetFontCore()
        {
            FilePanelControl.Settings.FileListViewAppearance appearance = FilePanelControl.Settings.FileListViewAppearance.Get();
            return appearance.HeaderFont;
        }

        protected override void SetFontCore(Font newFont)
        {
            FilePanelControl.Settings.FileListViewAppearance appearance = FilePanelControl.Settings.FileListViewAppearance.Get();
            appearance.HeaderFont = newFont;
        }

        public override void Translate()
        {
            base.Translate();

            Name = Resources.Strings.FontConfiguration.FileListViewHeaderFont;
        }

        #endregion Protected Methods
    }

    /// <summary>
    /// Represents the Spec Panel tab font editor for the FontConfiguration
    /// </summary>
    internal class SpecialPanel_TabFont_FontEditor : FontEditorBase
    {
        #region Public Constructors

        public SpecialPanel_TabFont_FontEditor()
        {

        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// The tab font edited here is the special panel appearance's SmallFont property.
        /// </summary>
        protected override Font GetFontCore()
        {
            FilePanelControl.Settings.SpecialPanelAppearance appearance = FilePanelControl.Settings.SpecialPanelAppearance.Get();
            return appearance.SmallFont;
        }

        protected override void SetFontCore(Font newFont)
        {
            FilePanelControl.Settings.SpecialPanelAppearance appearance = FilePanelControl.Settings.SpecialPanelAppearance.Get();
            appearance.SmallFont = newFont;
        }

        public override void Translate()
        {
            base.Translate();

            Name = Resources.Strings.FontConfiguration.SpecPanelTabFont;
        }

        #endregion Protected Methods
    }

    /// <summary>
    /// Edits the tool tip appearance's normal font, leaving name, size and style all unlocked.
    /// </summary>
    internal class ToolTip_NormalFont_FontEditor : FontEditorBase
    {
        public ToolTip_NormalFont_FontEditor()
        {

        }

        protected override Font GetFontCore()
        {
            UIControls.Tooltip.ToolTipAppearance appearance = Tooltip.ToolTipAppearance.Get();
            return appearance.NormalFont;
        }

        protected override void SetFontCore(Font newFont)
        {
            UIControls.Tooltip.ToolTipAppearance appearance = Tooltip.ToolTipAppearance.Get();
            appearance.NormalFont = newFont;
        }

        public override void Translate()
        {
            base.Translate();

            Name = Resources.Strings.FontConfiguration.ToolTipNormalFont;
        }
    }

    internal class ToolTip_LinkFont_FontEditor : FontEditorBase
    {
        public ToolTip_LinkFont_FontEditor()
        {
            // As with the active item editor, these flags leave only the style of the link font
            // open.
            DisableFontNameChange = true;
            DisableFontSizeChange = true;
        }

        protected override Font GetFontCore()
        {
            UIControls.Tooltip.ToolTipAppearance appearance = Tooltip.ToolTipAppearance.Get();
            return appearance.LinkFont;
        }

        protected override void SetFontCore(Font newFont)
        {
            UIControls.Tooltip.ToolTipAppearance appearance = Tooltip.ToolTipAppearance.Get();
            appearance.LinkFont = newFont;
        }

        public override void Translate()
        {
            base.Translate();

            Name = Resources.Strings.FontConfiguration.ToolTipLinkFont;
        }
    }
}
