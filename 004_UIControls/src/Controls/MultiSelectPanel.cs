/*
 * Panel with a scrolling item area above an OK button, and button text that can be translated.
 */
#region ================== Namespaces
using System;
using System.Windows.Forms;
using Resources;

#endregion

namespace UIControls.Controls
{
    internal partial class MultiSelectPanel : UserControl, ITranslatable
    {
        /// <summary>
        /// Handlers attach straight to the OK button's Click event, so the sender they receive is
        /// the button.
        /// </summary>
        public event EventHandler SelectionAccepted
        {
            add
            {
                btnOK.Click += value;
            }
            remove
            {
                btnOK.Click -= value;
            }
        }

        public MultiSelectPanel()
        {
            InitializeComponent();
        }

        public virtual void Translate()
        {
            btnOK.Text = Strings.Forms.OKButton;
        }
    }
}
