/*
 * Declares registration and removal of font editors, and retrieval of them as a sorted read-only
 * list.
 */
using System.Collections.Generic;
using Engine;

namespace UIControls.Configuration
{
    public interface IFontEditorSerice
    {
        bool RegisterFontEditor(FontEditorBase editor);
        bool UnregisterFontEditor(FontEditorBase editor);
        Engine.IReadOnlyList<FontEditorBase> GetEditorsSorted();
    }
}
