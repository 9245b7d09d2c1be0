/*
 * Supplies the title and progress text shown for file operations and for an update check, with one
 * appearance class per operation kind. MultiItemOperationAppearance builds the text from GetTitle,
 * the operation's Result and State, and a percentage from the virtual GetPercent.
 * MultiTargetOperationAppearance replaces only that percentage, and the concrete classes set image
 * resources, a form type and whether progress is measured by item count or by size.
 * CheckUpdateOperationAppearance instead reports finished outcomes without a percentage.
 */
using System;
using Engine.Operations;
using Engine.ApplicationUpdate.Operations;
using UIControls.OperationUI;

namespace UIControls.Operation.Options
{
    public abstract class MultiItemOperationAppearance : OperationAppearanceBase
    {
        /// <summary>
        /// If true, progress will be calculated by item count instead of size value.
        /// </summary>
        public bool UseCountInsteadSize
        {
            get { return useCountInsteadSize; }
        }

        /// <summary>
        /// False by default. DeleteOperationAppearance and ConvertOperationAppearance set it true,
        /// so copy and move report by size.
        /// </summary>
        protected bool useCountInsteadSize = false;

        protected MultiItemOperationAppearance(){
        }

        protected virtual int GetPercent(OperationBase operation)
        {            
            MultiItemOperationBase op = operation as MultiItemOperationBase;
            // Operations that are not MultiItemOperationBase report 0.
            if (op == null) return 0;

            int percent = useCountInsteadSize ? op.OperationProgress.PercentDoneByItemCount : op.OperationProgress.PercentDoneBySize;            
            return percent;
        }

        protected override string GetProgressTextCore(OperationBase operation)
        {
            MultiItemOperationBase op = operation as MultiItemOperationBase;
            // A mismatched operation type yields the inherited CInvalidOperationType text instead
            // of a progress line.
            if (op == null) return CInvalidOperationType;

            string title = GetTitle(operation);


            // Cancellation is checked before pause, so a cancelled operation shows no percentage.
            // Otherwise the text reads, for example, "title... (42% - Paused)" or "title...
            // (42%)".
            if (operation.Result == OperationResult.Canceled) return string.Format("{0}... ({1})", title, Resources.Strings.OperationAppearances.Canceled);

            // GetPercent is virtual, so for copy and move the multi-target override runs here.
            int percent = GetPercent(op);

            if (operation.State == OperationState.Paused) return string.Format("{0}... ({1}% - {2})", title, percent, Resources.Strings.OperationAppearances.Paused);
            return string.Format("{0}... ({1}%)", title, percent);
        }

       
    }

    public abstract class MultiTargetOperationAppearance : MultiItemOperationAppearance
    {        
        protected override int GetPercent(OperationBase operation)
        {
            MultiTargetOperationBase op = operation as MultiTargetOperationBase;
            // Needs a MultiTargetOperationBase; other operations, including multi-item ones that
            // are not multi-target, get 0.
            if (op == null) return 0;

            // In count mode, OperationProgress is cast to MultiItemOperationProgress, which throws
            // InvalidCastException for any other type. In size mode, PercentWritten is used
            // instead of PercentDoneBySize.
            int percent = useCountInsteadSize ? ((MultiItemOperationProgress)op.OperationProgress).PercentDoneByItemCount : op.OperationProgress.PercentWritten;
            return percent;
        }
        
    }

    public class CopyOperationAppearance : MultiTargetOperationAppearance
    {        
        public CopyOperationAppearance(Type formType) 
        {
            // formType, the images and showInOperationList are inherited fields.
            // useCountInsteadSize stays false, so copy progress follows the written size.
            this.formType = formType;
            this.smallImage = Resources.Images.CopyFiles_20;
            this.largeImage = Resources.Images.CopyFiles;
            this.showInOperationList = true;
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            return Resources.Strings.OperationAppearances.Copy_Name;
        }
    }


    public class MoveOperationAppearance : MultiTargetOperationAppearance
    {
        public MoveOperationAppearance(Type formType) 
        {
            this.formType = formType;
            this.smallImage = Resources.Images.MoveFiles_20;
            this.largeImage = Resources.Images.MoveFiles;
            this.showInOperationList = true;
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            return Resources.Strings.OperationAppearances.Move_Name;
        }
    }


    public class DeleteOperationAppearance : MultiItemOperationAppearance
    {
        public DeleteOperationAppearance(Type formType) 
        {
            this.formType = formType;
            this.smallImage = Resources.Images.DeleteFiles_20;
            this.largeImage = Resources.Images.DeleteFiles;
            // Delete and convert report progress by item count.
            this.useCountInsteadSize = true;
            this.showInOperationList = true;
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            return Resources.Strings.OperationAppearances.Delete_Name;
        }
    }

    public class ConvertOperationAppearance : MultiItemOperationAppearance
    {
        public ConvertOperationAppearance(Type formType) 
        {
            this.formType = formType;
            this.smallImage = Resources.Images.ConvertFiles_Nto1_20;
            this.largeImage = Resources.Images.ConvertFiles_Nto1_48;
            this.useCountInsteadSize = true;
            this.showInOperationList = true;
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            return Resources.Strings.OperationAppearances.Convert_Name;
        }
    }

    public class CheckUpdateOperationAppearance : OperationAppearanceBase
    {
        public CheckUpdateOperationAppearance()
        {
            this.smallImage = Resources.Images.CheckUpdate_20;
            this.largeImage = Resources.Images.CheckUpdate_48;
            this.showInOperationList = true;
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            return Resources.Strings.OperationAppearances.UpdateCheck_Name;
        }

        protected override string GetProgressTextCore(OperationBase operation)
        {
            CheckUpdateOperation op = operation as CheckUpdateOperation;
            if (op == null) return CInvalidOperationType;

            
            string title = GetTitle(operation);

            // These lines carry no percentage. Cancellation is tested first, then pause, then the
            // two finished outcomes.
            if (op.Result == OperationResult.Canceled) return string.Format("{0}... {1}", title, Resources.Strings.OperationAppearances.Canceled);
            if (op.State == OperationState.Paused) return string.Format("{0}... {1}", title, Resources.Strings.OperationAppearances.Paused);
            if (op.State == OperationState.Finished && op.Result == OperationResult.Successful)
            {
                // A successful check with no DownloadItem means there is no new version. The title
                // and the message are separated by a line break.
                string newText = op.DownloadItem == null ? Resources.Strings.OperationAppearances.UpdateCheck_NoNewVersion : Resources.Strings.OperationAppearances.UpdateCheck_NewVersion;                
                return string.Format("{0}:\n{1}", title, newText);
            }
            if (op.State == OperationState.Finished && op.Result == OperationResult.Error) return string.Format("{0}... {1}", title, Resources.Strings.OperationAppearances.Failed);

            // Any other combination, such as a check still running, gets this fixed text, which
            // does not come from the resource strings.
            return "Unknown state";
        }

    }

}
