/*
 * Declares a list of forms with typed lookup and next or previous navigation, plus handling of
 * progress forms for engine operations.
 */
using System.Collections.Generic;

using System.Windows.Forms;

using Engine.Operations;
using UIControls.OperationUI;

namespace UIControls
{
    public interface IWindowService
    {
        void AddWindow(Form window);
        void RemoveWindow(Form window);
        TClass GetWindow<TClass>() where TClass : Form;
        IEnumerable<TClass> GetWindows<TClass>() where TClass : Form;
        Form[] GetAllWindows();
        Form GetNextWindow(Form form);
        Form GetPreviousWindow(Form form);
        /// <summary>
        /// Maps an engine operation back to its progress form.
        /// </summary>
        OperationProgressFormBase GetProgressFormByOperation(OperationBase operation);
        /// <summary>
        /// A placement call for a progress form whose bool result reports the outcome.
        /// </summary>
        bool FindNonDisturbingLocation(OperationProgressFormBase frmToPlace);
    }
}
