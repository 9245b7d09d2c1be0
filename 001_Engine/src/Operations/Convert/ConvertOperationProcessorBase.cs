using System;
using System.Collections.Generic;

using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Tasks;
using Engine.Tasks.Problems;

using SReg = System.Text.RegularExpressions;

namespace Engine.Operations.Convert
{
    /// <summary>
    /// DontUseGrouping is 0, so grouping is off unless it is set.
    /// </summary>
    public enum GroupHandling
    {
        DontUseGrouping,
        GroupByFolder,
        GroupByFirstLetter,
        GroupBySize,
        GroupByDate
    }
}

namespace Engine.Operations
{
    public enum ConvertOperationProcessorChangeType
    {
        Unknown,
        DefaultFilenameChanged,
        DefaultExtensionChanged,
        OutputNameTypeChanged,
        ParallelismTypeChanged,
        CurrentTargetChanged,
    }
    /// <summary>
    /// The handler receives the processor itself, and the change type in its arguments tells which
    /// setting changed.
    /// </summary>
    public delegate void ConvertOperationProcessorChanged(
        ConvertOperationProcessorBase sender, ConvertOperationProcessorChangedEventArgs args);

    /// <summary>
    /// Base of the processors a <see cref="ConvertOperation"/> hands its items to. The operation
    /// calls Prepare once, then Convert for each item (or ConvertAll with the initial items when the
    /// processor works in parallel), and Finalize at the end.
    /// </summary>
    public abstract class ConvertOperationProcessorBase
    {
        #region Fields

        private string defaultFileName = string.Empty;
        private string defaultExtension = string.Empty;
        private OutputItemNameType outputItemNameType = OutputItemNameType.NeedsNothing;
        private Parallelism parallelismType = Parallelism.Sequential;
        private ConvertOperation.StatisticsHandler statistics = null;

        /// <summary>
        /// The item the processor is writing for the current source item.
        /// </summary>
        protected IZenItem currentTargetItem = null;

        #endregion

        #region Events

        /// <summary>
        /// Raised when one of the settings the start form shows changes.
        /// </summary>
        public event ConvertOperationProcessorChanged Changed;

        protected void OnChanged(ConvertOperationProcessorChangeType changeType)
        {
            ConvertOperationProcessorChanged handler = Changed;
            if (handler != null)
                handler(this, new ConvertOperationProcessorChangedEventArgs(changeType));
        }

        /// <summary>
        /// Stores a setting and, when it changed, raises <see cref="Changed"/> with the change type.
        /// </summary>
        private void SetValue<T>(ref T field, T value, ConvertOperationProcessorChangeType changeType)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                OnChanged(changeType);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The operation this processor was created for.
        /// </summary>
        public ConvertOperation Owner { get; internal set; }

        /// <summary>
        /// File name (without extension) offered for the output.
        /// </summary>
        public string DefaultFileName
        {
            get { return defaultFileName; }
            protected set { SetValue(ref defaultFileName, value, ConvertOperationProcessorChangeType.DefaultFilenameChanged); }
        }

        /// <summary>
        /// Extension, with its dot, offered for the output.
        /// </summary>
        public string DefaultExtension
        {
            get { return defaultExtension; }
            protected set { SetValue(ref defaultExtension, value, ConvertOperationProcessorChangeType.DefaultExtensionChanged); }
        }

        /// <summary>
        /// Tells what target the processor needs: nothing, a folder, a file name format or one file.
        /// </summary>
        public OutputItemNameType OutputItemNameType
        {
            get { return outputItemNameType; }
            protected set { SetValue(ref outputItemNameType, value, ConvertOperationProcessorChangeType.OutputNameTypeChanged); }
        }

        public Parallelism ParallelismType
        {
            get { return parallelismType; }
            protected set { SetValue(ref parallelismType, value, ConvertOperationProcessorChangeType.ParallelismTypeChanged); }
        }

        #endregion

        #region Processing

        internal void SetStatisticsHandler(ConvertOperation.StatisticsHandler handler)
        {
            statistics = handler;
        }

        /// <summary>
        /// Called once before the first item; returning false stops the operation.
        /// </summary>
        public virtual bool Prepare()
        {
            return true;
        }

        /// <summary>
        /// Converts one source item; a converted item is counted as done.
        /// </summary>
        public bool Convert(IZenItem item)
        {
            bool result = ConvertCore(item);
            if (result && statistics != null)
                statistics.AddToDoneItems(item, currentTargetItem);
            return result;
        }

        /// <summary>
        /// Converts all the items at once; by default one after the other.
        /// </summary>
        public virtual void ConvertAll(IEnumerable<IZenItem> items)
        {
            foreach (IZenItem item in items)
                Convert(item);
        }

        /// <summary>
        /// Called once after the last item.
        /// </summary>
        public virtual void Finalize()
        {
        }

        protected abstract bool ConvertCore(IZenItem sourceItem);

        /// <summary>
        /// Follows the existing-items choice before a target is written: a target that exists is
        /// reported to the operation, whose answer tells the item to write (the target, or the one
        /// under a new name) and whether to append to it; null leaves the target alone.
        /// </summary>
        protected IZenItem CheckExistingTarget(IZenItem sourceItem, IZenItem targetItem, out bool append)
        {
            append = false;
            IDomainService domain = Services.Get<IDomainService>();
            while (domain.IsExist(targetItem, false))
            {
                AnswerAction answer = Owner.AskExistingTarget(sourceItem, targetItem);
                AnswerActionWithData<string> named = answer as AnswerActionWithData<string>;
                switch (answer == null ? AnswerActions.NoneID : answer.ID)
                {
                    case AnswerActions.RetryID:
                        break;
                    case AnswerActions.ForceActionID:
                        return targetItem;
                    case AnswerActions.AppendToTargetID:
                        append = true;
                        return targetItem;
                    case AnswerActions.UseNewNameID:
                        if (named == null || named.Data == null) return null;
                        targetItem = domain.SetNewName(targetItem, named.Data);
                        break;
                    case AnswerActions.RenameTargetID:
                        ProblemDescription renameProblem;
                        if (named == null || named.Data == null) return null;
                        new RenameTask() { Item = targetItem, NewName = named.Data }.TryDo(out renameProblem);
                        break;
                    default:
                        return null;
                }
            }
            return targetItem;
        }

        #endregion
    }
}
