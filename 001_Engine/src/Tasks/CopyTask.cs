/*
 * Copies one source item's stream into a target item's stream through a shared byte ring held by
 * Buffer. It runs either as two passes, where ProcessRead fills buffer items and queues the write
 * pass and ProcessWrite drains them, or in one call, ProcessBoth, that alternates read and write
 * rounds. Before reading, CheckProblemsRead applies any answer already given to a problem and
 * raises an "already exists" problem when the target is present; the answer decides whether the
 * target is skipped, renamed, appended to, overwritten or resumed. Chunk sizes adapt to the time
 * the last transfer took, and progress is reported as deltas. An unanswered problem or a cancel
 * sends the task back to ReadyToRun through ExceptionalExit. Initialize must be called before any
 * processing method, because they all use the two ItemProgress objects it creates.
 */
using System;
using System.Linq;
using System.IO;
using Engine.DataItems;
using Engine.Operations;
using Engine.Tasks.Problems;
using Engine.Tasks.TaskHandlers;
using System.Runtime.InteropServices;

namespace Engine.Tasks
{
    /// <summary>
    /// The read and write sides exchange data through the buffer items this task registers in
    /// Buffer and through the size counters below, which the loops on both sides compare against
    /// ItemSize.
    /// </summary>
    public sealed class CopyTask : TaskBase, IHasSourceItem, IHasTargetItem
    {
        /// <summary>
        /// Floor for a transfer chunk (16,384 bytes); GetNextTransferSize returns less only when
        /// maxSize itself is smaller, as for the last few bytes of an item.
        /// </summary>
        private const long CChunkMinimumSize = 16 * 1024;
        /// <summary>
        /// Cap (1,048,576 bytes) on the smallest size ReadGetBuffer lets Buffer cut a new item down
        /// to.
        /// </summary>
        private const long CChunkTopLimitForMinimumSize = 1024 * 1024;

        /// <summary>
        /// HRESULTs that GetProblemFromIOException turns into specific problem types; every other
        /// IOException becomes a generic exception problem.
        /// </summary>
        private const int HResultSharingViolation = unchecked((int)0x80070020);
        private const int HResultDiskFull = unchecked((int)0x80070070);

        /// <summary>
        /// Goes from NotStarted to Copying in TryDoCore or SetCopying, and to Finished in
        /// SetFinished; ExceptionalExit sets it back to NotStarted so the task can be run again.
        /// </summary>
        public enum CopyStatus
        {
            NotStarted,
            Copying,
            Finished
        }

        #region Implementation of the properties of the IHasSourceItem interface

        private IZenItem sourceItem;
        /// <summary>
        /// Renames the reading progress entry only once Initialize has created it; before that only
        /// the field changes, and Initialize reads the path later.
        /// </summary>
        public IZenItem SourceItem { get { return sourceItem; } set { sourceItem = value; if (itemReading != null) itemReading.Name = sourceItem != null ? sourceItem.FullPath : string.Empty; } }

        #endregion

        #region Implementation of the properties of the IHasTargetItem interface

        private IZenItem targetItem;
        /// <summary>
        /// Same as SourceItem, for the writing progress entry and the target path.
        /// </summary>
        public IZenItem TargetItem { get { return targetItem; } set { targetItem = value; if (itemWriting != null) itemWriting.Name = targetItem != null ? targetItem.FullPath : string.Empty; } }

        #endregion

        private CopyStatus cpyStatus = CopyStatus.NotStarted;
        public CopyStatus CpyStatus { get { return cpyStatus; } }
        /// <summary>
        /// NewItem unless an answer to an "already exists" problem switches it to Append, OverWrite
        /// or ContinueItem; GetStreamForItem hands it to GetDataStream, and the setups use it to
        /// decide whether to start at continuePosition.
        /// </summary>
        private WriteType writeType = WriteType.NewItem;
        public WriteType WriteType { get { return writeType; } }
        private string renamePattern = string.Empty;
        public string RenamePattern { get { return renamePattern; } set { renamePattern = value; } }

        /// <summary>
        /// Byte offset where a resumed copy starts, equal to the target's size when
        /// CheckIfCanBeContinued found a match; -1 means no resume, and ReadSetup resets it to -1
        /// for any other write type.
        /// </summary>
        private long continuePosition = -1;
        public long ContinuePosition { get { return continuePosition; } }
        /// <summary>
        /// Set after the first piece Write puts out; from then on CheckTargetExists resumes an
        /// existing target by itself, without registering the problem, whenever continuing is found
        /// possible.
        /// </summary>
        private bool continueAutomatically = false;

        /// <summary>
        /// Bytes read and written so far, counting a resumed prefix; -1 until ReadSetup and
        /// WriteSetup set them.
        /// </summary>
        private long readySizeRead = -1;
        public long ReadySizeRead { get { return readySizeRead; } }
        private long readySizeWrite = -1;
        public long ReadySizeWrite { get { return readySizeWrite; } }
        /// <summary>
        /// Length of the source stream, -1 until ReadSetup or ProcessBoth reads it; both transfer
        /// loops run until their counters reach it.
        /// </summary>
        private long itemSize = -1;
        public long ItemSize { get { return itemSize; } }
        /// <summary>
        /// ExceptionalExit on the writing pass spins while this is true, so whoever runs the read
        /// side has to clear it for that wait to end.
        /// </summary>
        private bool isReading = false;
        public bool IsReading { get { return isReading; } set { isReading = value; } }
        private bool isWriting = false;
        public bool IsWriting { get { return isWriting; } set { isWriting = value; } }

        private Buffer buffer;
        /// <summary>
        /// Half of the ring length, or -1 without a buffer, so one read chunk never takes more than
        /// half the ring; a 1,000,000-byte ring gives chunks of at most 500,000 bytes.
        /// </summary>
        private long chunkMaxSize = -1;
        public Buffer Buffer 
        {
            get
            {
                return buffer;
            }

            set
            {
                buffer = value;
                chunkMaxSize = buffer == null ? -1 : buffer.Data.LongLength / 2;
            }
        }

        /// <summary>
        /// Amounts already reported to operation progress for this item. The setups report only the
        /// difference, so a retry that had reported 500,000 bytes and now resumes at 300,000
        /// reports -200,000 and the totals stay right.
        /// </summary>
        private long progressReadSize = 0;
        private long progressWrittenSize = 0;

        private ItemProgress itemReading = null;
        private ItemProgress itemWriting = null;

        public CopyTask()
        {
            TreeAffectToCheck = TreeAffect.Parent;
        }

        public CopyTask(IZenItem sourceItem, IZenItem targetItem)
            :this()
        {
            this.sourceItem = sourceItem;
            this.targetItem = targetItem;
        }

        /// <summary>
        /// Missing items give false with no problem; two present items that are not both stream
        /// sources give false with an ItemNotSupportsThisAction problem.
        /// </summary>
        protected override bool CanDoCore(out ProblemDescription problem)
        {
            problem = null;
            if (sourceItem == null || targetItem == null)
                return false;
            if ((targetItem is IStreamSource) && (sourceItem is IStreamSource))
                return true;
            problem = new ProblemDescription(ProblemTypes.ItemNotSupportsThisAction, this) { RelatedItem = sourceItem };
            return false;
        }

        /// <summary>
        /// Missing items throw here instead of yielding false. The copy status is set to Copying
        /// before the check runs, and the check's result is returned.
        /// </summary>
        protected override bool TryDoCore(out ProblemDescription problem)
        {
            if (sourceItem == null)
                throw new InvalidOperationException("Source item is not set.");
            if (targetItem == null)
                throw new InvalidOperationException("Target item is not set.");
            cpyStatus = CopyStatus.Copying;
            SetStatusDirty();
            return CanDoCore(out problem);
        }

        /// <summary>
        /// A skipped task counts as finished. After the copy itself ends, the task waits while the
        /// after-subtask result is still None and finishes when it is Successful; every other case
        /// goes to the base logic.
        /// </summary>
        protected override TaskStatus CheckStatusCore()
        {
            if (Result == TaskResult.Skipped)
                return TaskStatus.Finished;
            if (StatusInternal == TaskStatus.Running)
            {
                if (cpyStatus == CopyStatus.Finished)
                {
                    TaskResult afterSubTaskResult = GetAfterSubTaskResult();
                    if (afterSubTaskResult == TaskResult.None)
                        return TaskStatus.WaitingForAfterChild;
                    if (afterSubTaskResult == TaskResult.Successful)
                        return TaskStatus.Finished;
                }
            }
            return base.CheckStatusCore();
        }

        public void SetNotStarted()
        {
            cpyStatus = CopyStatus.NotStarted;
        }

        public void SetCopying()
        {
            cpyStatus = CopyStatus.Copying;
            TrySetStatusSafe(100, TaskStatus.Running);
        }

        /// <summary>
        /// Setting Result to Successful is also what ends the loop in ProcessBoth.
        /// </summary>
        public void SetFinished()
        {
            cpyStatus = CopyStatus.Finished;
            Result = TaskResult.Successful;
            SetStatusDirty();
        }

        /// <summary>
        /// Creates the progress entries only once, so later runs of the same task keep them;
        /// SourceItem and TargetItem must be set first, since their paths are read here.
        /// </summary>
        public void Initialize()
        {
            if (itemReading == null)
            {
                itemReading = new ItemProgress();
                itemReading.Name = SourceItem.FullPath;
            }
            if (itemWriting == null)
            {
                itemWriting = new ItemProgress();
                itemWriting.Name = TargetItem.FullPath;
            }
        }

        /// <summary>
        /// An answer already given is applied first, so that an OverWrite answer, for example, sets
        /// writeType before the existence check runs; that check then sees the answered problem it
        /// raised earlier and lets the copy go on instead of asking again.
        /// </summary>
        public ProblemHandlingResult CheckProblemsRead(TaskProcessContext context)
        {
            if (CheckAnsweredProblem(context) == ProblemHandlingResult.Return)
                return ProblemHandlingResult.Return;

            if (CheckTargetExists(context) == ProblemHandlingResult.Return)
                return ProblemHandlingResult.Return;

            return ProblemHandlingResult.Continue;
        }

        /// <summary>
        /// Nothing to do when there is no problem or it has no answer yet; otherwise the answer is
        /// handled according to the problem type.
        /// </summary>
        private ProblemHandlingResult CheckAnsweredProblem(TaskProcessContext context)
        {
            ProblemDescription problem = Problem;
            if (problem == null || problem.AnswerAction == AnswerActions.None)
                return ProblemHandlingResult.Continue;
            if (problem.ProblemType == ProblemTypes.ItemNotExists)
                return CheckAnswer_SourceItemNotExists(context);
            if (problem.ProblemType == ProblemTypes.ItemAlreadyExists)
                return CheckAnswer_TargetItemAlreadyExists(context);
            return CheckDefaultProblemHandler(context);
        }

        /// <summary>
        /// Ignore skips the item and still counts its size in the statistics; Retry lets the read
        /// go on; any other answer stops this pass.
        /// </summary>
        private ProblemHandlingResult CheckDefaultProblemHandler(TaskProcessContext context)
        {
            ProblemDescription problem = Problem;
            if (problem.AnswerAction == AnswerActions.Ignore)
            {
                problem.SetSolved();
                SetSkipped();
                UpdateStatisticsItemSkipped(sourceItem, context);
                return ProblemHandlingResult.Return;
            }
            if (problem.AnswerAction == AnswerActions.Retry)
                return ProblemHandlingResult.Continue;
            return ProblemHandlingResult.Return;
        }

        /// <summary>
        /// On Retry the source is checked again; when it is still missing, the answer is cleared so
        /// the problem counts as open again and the caller stops.
        /// </summary>
        private ProblemHandlingResult CheckAnswer_SourceItemNotExists(TaskProcessContext context)
        {
            ProblemDescription problem = Problem;
            if (problem.AnswerAction == AnswerActions.Ignore)
            {
                problem.SetSolved();
                SetSkipped();
                UpdateStatisticsItemSkipped(sourceItem, context);
                return ProblemHandlingResult.Return;
            }
            if (problem.AnswerAction == AnswerActions.Retry)
            {
                if (!DomainService.IsExist(sourceItem, false))
                {
                    problem.AnswerAction = AnswerActions.None;
                    return ProblemHandlingResult.Return;
                }
                problem.SetSolved();
                return ProblemHandlingResult.Continue;
            }
            return ProblemHandlingResult.Return;
        }

        /// <summary>
        /// A target that has disappeared since the question was asked makes every answer moot, so
        /// the problem is solved and the copy goes on with the current write type.
        /// </summary>
        private ProblemHandlingResult CheckAnswer_TargetItemAlreadyExists(TaskProcessContext context)
        {
            ProblemDescription problem = Problem;
            bool setBackAnswer = problem != null;

            bool targetExists = DomainService.IsExist(targetItem, false);
            if (!targetExists)
            {
                problem.SetSolved();
                return ProblemHandlingResult.Continue;
            }
            switch (problem.AnswerAction.ID)
            {
                case AnswerActions.IgnoreID:
                    if (setBackAnswer)
                        problem.SetSolved();
                    SetSkipped();
                    UpdateStatisticsItemSkipped(sourceItem, context);
                    return ProblemHandlingResult.Return;
                case AnswerActions.AppendToTargetID:
                    writeType = WriteType.Append;
                    return ProblemHandlingResult.Continue;
                case AnswerActions.ForceActionID:
                    writeType = WriteType.OverWrite;
                    return ProblemHandlingResult.Continue;
                // Copies only over an older target: a source whose date is not later than the
                // target's, both equal for example, is skipped and the answer turned into Ignore.
                // Items without dates reopen the question.
                case AnswerActions.ForceActionForOlderID:
                    var sourceItemHasDate = sourceItem as IHasModifiedDate;
                    var targetItemHasDate = targetItem as IHasModifiedDate;
                    if (sourceItemHasDate == null || targetItemHasDate == null)
                    {
                        problem.AnswerAction = AnswerActions.None;
                        return ProblemHandlingResult.Return;
                    }
                    if (sourceItemHasDate.ModifiedDate <= targetItemHasDate.ModifiedDate)
                    {
                        if (setBackAnswer)
                        {
                            problem.AnswerAction = AnswerActions.Ignore;
                            problem.SetSolved();
                        }
                        SetSkipped();
                        UpdateStatisticsItemSkipped(sourceItem, context);
                        return ProblemHandlingResult.Return;
                    }
                    writeType = WriteType.OverWrite;
                    return ProblemHandlingResult.Continue;
                // Same pattern for sizes: equal sizes skip the item, different sizes overwrite it,
                // and items without a size reopen the question.
                case AnswerActions.ForceActionForDifferentSizeID:
                    var sourceItemHasSize = sourceItem as IHasSize;
                    var targetItemHasSize = targetItem as IHasSize;
                    if (sourceItemHasSize == null || targetItemHasSize == null)
                    {
                        problem.AnswerAction = AnswerActions.None;
                        return ProblemHandlingResult.Return;
                    }
                    if (sourceItemHasSize.Size == targetItemHasSize.Size)
                    {
                        if (setBackAnswer)
                        {
                            problem.AnswerAction = AnswerActions.Ignore;
                            problem.SetSolved();
                        }
                        SetSkipped();
                        UpdateStatisticsItemSkipped(sourceItem, context);
                        return ProblemHandlingResult.Return;
                    }
                    writeType = WriteType.OverWrite;
                    return ProblemHandlingResult.Continue;
                // The rename is done by a RenameTask that runs before this task; returning Return
                // stops this pass so the copy runs after the rename.
                case AnswerActions.RenameTargetID:
                    var data = problem.AnswerAction as AnswerActionWithData<string>;
                    if (data == null)
                    {
                        problem.AnswerAction = AnswerActions.None;
                        return ProblemHandlingResult.Return;
                    }
                    AddSubTask(new RenameTask() { Item = targetItem, NewName = data.Data, OriginatedProblem = problem }, TaskParentRelation.BeforeParent);
                    return ProblemHandlingResult.Return;
                // The target is replaced by the item DomainService returns for the new name, and
                // the copy goes on with it.
                case AnswerActions.UseNewNameID:
                    var data2 = problem.AnswerAction as AnswerActionWithData<string>;
                    if (data2 == null)
                    {
                        problem.AnswerAction = AnswerActions.None;
                        return ProblemHandlingResult.Return;
                    }
                    targetItem = DomainService.SetNewName(targetItem, data2.Data);
                    return ProblemHandlingResult.Continue;
                // Relies on continuePosition having been set by CheckIfCanBeContinued during an
                // earlier CheckTargetExists.
                case AnswerActions.ContinueTargetID:
                    writeType = WriteType.ContinueItem;
                    return ProblemHandlingResult.Continue;
                // An answer with no handling here is cleared, and the copy still goes on.
                default:
                    problem.AnswerAction = AnswerActions.None;
                    return ProblemHandlingResult.Continue;
            }
        }

        /// <summary>
        /// Does nothing when the target is absent. Otherwise it reuses an "already exists" problem
        /// already held, or builds a new one for the target, and registers it so the pass stops
        /// until it is answered.
        /// </summary>
        private ProblemHandlingResult CheckTargetExists(TaskProcessContext context)
        {
            bool targetExists = DomainService.IsExist(targetItem, false);
            if (!targetExists)
                return ProblemHandlingResult.Continue;

            var p = Problem;
            var problem = p as DataMoveProblemDescription;
            if (problem != null)
            {
                if (problem.ProblemType != ProblemTypes.ItemAlreadyExists)
                    problem = null;
                else
                {
                    // An answered problem was dealt with by CheckAnsweredProblem, so the copy
                    // continues.
                    if (problem.AnswerAction != AnswerActions.None)
                        return ProblemHandlingResult.Continue;
                    problem.AnswerAction = AnswerActions.None;
                }
            }
            if (problem == null)
                problem = new DataMoveProblemDescription(ProblemTypes.ItemAlreadyExists, this, DataMoveProblemDescription.ErrorInEnum.TargetItem) { RelatedItem = targetItem };
            
            // With TryContinue in the options, the problem records whether resuming is possible,
            // so that answer can be offered, and a target this task had already started writing is
            // resumed at once.
            var opOptions = context.Operation.Options.Get<DataMoveOperationOptions>();
            if (opOptions != null && opOptions.ExistingOptions.TryContinue)
            {
                bool isPossible = CheckIfCanBeContinued();
                if (isPossible)
                {
                    problem.TryContinuePossible = DataMoveProblemDescription.TryContinueTypes.Possible;
                    if (continueAutomatically)
                    {
                        problem.AnswerAction = AnswerActions.ContinueTarget;
                        writeType = WriteType.ContinueItem;
                        return ProblemHandlingResult.Continue;
                    }
                }
                else
                {
                    problem.TryContinuePossible = DataMoveProblemDescription.TryContinueTypes.NotPossible;
                    // A target that cannot be resumed also stops any later automatic resume.
                    continueAutomatically = false;
                }
            }
            SetProblem(context.Operation, problem);
            return ProblemHandlingResult.Return;
        }

        public ProblemHandlingResult CheckProblemsWrite(TaskProcessContext context)
        {
            return ProblemHandlingResult.Continue;
        }

        /// <summary>
        /// Queues the write pass before reading starts, so the writer can drain buffer items while
        /// the reader fills them, and ReadStream waits whenever the ring is full. On an open
        /// failure the problem is already set, so this returns without reading.
        /// </summary>
        public void ProcessRead(TaskProcessContext context)
        {
            Stream sourceStream = GetStreamForItem(context, sourceItem as IStreamSource, StreamOpenType.OpenForRead);
            if (sourceStream == null)
                return;
            SetCopying();
            IQueueHandlerTaskCallback qHandler = context.Elements.Get<IQueueHandlerTaskCallback>();
            qHandler.EnqueueWrite(this, context);
            using (sourceStream)
            {
                ReadStream(sourceStream, context);
            }
            sourceStream = null;
        }

        /// <summary>
        /// Sets ItemSize from the source stream. For a resume the stream is seeked to
        /// continuePosition and the read counter starts there; with 200,000 already reported and
        /// continuePosition 300,000 it reports +100,000. Otherwise it reports minus what was
        /// reported before and starts at 0.
        /// </summary>
        private void ReadSetup(Stream readStream, MultiTargetOperationProgressConsumable opProgress, TaskProcessContext context)
        {
            itemSize = itemWriting.SizeFull = itemReading.SizeFull = readStream.Length;
            readySizeRead = 0;
            if (WriteType == WriteType.ContinueItem)
            {
                readStream.Seek(continuePosition, SeekOrigin.Begin);
                readySizeRead = itemReading.SizeReady = continuePosition;
                opProgress.ReadSize = continuePosition - progressReadSize;
                progressReadSize = continuePosition;
            }
            else
            {
                continuePosition = -1;
                opProgress.ReadSize = -progressReadSize;
                progressReadSize = 0;
            }
            UpdateStatistics(itemReading, opProgress, context);
        }

        /// <summary>
        /// Picks the next chunk size from the last one and its time, capped by both chunkMaxSize
        /// and the bytes still unread, then asks Buffer for a locked item. Returns null and marks
        /// the entry as waiting when the ring has no room. The item is tagged with the current file
        /// offset, and size shrinks to what Buffer actually gave.
        /// </summary>
        private IBufferItem ReadGetBuffer(TaskProcessContext context, ref long size, long lastReadTime)
        {
            size = GetNextTransferSize(size, lastReadTime, Math.Min(chunkMaxSize, ItemSize - ReadySizeRead));
            // Lowest size Buffer may give back: half the request, kept between 16,384 and
            // 1,048,576. A request of 256,000 gives 128,000, and 4,000,000 gives 1,048,576.
            long chunkMinimum = LimitValue(CChunkTopLimitForMinimumSize, size / 2, CChunkMinimumSize);
            IBufferItem bi = buffer.CreateAndLockNewItem(SourceItem, size, chunkMinimum);
            if (bi == null)
            {
                itemReading.State = OperationState.WaitingForMachine;
                UpdateStatistics(itemReading, null, context);
                return null;
            }

            buffer.RegisterBufferItem(this, bi);
            bi.OffsetInFile = ReadySizeRead;
            size = Math.Min(size, bi.Size);
            return bi;
        }

        /// <summary>
        /// Returns false when cancelled or when an unanswered problem is open, leaving
        /// ReadySizeRead short of ItemSize; each filled item is unlocked as finished by its owner
        /// so the write side can take it.
        /// </summary>
        private bool ReadStream(Stream readStream, TaskProcessContext context)
        {
            MultiTargetOperationProgressConsumable opProgress = new MultiTargetOperationProgressConsumable();
            ILongRunningTaskCallback lrtHandler = context.Elements.Get<ILongRunningTaskCallback>();
            ReadSetup(readStream, opProgress, context);

            long size = 0;
            long lastReadTime = 0;
            while (ReadySizeRead < ItemSize)
            {
                lrtHandler.PauseTrap();
                if (lrtHandler.CheckCancelled())
                    return false;
                if ((Problem != null) && (Problem.AnswerAction == AnswerActions.None))
                    return false;
                IBufferItem bi = ReadGetBuffer(context, ref size, lastReadTime);
                if (bi == null)
                {
                    // With 200 ms as the last time, GetNextTransferSize scales by 200/200, so the
                    // next request keeps the same size.
                    lastReadTime = 200;
                    System.Threading.Thread.Sleep(10);
                    continue;
                }
                DateTime readStart = DateTime.Now;
                Read(readStream, bi, size, opProgress, context);
                DateTime readEnd = DateTime.Now;
                lastReadTime = (int)(readEnd - readStart).TotalMilliseconds;
                buffer.UnlockItem(bi, ownerFinished: true, owner: this);
            }
            return true;
        }

        /// <summary>
        /// Fills the item's area of the ring from its OffsetInBuffer, starting again at index 0
        /// when the end of the array is reached, and reports each piece read as a delta.
        /// </summary>
        private void Read(Stream readStream, IBufferItem bi, long size, MultiTargetOperationProgressConsumable opProgress, TaskProcessContext context)
        {
            itemReading.State = OperationState.Working;
            
            long sizeAllread = 0;
            long readOffset = bi.OffsetInBuffer;
            while (sizeAllread < size)
            {
                long sizeToRead = size;
                if (readOffset >= buffer.Data.Length)
                    readOffset = 0;
                if (size + readOffset >= buffer.Data.Length)
                    sizeToRead = buffer.Data.Length - readOffset;
                long sizeRead = readStream.Read(buffer.Data, (int)readOffset, (int)sizeToRead);
                sizeAllread += sizeRead;
                readOffset += sizeRead;
                size -= sizeRead;
                readySizeRead += sizeRead;
                itemReading.SizeReady = ReadySizeRead;
                progressReadSize = ReadySizeRead;
                opProgress.ReadSize = sizeRead;
                UpdateStatistics(itemReading, opProgress, context);
            }
        }

        private void ReadItemSuccess(TaskProcessContext context)
        {
        }

        /// <summary>
        /// Decides whether an existing target matches the source up to its end, so the copy can
        /// resume there. The source must be larger than the target, and the target at least 110 KB,
        /// since its last 10 KB are compared with the same range of the source. A 500 KB target
        /// compares 490 KB to 500 KB; a 105 KB target gives hiOffset 95 KB and fails.
        /// </summary>
        private bool CheckIfCanBeContinued()
        {
            string sourcePath = SourceItem.FullPath;
            string targetPath = TargetItem.FullPath;
            if (string.IsNullOrEmpty(sourcePath) || string.IsNullOrEmpty(targetPath))
                return false;
            if (sourcePath == targetPath)
                return false;

            long sourceSize = (sourceItem as IHasSize).SelfSize;
            long targetSize = (targetItem as IHasSize).SelfSize;
            if (sourceSize <= targetSize)
                return false;
            // Calculate a High-Offset for checking that the source and target files are the same
            long offset = targetSize;
            long hiOffset = offset > (10 * 1024) ? offset - (10 * 1024) : 0;
            // Continuing shouldn't be possible, if the TargetItem hadn't at least about a hundred KBs of size
            if (hiOffset < (100 * 1024))
                return false;

            IBufferItem bi1 = null;
            OperationState stateLast = itemReading.State;
            // Waits in 10 ms steps until Buffer has room for each 10 KB area, showing the reading
            // entry as waiting meanwhile and restoring its state afterwards.
            while (bi1 == null)
            {
                bi1 = buffer.CreateAndLockNewItem(SourceItem, 10 * 1024);
                if (bi1 == null)
                {
                    itemReading.State = OperationState.WaitingForMachine;
                    System.Threading.Thread.Sleep(10);
                }
                else
                    itemReading.State = stateLast;
            }
            IBufferItem bi2 = null;
            while (bi2 == null)
            {
                bi2 = buffer.CreateAndLockNewItem(TargetItem, 10 * 1024);
                if (bi2 == null)
                {
                    itemReading.State = OperationState.WaitingForMachine;
                    System.Threading.Thread.Sleep(10);
                }
                else
                    itemReading.State = stateLast;
            }

            bool returnValue = false;
            var sourceStreamSource = SourceItem as IStreamSource;
            var targetStreamSource = TargetItem as IStreamSource;
            if (sourceStreamSource == null || targetStreamSource == null)
                return false;
            ProblemDescription p = null;
            Stream readStream = sourceStreamSource.GetReadDataStream(out p, this);
            Stream targetReadStream = targetStreamSource.GetReadDataStream(out p, this);
            if (readStream == null || targetReadStream == null)
                return false;
            try
            {
                readStream.Seek(hiOffset, SeekOrigin.Begin);
                targetReadStream.Seek(hiOffset, SeekOrigin.Begin);
                int size = 10 * 1024;
                int sizeRead = 0;
                while (sizeRead < size)
                    sizeRead += readStream.Read(buffer.Data, (int)bi1.OffsetInBuffer + sizeRead, size - sizeRead);
                sizeRead = 0;
                while (sizeRead < size)
                    sizeRead += targetReadStream.Read(buffer.Data, (int)bi2.OffsetInBuffer + sizeRead, size - sizeRead);
                returnValue = true;
            }
            catch
            {
                returnValue = false;
            }
            finally
            {
                if (readStream != null)
                    readStream.Close();
                if (targetReadStream != null)
                    targetReadStream.Close();
                readStream = null;
                targetReadStream = null;
            }

            // A single differing byte rules out resuming.
            if (returnValue)
            {
                for (int i = 0; i < 10 * 1024; i++)
                {
                    if (buffer.Data[bi1.OffsetInBuffer + i] != buffer.Data[bi2.OffsetInBuffer + i])
                    {
                        returnValue = false;
                        break;
                    }
                }
            }
            if (returnValue)
                continuePosition = targetSize;
            // Both comparison areas are given back to Buffer with no owner.
            buffer.RemoveItem(bi2, null);
            buffer.RemoveItem(bi1, null);
            return returnValue;
        }

        /// <summary>
        /// Opens an existing target for writing and creates a missing one; writeType then decides
        /// how the existing content is treated.
        /// </summary>
        public void ProcessWrite(TaskProcessContext context)
        {
            StreamOpenType openType = DomainService.IsExist(targetItem, false) ? StreamOpenType.OpenForWrite : StreamOpenType.CreateForWrite;
            Stream targetStream = GetStreamForItem(context, targetItem as IStreamSource, openType);
            if (targetStream == null)
                return;
            using (targetStream)
            {
                WriteStream(targetStream, context);
            }
            targetStream = null;
        }

        /// <summary>
        /// Mirrors ReadSetup for the written counter: a resume starts at continuePosition and
        /// reports the difference from what was already reported, and anything else reports minus
        /// the earlier amount and starts at 0.
        /// </summary>
        private void WriteSetup(MultiTargetOperationProgressConsumable opProgress, TaskProcessContext context)
        {
            readySizeWrite = 0;
            if (WriteType == Engine.DataItems.WriteType.ContinueItem)
            {
                readySizeWrite = continuePosition;
                itemWriting.SizeReady = readySizeWrite;
                opProgress.WrittenSize = continuePosition - progressWrittenSize;
                progressWrittenSize = continuePosition;
            }
            else
            {
                opProgress.WrittenSize = -progressWrittenSize;
                progressWrittenSize = 0;
            }
            UpdateStatistics(itemWriting, opProgress, context);
        }

        private IBufferItem WriteGetBuffer(TaskProcessContext context)
        {
            return buffer == null ? null : buffer.GetFirstBufferItemForTask(this);
        }

        /// <summary>
        /// Writes items this task's reader registered until ReadySizeWrite reaches ItemSize, which
        /// ReadSetup sets on the read side; with no item ready it waits 10 ms and tries again.
        /// Cancelling or an open unanswered problem ends it through ExceptionalExit, and reaching
        /// the end marks the task finished.
        /// </summary>
        private bool WriteStream(Stream writeStream, TaskProcessContext context)
        {
            MultiTargetOperationProgressConsumable opProgress = new MultiTargetOperationProgressConsumable();
            WriteSetup(opProgress, context);

            ILongRunningTaskCallback lrtHandler = context.Elements.Get<ILongRunningTaskCallback>();
            long size = 0;
            long lastWriteTime = 0;
            while (ReadySizeWrite < ItemSize)
            {
                lrtHandler.PauseTrap();
                if (lrtHandler.CheckCancelled())
                {
                    if (writeStream != null)
                        writeStream.Close();
                    ExceptionalExit(context);
                    return false;
                }
                if ((Problem != null) && (Problem.AnswerAction == AnswerActions.None))
                {
                    ExceptionalExit(context);
                    return false;
                }

                IBufferItem bi = WriteGetBuffer(context);
                if (bi == null)
                {
                    itemWriting.State = OperationState.WaitingForMachine;
                    UpdateStatistics(itemWriting, null, context);
                    System.Threading.Thread.Sleep(10);
                    continue;
                }

                itemWriting.State = OperationState.Working;
                // The write piece size adapts like the read side's but never exceeds the item in
                // hand.
                size = GetNextTransferSize(size, lastWriteTime, bi.Size);
                DateTime writeStart = DateTime.Now;
                Write(writeStream, bi, size, opProgress, context);
                DateTime writeEnd = DateTime.Now;
                lastWriteTime = (int)(writeEnd - writeStart).TotalMilliseconds;
                // Removing the item frees its part of the ring for the reader.
                buffer.RemoveItem(bi, this);
            }
            itemWriting.Clear();
            UpdateStatistics(itemWriting, null, context);
            WriteItemSuccess(context);
            return true;
        }

        /// <summary>
        /// Writes the whole item in pieces of at most size bytes, wrapping to index 0 at the end of
        /// the ring. In a 1,000,000-byte ring, an item of 20,000 at 990,000 with size 16,384 goes
        /// out as 10,000 bytes, then 10,000 from the start. Write errors become a problem and leave
        /// through ExceptionalExit.
        /// </summary>
        private bool Write(Stream writeStream, IBufferItem bi, long size, MultiTargetOperationProgressConsumable opProgress, TaskProcessContext context)
        {
            long sizeRest = bi.Size;
            long byteOffset = bi.OffsetInBuffer;
            while (sizeRest > 0)
            {
                long sizeToWrite = Math.Min(size, sizeRest);
                if (byteOffset >= buffer.Data.Length)
                    byteOffset = 0;
                if (byteOffset + sizeToWrite > buffer.Data.Length)
                {
                    if (buffer.Data.Length == byteOffset)
                        sizeToWrite = size;
                    else
                        sizeToWrite = buffer.Data.Length - byteOffset;
                }
                try
                {
                    writeStream.Write(buffer.Data, (int)byteOffset, (int)sizeToWrite);
                }
                catch (IOException exc)
                {
                    ProblemDescription desc = GetProblemFromIOException(exc, TargetItem);
                    SetProblem(context.Operation, desc);
                    ExceptionalExit(context);
                    return false;
                }
                catch (Exception exc)
                {
                    var desc = new ExceptionProblemDescription(exc, this) { RelatedItem = TargetItem };
                    SetProblem(context.Operation, desc);
                    ExceptionalExit(context);
                    return false;
                }
                sizeRest -= sizeToWrite;
                byteOffset += sizeToWrite;
                readySizeWrite += sizeToWrite;
                itemWriting.SizeReady = ReadySizeWrite;
                progressWrittenSize = ReadySizeWrite;
                opProgress.WrittenSize = sizeToWrite;
                UpdateStatistics(itemWriting, opProgress, context);
                // Once at least one piece is written, a later "already exists" check may resume
                // this target by itself.
                continueAutomatically = true;
            }
            return true;
        }

        /// <summary>
        /// Solves any problem still held, marks the copy successful and asks the progress callback
        /// to recheck both items.
        /// </summary>
        private void WriteItemSuccess(TaskProcessContext context)
        {
            if (Problem != null)
                Problem.SetSolved();
            SetFinished();
            var progressFeedback = context.Elements.Get<IProgressTaskCallback>();
            if (progressFeedback != null)
            {
                progressFeedback.CheckItem(SourceItem, context);
                progressFeedback.CheckItem(TargetItem, context);
            }
        }

        /// <summary>
        /// Runs read and write in one call, taking turns: each round reads until the ring is full
        /// or the item is fully read, then writes every item available. Both streams are closed
        /// after the loop, and a failure to open the target closes the source.
        /// </summary>
        public void ProcessBoth(TaskProcessContext context)
        {
            Stream sourceStream = GetStreamForItem(context, sourceItem as IStreamSource, StreamOpenType.OpenForRead);
            if (sourceStream == null)
                return;
            StreamOpenType openType = DomainService.IsExist(targetItem, false) ? StreamOpenType.OpenForWrite : StreamOpenType.CreateForWrite;
            Stream targetStream = GetStreamForItem(context, targetItem as IStreamSource, openType);
            if (targetStream == null)
            {
                sourceStream.Close();
                return;
            }
            isWriting = isReading = true;
            SetCopying();
            ILongRunningTaskCallback lrtHandler = context.Elements.Get<ILongRunningTaskCallback>();
            itemWriting.SizeFull = itemReading.SizeFull = itemSize = sourceStream.Length;
            // Both sides are set up once; the rounds below go on from where the last one ended.
            ReadSetup(sourceStream, new MultiTargetOperationProgressConsumable(), context);
            WriteSetup(new MultiTargetOperationProgressConsumable(), context);
            // The loop ends when WriteItemSuccess sets the result. Cancelling or an unanswered
            // problem leaves it early, and both streams are closed.
            while (Result == TaskResult.None)
            {
                lrtHandler.PauseTrap();
                if (lrtHandler.CheckCancelled())
                    break;
                if ((Problem != null) && (Problem.AnswerAction == AnswerActions.None))
                    break;
                if (!ReadAlternate(sourceStream, context))
                    continue;
                WriteAlternate(targetStream, context);
            }
            sourceStream.Close();
            sourceStream.Dispose();
            sourceStream = null;
            targetStream.Close();
            targetStream.Dispose();
            targetStream = null;
            isWriting = isReading = false;
        }

        /// <summary>
        /// Works like ReadStream but returns true instead of waiting when the ring is full, so the
        /// write round can free space; the buffer is fetched here when none was set.
        /// </summary>
        private bool ReadAlternate(Stream readStream, TaskProcessContext context)
        {
            MultiTargetOperationProgressConsumable opProgress = new MultiTargetOperationProgressConsumable();
            ILongRunningTaskCallback lrtHandler = context.Elements.Get<ILongRunningTaskCallback>();

            // ProcessBoth ran ReadSetup once, so each round reads on from the stream position.
            InitializeBuffer(context);

            long size = 0;
            long lastReadTime = 0;
            while (ReadySizeRead < ItemSize)
            {
                lrtHandler.PauseTrap();
                if (lrtHandler.CheckCancelled())
                    return false;
                if ((Problem != null) && (Problem.AnswerAction == AnswerActions.None))
                    return false;
                IBufferItem bi = ReadGetBuffer(context, ref size, lastReadTime);
                if (bi == null)
                {
                    lastReadTime = 200;
                    return true;
                }
                DateTime readStart = DateTime.Now;
                Read(readStream, bi, size, opProgress, context);
                DateTime readEnd = DateTime.Now;
                lastReadTime = (int)(readEnd - readStart).TotalMilliseconds;
                buffer.UnlockItem(bi, ownerFinished: true, owner: this);
            }
            return true;
        }

        /// <summary>
        /// Writes available items until none is left, then returns true so ProcessBoth starts the
        /// next read round; once everything is written it marks success, which ends ProcessBoth's
        /// loop.
        /// </summary>
        private bool WriteAlternate(Stream writeStream, TaskProcessContext context)
        {
            MultiTargetOperationProgressConsumable opProgress = new MultiTargetOperationProgressConsumable();

            ILongRunningTaskCallback lrtHandler = context.Elements.Get<ILongRunningTaskCallback>();

            long size = 0;
            long lastWriteTime = 0;
            while (ReadySizeWrite < ItemSize)
            {
                lrtHandler.PauseTrap();
                if (lrtHandler.CheckCancelled())
                {
                    if (writeStream != null)
                        writeStream.Close();
                    ExceptionalExit(context);
                    return false;
                }
                if ((Problem != null) && (Problem.AnswerAction == AnswerActions.None))
                {
                    ExceptionalExit(context);
                    return false;
                }
                IBufferItem bi = WriteGetBuffer(context);
                if (bi == null)
                    return true;
                itemWriting.State = OperationState.Working;
                UpdateStatistics(itemWriting, null, context);
                size = GetNextTransferSize(size, lastWriteTime, bi.Size);
                DateTime writeStart = DateTime.Now;
                Write(writeStream, bi, size, opProgress, context);
                DateTime writeEnd = DateTime.Now;
                lastWriteTime = (int)(writeEnd - writeStart).TotalMilliseconds;
                buffer.RemoveItem(bi, this);
            }
            itemWriting.Clear();
            UpdateStatistics(itemWriting, null, context);
            WriteItemSuccess(context);
            return true;
        }



        /// <summary>
        /// Keeps any buffer already set; otherwise asks the buffer service, passing the operation
        /// and 1000000, and recomputes chunkMaxSize from the array it gets.
        /// </summary>
        private void InitializeBuffer(TaskProcessContext context)
        {
            if (buffer != null)
                return;
            IBufferService bufferService = Services.Get<IBufferService>();
            if (bufferService != null)
            {
                buffer = bufferService.GetBuffer(context.Operation, 1000000);
                chunkMaxSize = buffer == null ? -1 : buffer.Data.LongLength / 2;
            }
        }








        /// <summary>
        /// A null stream must come with a problem, or this throws. The problem is wrapped,
        /// registered and followed by ExceptionalExit, so callers only have to return on null.
        /// </summary>
        private Stream GetStreamForItem(TaskProcessContext context, IStreamSource ss, StreamOpenType openType)
        {
            ProblemDescription actProblem;
            Stream readStream = ss.GetDataStream(openType, writeType, out actProblem, this);
            if (readStream == null)
            {
                if (actProblem == null)
                    throw new InvalidOperationException("OpenProblem must be set to a valid instance.");
                var problem = new DataMoveProblemDescription(actProblem, DataMoveProblemDescription.ErrorInEnum.SourceItem);
                SetProblem(context.Operation, problem);
                ExceptionalExit(context);
                return null;
            }
            return readStream;
        }

        /// <summary>
        /// Acts only on an open problem with no answer. On the writing pass it marks the writing
        /// entry as waiting and spins until IsReading is false; it then drops this task's buffer
        /// items and tries to put the task back to ReadyToRun and NotStarted, so it can run again
        /// once answered.
        /// </summary>
        private void ExceptionalExit(TaskProcessContext context)
        {
            if (Problem == null)
                return;
            if (Problem.AnswerAction != AnswerActions.None)
                return;
            if (context.ProcessingPass == TaskProcessorPasses.WritingPass)
            {
                itemWriting.State = OperationState.WaitingForMachine;
                IProgressTaskCallback progresser = context.Elements.Get<IProgressTaskCallback>();
                if (progresser != null)
                    progresser.UpdateItemProgress(itemWriting, context);
                while (IsReading)
                    System.Threading.Thread.Sleep(10);
            }
            if (buffer != null)
            {
                if (buffer.HasBufferItemForTask(this))
                {
                    if (!buffer.RemoveItemsForTask(this))
                        throw new InvalidOperationException("Unable to clean up the copy buffer. This should not happen.");
                }
            }
            TrySetStatusSafe(100, TaskStatus.ReadyToRun);
            SetNotStarted();
        }

        /// <summary>
        /// Keeps the problem on the task and adds it to the operation's list; a null operation or
        /// problem leaves both unchanged.
        /// </summary>
        private void SetProblem(Operations.OperationBase operation, Engine.Tasks.Problems.ProblemDescription problem)
        {
            if (operation == null || problem == null)
                return;
            Problem = problem;
            operation.Problems.AddProblem(problem);
        }

        /// <summary>
        /// A skipped item still counts its own size as read and written, so the operation's totals
        /// advance as if it were copied; items without a size add nothing.
        /// </summary>
        private static void UpdateStatisticsItemSkipped(IZenItem item, TaskProcessContext context)
        {
            var size = item as IHasSize;
            if (size != null)
            {
                long itemSize = size.SelfSize;
                UpdateOperationStatistics(itemSize, itemSize, context);
            }
        }

        private static void UpdateOperationStatistics(long readSize, long writtenSize, TaskProcessContext context)
        {
            MultiTargetOperationProgressConsumable opProgress = new MultiTargetOperationProgressConsumable() { ReadSize = readSize, WrittenSize = writtenSize };
            UpdateStatistics(null, opProgress, context);
        }

        /// <summary>
        /// With no progress callback in the context nothing is reported, and a null argument skips
        /// its part.
        /// </summary>
        private static void UpdateStatistics(ItemProgress itemProgress, MultiTargetOperationProgressConsumable opProgress, TaskProcessContext context)
        {
            IProgressTaskCallback iHandler = context.Elements.Get<IProgressTaskCallback>();
            if (iHandler != null)
            {
                if (itemProgress != null)
                    iHandler.UpdateItemProgress(itemProgress, context);
                if (opProgress != null)
                    iHandler.UpdateOperationProgress_Consume(opProgress, context);
            }
        }

        /// <summary>
        /// Calculates the size of the next transfer chunk.
        /// </summary>
        /// <param name="lastChunkSize">Size of the chunk of the last transfer.</param>
        /// <param name="lastTimeSpan">Time span took by the last transfer</param>
        /// <param name="maxSize">Size limit of the next transfer chunk</param>
        /// <returns>The size of the chunk for the next transfer</returns>
        private static long GetNextTransferSize(long lastChunkSize, long lastTimeSpan, long maxSize)
        {
            // Target time per transfer, in milliseconds.
            const long timeFrameMinimum = 200;
            if (maxSize < CChunkMinimumSize)
                return maxSize;
            long retValue = lastChunkSize;
            if (retValue > CChunkMinimumSize)
            {
                // Scales the last chunk to the time it took: 65,536 bytes in 100 ms gives 131,072,
                // and in 400 ms gives 32,768. A chunk at or below 16,384 is kept as is, so the
                // first call, with 0, ends at 16,384 after clamping.
                retValue = (long)(lastChunkSize * (200d / lastTimeSpan));
                // With maxSize 500,000 and 480,000 bytes in 195 ms, scaling gives about 492,307,
                // which is within a tenth of maxSize, so 500,000 is used.
                if ((lastTimeSpan < timeFrameMinimum * 2) && (retValue < maxSize) && ((retValue + retValue / 10) > maxSize))
                    retValue = maxSize; // to prevent stranded smaller transfers from occuring, if retValue is close to the maxsize
            }
            return LimitValue(maxSize, retValue, CChunkMinimumSize);
        }

        /// <summary>
        /// Limits a value to the bounds passed.
        /// </summary>
        /// <param name="topLimit">Upper bound of the value.</param>
        /// <param name="actualValue">Value to be restricted between the limits</param>
        /// <param name="bottomLimit">Bottom bound of the value</param>
        /// <returns>Value restricted between the limits</returns>
        private static long LimitValue(long topLimit, long actualValue, long bottomLimit)
        {
            // Min is applied last, so the top limit wins when it is below the bottom one:
            // LimitValue(5,000, 20,000, 16,384) is 5,000.
            return Math.Min(topLimit, Math.Max(actualValue, bottomLimit));
        }


        /// <summary>
        /// Converts an IOException to a suitable ProblemDescription.
        /// </summary>
        /// <param name="exc">IOException to process</param>
        /// <param name="relatedItem">The DataItem which caused the IOException</param>
        /// <returns>ProblemDescription representing the cause of the IOException</returns>
        private ProblemDescription GetProblemFromIOException(IOException exc, IZenItem relatedItem)
        {
            ProblemDescription retVal;
            // The switch goes by HRESULT, not by exception type or message text.
            int hr = Marshal.GetHRForException(exc);
            switch (hr)
            {
                case HResultDiskFull: // "There is not enough space on the disk."
                    retVal = new DataMoveProblemDescription(ProblemTypes.NotEnoughSpace, this, DataMoveProblemDescription.ErrorInEnum.TargetItem) { RelatedItem = relatedItem };
                    break;
                case HResultSharingViolation: // "The process cannot access the file because it is being used by another process."
                    // A sharing violation becomes an UnableToOpenForRead problem marked as on the
                    // source side, with relatedItem attached.
                    retVal = new DataMoveProblemDescription(ProblemTypes.UnableToOpenForRead, this, DataMoveProblemDescription.ErrorInEnum.SourceItem) { RelatedItem = relatedItem };
                    break;
                default:
                    retVal = new ExceptionProblemDescription(exc, this) { RelatedItem = relatedItem };
                    break;
            }
            return retVal;
        }
    }
}
