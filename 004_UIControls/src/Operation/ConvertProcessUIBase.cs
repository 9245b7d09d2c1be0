using System.Windows.Forms;

using Resources;

namespace UIControls.Operation
{
    /// <summary>
    /// Base of the option panels that a convert processor shows in the convert dialog (see
    /// <see cref="ConvertProcessUIInfoBase.CreateUI"/>).
    /// </summary>
    public class ConvertProcessUIBase : UserControl, ITranslatable
    {
        /// <summary>
        /// Called by the dialog when it closes, so the panel can hand its last choices to the
        /// processor and release what it holds.
        /// </summary>
        public void OnCloseForm()
        {
            OnCloseFormCore();
        }

        /// <summary>
        /// Does nothing by default; panels override it to finish their work when the dialog closes.
        /// </summary>
        protected virtual void OnCloseFormCore()
        {
        }

        /// <summary>
        /// Does nothing by default; panels override it to set their texts in the current language.
        /// </summary>
        public virtual void Translate()
        {
        }
    }
}
