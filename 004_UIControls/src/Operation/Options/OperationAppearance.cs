/*
 * Describes how each kind of operation is shown: its title, small and large images, progress and
 * detail texts, the window type to open, and whether it appears in the operation list or gets a
 * tooltip. The base class keeps these values in protected fields. Each one is exposed through a
 * public getter that returns the field, or a fixed fallback, for a null operation and otherwise
 * defers to a protected Core method. Subclasses set the fields in their constructors and override
 * Core methods to build text or pick images from the operation itself.
 */
using Engine.Operations;

using Resources;
using System;
using System.Drawing;

namespace UIControls.Operation.Options
{
    /// <summary>
    /// Represents the appearance of operations of a certain type
    /// </summary>
    public class OperationAppearanceBase
    {
        /// <summary>
        /// Returned by GetTitle for a null operation and by the default GetTitleCore, so a subclass
        /// that does not override the title still shows this text.
        /// </summary>
        private const string CNoTitleText = "No Title";
        /// <summary>
        /// Returned by progress-text overrides when the operation is not of the type that
        /// appearance expects.
        /// </summary>
        protected const string CInvalidOperationType = "Invalid Operation Type";
        protected Image smallImage;
        protected Image largeImage;
        protected Type formType;
        protected bool showInOperationList = false;
        protected bool showTooltip = false;

        public OperationAppearanceBase()
        {
            showInOperationList = false;
        }

        /// <summary>
        /// Gets the title text of the operations
        /// </summary>
        public string GetTitle(OperationBase operation)
        {
            // A null operation never reaches the Core method, so overrides reached through these
            // public getters receive a non-null argument.
            return operation == null ? CNoTitleText : GetTitleCore(operation);
        }
        protected virtual string GetTitleCore(OperationBase operation)
        {
            return CNoTitleText;
        }
        /// <summary>
        /// Gets the image of the operations
        /// </summary>
        public Image GetSmallImage(OperationBase operation)
        {
            return operation == null ? smallImage : GetSmallImageCore(operation);
        }
        protected virtual Image GetSmallImageCore(OperationBase operation)
        {
            return smallImage;
        }
        /// <summary>
        /// Gets the large image of the operations
        /// </summary>
        public Image GetLargeImage(OperationBase operation)
        {
            return operation == null ? largeImage : GetLargeImageCore(operation);
        }
        protected virtual Image GetLargeImageCore(OperationBase operation)
        {
            return largeImage;
        }
        /// <summary>
        /// Returns true if the operations should be displayed in the FormOperationQueue dialog
        /// </summary>
        public bool GetShowInOperationList(OperationBase operation)
        {
            return operation == null ? showInOperationList : GetShowInOperationListCore(operation);
        }
        protected virtual bool GetShowInOperationListCore(OperationBase operation)
        {
            return showInOperationList;
        }
        /// <summary>
        /// Gets the type of the window associated with the given operation
        /// </summary>
        public Type GetFormType(OperationBase operation)
        {
            return operation == null ? formType : GetFormTypeCore(operation);
        }
        protected virtual Type GetFormTypeCore(OperationBase operation)
        {
            return formType;
        }
        /// <summary>
        /// Returns true if a tooltip should be shown for the operations
        /// </summary>
        public bool GetShowTooltip(OperationBase operation)
        {
            return operation == null ? showTooltip : GetShowTooltipCore(operation);
        }
        protected bool GetShowTooltipCore(OperationBase operation)
        {
            return showTooltip;
        }
        /// <summary>
        /// Gets the progress text which represents the operation in its short form
        /// </summary>
        public string GetProgressText(OperationBase operation)
        {
            // Unlike the other getters, progress and detail texts have no stored fallback and give
            // null for a null operation.
            return operation == null ? null : GetProgressTextCore(operation);
        }
        protected virtual string GetProgressTextCore(OperationBase operation)
        {
            // Defaults to the title, so an appearance that only overrides GetTitleCore still gets
            // a progress text.
            return GetTitle(operation);
        }
        /// <summary>
        /// Gets the details text which represents the operation
        /// one operation can take more text rows, which means the text is an array of more than 1 string
        /// </summary>
        public string[] GetDetailsText(OperationBase operation)
        {
            return operation == null ? null : GetDetailsTextCore(operation);
        }
        protected virtual string[] GetDetailsTextCore(OperationBase operation)
        {
            // The default details are a single row holding the progress text; the Core method is
            // called directly because the public getter has already handled null.
            return new string[] { GetProgressTextCore(operation) };
        }
    }
    
    public class ItemCreatorOperationAppearance : OperationAppearanceBase
    {
        /// <summary>
        /// Creation operations take their window type from the caller and are listed in the
        /// operation queue.
        /// </summary>
        public ItemCreatorOperationAppearance(Type formType)
        {
            this.formType = formType;
            showInOperationList = true;
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            ItemCreatorOperation creator = operation as ItemCreatorOperation;
            // An IStreamSource target is treated as a new file and anything else as a new folder;
            // the two image overrides below use the same test.
            return creator.TargetItem is Engine.DataItems.IStreamSource ? Strings.OperationAppearances.NewFile_Name : Strings.OperationAppearances.NewFolder_Name;
        }
        protected override Image GetSmallImageCore(OperationBase operation)
        {
            ItemCreatorOperation creator = operation as ItemCreatorOperation;
            return creator.TargetItem is Engine.DataItems.IStreamSource ? Images.FileCreate_20 : Images.FolderCreate_20;
        }
        protected override Image GetLargeImageCore(OperationBase operation)
        {
            ItemCreatorOperation creator = operation as ItemCreatorOperation;
            return creator.TargetItem is Engine.DataItems.IStreamSource ? Images.FileCreate : Images.FolderCreate;
        }
        protected override string GetProgressTextCore(OperationBase operation)
        {
            if (!(operation is ItemCreatorOperation)) return CInvalidOperationType;

            string stateString = null;
            // A state suffix is added only for a paused operation, or for a finished one whose
            // result is Canceled, Successful or Failed; any other state leaves it null.
            if (operation.State == OperationState.Paused) stateString = Strings.OperationAppearances.Paused;
            else if (operation.State == OperationState.Finished)
            {
                if (operation.Result == OperationResult.Canceled) stateString = Strings.OperationAppearances.Canceled;
                if (operation.Result == OperationResult.Successful) stateString = Strings.OperationAppearances.Done;
                if (operation.Result == OperationResult.Failed) stateString = Strings.OperationAppearances.Failed;
            }

            string title = GetTitle(operation);
            // Without a suffix the text is the title followed by three dots; with one it becomes
            // the title, the dots and the state text in brackets. For example, a paused creation
            // shows the paused text in brackets.
            if (string.IsNullOrEmpty(stateString)) return string.Format("{0}...", title);
            return string.Format("{0}... ({1})", title, stateString);
        }
    }

    public class RenameOperationAppearance : OperationAppearanceBase
    {
        public RenameOperationAppearance(Type formType)
        {
            this.formType = formType;
            showInOperationList = true;
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            return Strings.OperationAppearances.Rename_Name;
        }
    }

    public class FolderSizeCalculatorOperationAppearance : OperationAppearanceBase
    {
        public FolderSizeCalculatorOperationAppearance()
        {
            // Not listed in the operation queue, has no small image, and asks for a tooltip.
            showInOperationList = false;
            smallImage = null;
            showTooltip = true;
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            return Strings.OperationAppearances.FolderSizeCalcOperationTitle;
        }
        protected override string GetProgressTextCore(OperationBase operation)
        {
            FolderSizeCalculatorOperation op = operation as FolderSizeCalculatorOperation;
            if (op == null) return CInvalidOperationType;

            // Both the formatted size and the raw byte count are passed to the format strings.
            string bytesWithExtension = Helper.GetFileSizeString(op.CalculatedSize, 3);
            // A Canceled result is checked before the Paused state, so it wins when both could
            // apply. Otherwise the plain format without a state is used.
            if (operation.Result == OperationResult.Canceled) return string.Format(Strings.OperationAppearances.FolderSizeCalcOperationTextFormatWithState, bytesWithExtension, op.CalculatedSize, Strings.OperationAppearances.Canceled);
            else if (operation.State == OperationState.Paused) return string.Format(Strings.OperationAppearances.FolderSizeCalcOperationTextFormatWithState, bytesWithExtension, op.CalculatedSize, Strings.OperationAppearances.Paused);
            return string.Format(Strings.OperationAppearances.FolderSizeCalcOperationTextFormat, bytesWithExtension, op.CalculatedSize);
        }
    }

    public class AdHocOperationAppearance : OperationAppearanceBase
    {
        private string titleText;
        /// <summary>
        /// Unlike the other appearances, this one is configured through public properties that
        /// write straight into the protected base fields, so it can be set up after construction.
        /// </summary>
        public string TitleText
        {
            get { return titleText; }
            set { titleText = value; }
        }
        public Image SmallImage
        {
            get { return smallImage; }
            set { smallImage = value; }
        }
        public Image LargeImage
        {
            get { return largeImage; }
            set { largeImage = value; }
        }
        public bool ShowTooltip
        {
            get { return showTooltip; }
            set { showTooltip = value; }
        }
        public bool ShowInOperationList
        {
            get { return showInOperationList; }
            set { showInOperationList = value; }
        }

        public AdHocOperationAppearance()
        {
        }

        protected override string GetTitleCore(OperationBase operation)
        {
            // Returned as it is for any non-null operation, even when TitleText was never set; the
            // "No Title" fallback applies only to a null operation.
            return TitleText;
        }
    }
}
