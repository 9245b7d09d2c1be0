/*
 * Supplies the images, title and progress text shown for an update download operation. The base
 * class calls the Core overrides. The progress text depends on whether the operation is canceled
 * or paused and on the byte counts of its update item.
 */
using System;
using Engine;
using Engine.Operations;
using Engine.ApplicationUpdate.Operations;

namespace UIControls.Operation.Options
{
    public class DownloadUpdateOperationAppearance : OperationAppearanceBase
    {
        public DownloadUpdateOperationAppearance()
        {
            smallImage = Resources.Images.DownloadUpdate_20;
            largeImage = Resources.Images.DownloadUpdate_48;
            showInOperationList = true;
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            return Resources.Strings.OperationAppearances.UpdateDownload_Name;
        }

        protected override string GetProgressTextCore(OperationBase operation)
        {
            DownloadUpdateOperation op = operation as DownloadUpdateOperation;
            // An operation of any other type gets the base class's invalid-type text instead of a
            // progress line.
            if (op == null)
                return CInvalidOperationType;

            string opTitle = GetTitle(operation);

            // A canceled operation shows only the title and the canceled text, with no percentage.
            if (operation.Result == OperationResult.Canceled)
                return string.Format("{0}... ({1})", opTitle, Resources.Strings.OperationAppearances.Canceled);

            double downloaded = op.UpdateItem.DownloadedBytes;
            double size = op.UpdateItem.DownloadItem.Size;

            // Percent of bytes received, rounded to the nearest whole number, e.g. 512 of 2048
            // bytes gives 25. A size that is zero or not yet known gives zero percent.
            int percentage = size > 0 ? Convert.ToInt32(downloaded / size * 100) : 0;

            // When paused, the paused text follows the percentage, as in "title... (25% - paused
            // text)".
            if (operation.State == OperationState.Paused)
                return string.Format("{0}... ({1}% - {2})", opTitle, percentage, Resources.Strings.OperationAppearances.Paused);
            else
                return string.Format("{0}... ({1}%)", opTitle, percentage);
        }
    }
}
