using System.Collections.Generic;
using Engine;

namespace UIControls.Configuration
{
    /// <summary>
    /// Registry of the font editors shown on the font settings page.
    /// </summary>
    internal class FontEditorService : IFontEditorSerice
    {
        #region private member variable
        private List<FontEditorBase> editors = new List<FontEditorBase>();
        #endregion

        #region IFontEditorSerice member
        /// <summary>
        /// Registering the same instance again counts as success and adds nothing.
        /// </summary>
        public bool RegisterFontEditor(FontEditorBase editor)
        {
            if (editor == null)
                return false;

            if (!editors.Contains(editor))
                editors.Add(editor);
            return true;
        }

        public bool UnregisterFontEditor(FontEditorBase editor)
        {
            if (editor == null)
                return false;

            return editors.Remove(editor);
        }

        /// <summary>
        /// Returns a new list of the editors ordered by their display name.
        /// </summary>
        public Engine.IReadOnlyList<FontEditorBase> GetEditorsSorted()
        {
            List<FontEditorBase> list = new List<FontEditorBase>(editors);
            list.Sort((a, b) => string.Compare(a.Name, b.Name));
            return new ReadOnlyList<FontEditorBase>(list);
        }
        #endregion
    }
}
