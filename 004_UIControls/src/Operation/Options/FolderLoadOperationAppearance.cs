/*
 * Supplies the display text for a FolderLoadOperation from its Statistics: a fixed title, a
 * progress line with the total item count, and detail lines giving one count per item type. A
 * paused state or a canceled result appears as a state word in the progress line and as a leading
 * state line in the details. Types are named through the data item appearance service when it has
 * an appearance for them.
 */
using System.Collections.Generic;
using System.Linq;
using Engine;
using Engine.Operations;
using UIControls.DataItem;

namespace UIControls.Operation.Options
{
    public class FolderLoadOperationAppearance : OperationAppearanceBase
    {
        public FolderLoadOperationAppearance()
        {
            showInOperationList = false;
            smallImage = null;
            showTooltip = true;
        }
        protected override string GetTitleCore(Engine.Operations.OperationBase operation)
        {
            return Resources.Strings.OperationAppearances.FolderLoadOperationTitle;
        }

        protected override string GetProgressTextCore(OperationBase operation)
        {
            var fop = operation as FolderLoadOperation;
            if (fop == null)
                return CInvalidOperationType;
            // Canceled is checked before Paused, so a canceled operation reads as canceled
            // whatever its state.
            if (operation.Result == OperationResult.Canceled)
                return string.Format(Resources.Strings.OperationAppearances.FolderLoadOperationTextFormatWithState, fop.Statistics.GetCountAll(), Resources.Strings.OperationAppearances.Canceled);
            else if (operation.State == OperationState.Paused)
                return string.Format(Resources.Strings.OperationAppearances.FolderLoadOperationTextFormatWithState, fop.Statistics.GetCountAll(), Resources.Strings.OperationAppearances.Paused);
            return string.Format(Resources.Strings.OperationAppearances.FolderLoadOperationTextFormat, fop.Statistics.GetCountAll());
        }

        protected override string[] GetDetailsTextCore(OperationBase operation)
        {
            var fop = operation as FolderLoadOperation;
            if (fop == null)
                return new[] { CInvalidOperationType };

            var daService = Services.Get<IDataItemAppearanceService>();

            var types = fop.Statistics.GetTypes();

            var outp = new List<string>();
            
            var currentState = string.Empty;
            if (operation.State == OperationState.Paused)
                currentState = Resources.Strings.OperationAppearances.Paused;
            // Result is tested after State, so when both apply, the Canceled text overwrites
            // Paused.
            if (operation.Result == OperationResult.Canceled)
                currentState = Resources.Strings.OperationAppearances.Canceled;
            // The state line is added only when paused or canceled, and it always comes before the
            // per-type lines.
            if (!string.IsNullOrEmpty(currentState))
                outp.Add(string.Format(Resources.Strings.OperationAppearances.FolderLoadOperationDetailTextFormat, 
                    Resources.Strings.OperationAppearances.CurrentState, currentState));

            for (int i = 0; i < types.Length; i++)
            {
                var t = types[i];
                // When no appearance is returned, the line falls back to the type's CLR Name;
                // otherwise the appearance's name is used, and GetName is given no item.
                var appearance = daService.GetAppearance(t, false);
                var name = t.Name;
                if (appearance != null)
                    name = appearance.GetName(null);
                // Writes one line per type, in the order GetTypes returns them, using the same
                // two-value detail format as the state line.
                outp.Add(string.Format(Resources.Strings.OperationAppearances.FolderLoadOperationDetailTextFormat, name, fop.Statistics.GetCount(t)));
            }

            return outp.ToArray();
        }
    }
}
