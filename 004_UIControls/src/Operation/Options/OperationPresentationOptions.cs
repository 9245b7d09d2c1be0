using System;
using Engine.Operations.Options;

namespace UIControls.Operation.Options
{
    /// <summary>
    /// How the progress of one operation is shown: whether its progress window appears, pinned or
    /// minimized, and how long it and its tool strip item stay after the operation finished.
    /// Every copy keeps a link to its <see cref="OperationPresentationSection"/>, so
    /// <see cref="SetAsDefault"/> can store the values there.
    /// </summary>
    public class OperationPresentationOptions : IDefaultOptionSetter
    {
        #region Fields

        private readonly OperationPresentationSection owner;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets whether a progress window is shown for the operation.
        /// </summary>
        public bool DisplayOperationProgressForm { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the progress window stays on top.
        /// </summary>
        public bool PinOperationProgressForm { get; set; } = false;

        /// <summary>
        /// Gets or sets whether the progress window starts minimized.
        /// </summary>
        public bool MinimizeOperationProgressForm { get; set; } = true;

        /// <summary>
        /// Gets or sets how long the progress window stays after an operation that had problems.
        /// </summary>
        public TimeSpan WaitTimeAfterOperationFinish_Problems { get; set; } = new TimeSpan(0, 1, 0);

        /// <summary>
        /// Gets or sets how long the progress window stays after a successful operation.
        /// </summary>
        public TimeSpan WaitTimeAfterOperationFinish_Success { get; set; } = TimeSpan.Zero;

        /// <summary>
        /// Gets or sets how long the tool strip item stays after the operation finished.
        /// </summary>
        public TimeSpan WaitTimeAfterOperationFinish_ToolItem { get; set; } = new TimeSpan(0, 1, 0);

        #endregion

        #region Constructors

        /// <summary>
        /// The owner may be null; then <see cref="SetAsDefault"/> does nothing.
        /// </summary>
        public OperationPresentationOptions(OperationPresentationSection owner)
        {
            this.owner = owner;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a copy with the same values and the same owner section.
        /// </summary>
        public object Clone()
        {
            var result = new OperationPresentationOptions(owner);
            result.DisplayOperationProgressForm = DisplayOperationProgressForm;
            result.PinOperationProgressForm = PinOperationProgressForm;
            result.MinimizeOperationProgressForm = MinimizeOperationProgressForm;
            result.WaitTimeAfterOperationFinish_Problems = WaitTimeAfterOperationFinish_Problems;
            result.WaitTimeAfterOperationFinish_Success = WaitTimeAfterOperationFinish_Success;
            result.WaitTimeAfterOperationFinish_ToolItem = WaitTimeAfterOperationFinish_ToolItem;
            return result;
        }

        /// <summary>
        /// Stores the current values in the owner section, through its properties, so a real
        /// change marks the settings to be saved.
        /// </summary>
        public void SetAsDefault()
        {
            if (owner == null)
                return;

            owner.DisplayOperationProgressFormByDefault = DisplayOperationProgressForm;
            owner.PinOperationProgressFormByDefault = PinOperationProgressForm;
            owner.DisplayOperationProgressFormMinimized = MinimizeOperationProgressForm;
            owner.WaitTimeAfterOperationFinish_Problems = WaitTimeAfterOperationFinish_Problems;
            owner.WaitTimeAfterOperationFinish_Success = WaitTimeAfterOperationFinish_Success;
            owner.WaitTimeAfterOperationFinish_ToolItem = WaitTimeAfterOperationFinish_ToolItem;
        }

        #endregion
    }
}
