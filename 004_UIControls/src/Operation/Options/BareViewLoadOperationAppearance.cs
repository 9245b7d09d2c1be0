/*
 * Supplies the display text for a BareViewLoadOperation: a fixed title, and a progress line built
 * from its FileCount with a state word added when the operation is canceled or paused. The
 * constructor keeps it out of the operation list, clears the small image and turns tooltips on.
 */
using Engine;
using Engine.Operations;
using UIControls.DataItem;

namespace UIControls.Operation.Options
{
    public class BareViewLoadOperationAppearance : OperationAppearanceBase
    {
        public BareViewLoadOperationAppearance()
        {
            showInOperationList = false;
            smallImage = null;
            showTooltip = true;
        }
        protected override string GetTitleCore(Engine.Operations.OperationBase operation)
        {
            return Resources.Strings.OperationAppearances.BareViewLoadOperationTitle;
        }

        protected override string GetProgressTextCore(OperationBase operation)
        {
            var bvlop = operation as BareViewLoadOperation;
            if (bvlop == null)
                return CInvalidOperationType;
            // The canceled result is tested first, so it is reported even when the state is still
            // Paused. Any other operation type yields CInvalidOperationType.
            if (operation.Result == OperationResult.Canceled)
                return string.Format(Resources.Strings.OperationAppearances.BareViewLoadOperationTextFormatWithState, bvlop.FileCount, Resources.Strings.OperationAppearances.Canceled);
            else if (operation.State == OperationState.Paused)
                return string.Format(Resources.Strings.OperationAppearances.BareViewLoadOperationTextFormatWithState, bvlop.FileCount, Resources.Strings.OperationAppearances.Paused);
            return string.Format(Resources.Strings.OperationAppearances.BareViewLoadOperationTextFormat, bvlop.FileCount);
        }
    }
}
