using System;
using Engine.DataItems;
using UIControls.Tooltip;
using System.Drawing;
using UIControls.Animation;
using Engine.Tasks.Problems;
using UIControls.Operation;

namespace UIControls.FilePanelControl.Extension
{
    /// <summary>
    /// Class containing all extension information related to specified item.
    /// </summary>
    public class FilePanelItemExtension
    {
        readonly IZenItem relatedItem = null;
        /// <summary>
        /// Stays -1 until the panel assigns it through the internal setter.
        /// </summary>
        int index = -1;
        ExtensionDataType dataType = ExtensionDataType.Unknown;
        FilePanelExtensionAppearance appearance;
        /// <summary>
        /// Problem and animation can only be set by the constructors and never change afterwards.
        /// </summary>
        readonly ProblemDescription problem = null;
        readonly DrawImageAnimation animation = null;
        string message = string.Empty;

        /// <summary>
        /// Get related item.
        /// </summary>
        public IZenItem Item
        {
            get
            {
                return relatedItem;
            }
        }

        /// <summary>
        /// Get index of the item for which extension is shown.
        /// </summary>
        public int Index
        {
            get
            {
                return index;
            }
            internal set
            {
                index = value;
            }
        }

        /// <summary>
        /// Get or set appearance for this extension.
        /// </summary>
        public FilePanelExtensionAppearance Appearance
        {
            get
            {
                return appearance;
            }
            set
            {
                appearance = value;
            }
        }

        /// <summary>
        /// Get or set data type for this extesion.
        /// </summary>
        /// <remarks>
        /// It specifies how will extension data be generated.
        /// </remarks>
        public ExtensionDataType DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }

        /// <summary>
        /// Get problem object assigned with this extension when shown.
        /// </summary>
        public ProblemDescription Problem
        {
            get
            {
                return problem;
            }
        }

        /// <summary>
        /// Get animation object assigned with this extension when shown.
        /// </summary>
        public DrawImageAnimation Animation
        {
            get
            {
                return animation;
            }
        }

        /// <summary>
        /// Get or set multiline message displayed with this extension (message).
        /// </summary>
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }

        /// <summary>
        /// Create new instance of <see cref="FilePanelItemExtension"/> object.
        /// </summary>
        /// <param name="item"></param>
        public FilePanelItemExtension(IZenItem item)
        {
            this.relatedItem = item;
        }

        /// <summary>
        /// Create new instance of <see cref="FilePanelItemExtension"/> object with a message.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="message">Multiline message (separated with '\n') to be associated with this extension</param>
        public FilePanelItemExtension(IZenItem item, string message)
            : this(item)
        {
            this.message = message;
        }

        /// <summary>
        /// Create new instance of <see cref="FilePanelItemExtension"/> object with a problem.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="problem">Problem to be associated with this extension.</param>
        public FilePanelItemExtension(IZenItem item, ProblemDescription problem)
            : this(item)
        {
            this.problem = problem;
        }

        /// <summary>
        /// Create new instance of <see cref="FilePanelItemExtension"/> object with <see cref="ExtensionDataType.Animation"/> data type.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="animation">Animation to be associated with this extension</param>
        public FilePanelItemExtension(IZenItem item, FileListViewAnimation animation)
            : this(item)
        {
            // The animation is kept as its DrawImageAnimation base. This is the only constructor
            // that sets the data type; the others leave it Unknown until DataType is assigned.
            this.animation = animation;
            this.dataType = ExtensionDataType.Animation;
        }

        /// <summary>
        /// Generate <see cref="TooltipItemBase"/>s suitable for this extension.
        /// </summary>
        /// <returns></returns>
        public TooltipItemBase[] GenerateTooltipItem()
        {
            TextTooltipItem textTooltip = new TextTooltipItem();
            textTooltip.TextMargin = new System.Windows.Forms.Padding(0, 4, 0, 3);
            textTooltip.ImageMargin = new System.Windows.Forms.Padding(2, 2, 0, 1);

            // A non-empty message wins over the problem. The placeholder appears only when neither
            // is set.
            if (!string.IsNullOrEmpty(this.message))
                textTooltip.Text = this.message;
            else if (this.problem != null)
                textTooltip.Text = Helper.GetProblemStringFromProblem(this.problem);
            else
                textTooltip.Text = "< No Text Set >";

            // Unknown matches no case, so the tip gets no image and stays a single text item.
            switch (this.dataType)
            {
                case ExtensionDataType.Info:
                    textTooltip.Image = Resources.Images.SignInfo_20;
                    break;
                case ExtensionDataType.Warning:
                    textTooltip.Image = Resources.Images.SignWarning_20;
                    break;
                case ExtensionDataType.Error:
                    textTooltip.Image = Resources.Images.SignError_20;
                    break;
                case ExtensionDataType.Animation:
                    textTooltip.Image = Resources.Images.SignInfo_20;
                    // The image's bottom margin drops from 1 to 0 here, even when the operation
                    // branch below does not run.
                    textTooltip.ImageMargin = new System.Windows.Forms.Padding(2, 2, 0, 0);

                    // Without an animation or its operation, this case falls back to the single
                    // info tip built above.
                    if ((this.animation != null) && (this.animation.Operation != null))
                    {
                        Engine.Operations.OperationBase operation = this.animation.Operation;
                        UIControls.Operation.Options.OperationAppearanceBase appearance = operation.Options.Get<UIControls.Operation.Options.OperationAppearanceBase>();
                        // The operation's small image replaces the info sign only when one exists;
                        // otherwise the sign stays.
                        if (appearance.GetSmallImage(operation) != null)
                            textTooltip.Image = appearance.GetSmallImage(operation);
                        
                        // The operation title replaces any message or problem text and is shown as
                        // a header.
                        textTooltip.Text = appearance.GetTitle(operation);
                        textTooltip.IsHeader = true;

                        OperationProgressTooltipItem progressTip = new OperationProgressTooltipItem(this.animation.Operation);
                        // The 22 px left margin indents the progress text, and later the cancel
                        // link, past the header's image.
                        progressTip.TextMargin = new System.Windows.Forms.Padding(22, 2, 0, 0);
                        progressTip.UseDetails = true;
                        string[] details = appearance.GetDetailsText(animation.Operation);
                        // Detail lines are joined with '\n', the same separator that multiline
                        // messages use.
                        progressTip.Text = string.Join("\n", details);

                        OperationActionTooltipItem actionTip = new OperationActionTooltipItem(this.animation.Operation);
                        LinksTooltipItem.Link linkCancelOperation = new LinksTooltipItem.Link();
                        linkCancelOperation.Text = Resources.Strings.OperationAppearances.CancelOperation;
                        linkCancelOperation.ShortcutDisplay = "[Escape]";
                        linkCancelOperation.Shortcut = System.Windows.Forms.Keys.Escape;
                        linkCancelOperation.Margin = new System.Windows.Forms.Padding(22, 5, 0, 2);
                        actionTip.AddLink(linkCancelOperation);
                        // A new action item and a new subscription are made on every call. The
                        // handler cancels the operation held by the clicked item, not the one in
                        // this extension's animation field.
                        actionTip.Click += linkCancelOperation_Click;

                        return new TooltipItemBase[] { textTooltip, progressTip, actionTip };
                    }
                    break;
            }

            return new TooltipItemBase[] { textTooltip };
        }

        void linkCancelOperation_Click(LinksTooltipItem sender, LinksTooltipItem.Link link)
        {
            // Clicks raised by any other tooltip type are ignored.
            OperationActionTooltipItem tooltip = sender as OperationActionTooltipItem;
            if (tooltip == null)
                return;

            tooltip.Operation.Cancel();
        }
    }
}
