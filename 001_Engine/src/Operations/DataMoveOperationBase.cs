using System;
using System.Collections.Generic;
using System.Threading;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Tasks;
using Engine.Tasks.Problems;
using Engine.Tasks.TaskHandlers;

namespace Engine.Operations
{
	/// <summary>
	/// Base class of the operations that carry items from their source folder into a target
	/// folder (copy and move). The items are read on the operation's thread and written on a
	/// second one through the shared transfer buffer; each source item is mapped to a target item
	/// below <see cref="TargetFolder"/> by its path relative to the source base folder.
	/// </summary>
	public abstract class DataMoveOperationBase : MultiTargetOperationBase
	{
		#region Fields

		/// <summary>
		/// The folder the source paths are taken relative to; empty means the folder of each
		/// item's initial (selected) item.
		/// </summary>
		protected string baseSourceFolder = string.Empty;

		/// <summary>
		/// The transfer buffer shared by the copy tasks of this operation.
		/// </summary>
		protected Buffer copyBuffer;

		private string targetFolder;

		#endregion Fields

		#region Properties

		/// <summary>
		/// Gets or sets the folder the items are carried into.
		/// </summary>
		public string TargetFolder
		{
			get { return targetFolder; }
			set { targetFolder = value; }
		}

		/// <summary>
		/// Gets the folder the source paths are taken relative to.
		/// </summary>
		public string BaseSourceFolder
		{
			get { return baseSourceFolder; }
		}

		#endregion Properties

		#region Processing

		/// <summary>
		/// Creates the item container, which also maps source items to their target items.
		/// </summary>
		/// <returns>Created view list</returns>
		protected override MultiViewList CreateItemList()
		{
			return new ItemContainerWithTargetItem(this);
		}

		/// <summary>
		/// Starts the operation. The items are read on this thread (the reading pass); each copy
		/// task that has started reading queues its writing side, which a second thread writes
		/// while the reading goes on (the writing pass).
		/// </summary>
		protected override void StartCore()
		{
			Problems.Initialize(Items.InitialItems);
			DataMoveOperationOptions options = Options.Get<DataMoveOperationOptions>();
			if (options != null)
			{
				Problems.DefaultProblemAnswer = options.DefaultProblemAnswer;
				// The answer chosen for existing target items in the start form is given to every
				// such problem; answers that need a name of their own are still asked per item.
				AnswerAction existingAnswer = options.ExistingOptions.DefaultAnswer;
				if (existingAnswer != AnswerActions.None && !(existingAnswer is AnswerActionWithData<string>))
					Problems.SetGlobalAnswer(ProblemTypes.ItemAlreadyExists, existingAnswer);
			}

			IBufferService bufferService = Services.Get<IBufferService>();
			if (bufferService != null && copyBuffer == null)
				copyBuffer = bufferService.GetBuffer(this, options != null ? options.BufferSize : 1000000);

			TaskProcessContext readContext = CreateContext(TaskProcessorPasses.ReadingPass);
			readContext.Elements.Add(new QueueHandlerTaskCallbackRouter(this));
			TaskProcessContext writeContext = CreateContext(TaskProcessorPasses.WritingPass);

			readingFinished = false;
			Thread writer = new Thread(() => WriteQueuedTasks(writeContext));
			writer.Name = "OperationWritingThread";
			writer.Priority = ThreadPriority.Lowest;
			writer.Start();
			bool completed;
			try
			{
				completed = ReadItems(readContext);
			}
			finally
			{
				readingFinished = true;
				writer.Join();
			}

			if (completed)
				result = OperationResult.Successful;
		}

		/// <summary>
		/// Processes the items until all of them are done; gives false when cancelled.
		/// </summary>
		private bool ReadItems(TaskProcessContext context)
		{
			while (!Items.DefaultEnumeration.IsReady)
			{
				PauseTrap();
				if (CheckCancelled())
					return false;

				// Nothing ready yet, such as items held by a problem, being written or not yet
				// listed; loop back so pause and cancel are checked again.
				if (!MoveNextItem())
					continue;

				IZenItem item = Items.DefaultEnumeration.CurrentItem;
				TaskBase task = GetOrCreateTaskForItem(item);
				if (task == null)
					continue;

				ChangeState(Problems.HasUnsolvedProblem() ? OperationState.WaitingForUser : OperationState.Working);
				itemProcessing.Name = item.FullPath;
				ProcessTaskTree(task, context);
			}
			return true;
		}

		/// <summary>
		/// Releases the transfer buffer of the operation.
		/// </summary>
		protected override void CleanupCore()
		{
			IBufferService bufferService = Services.Get<IBufferService>();
			if (bufferService != null)
				bufferService.ReleaseBuffer(this);
			copyBuffer = null;
		}

		/// <summary>
		/// Processes the main task and marks its root item checked.
		/// </summary>
		/// <param name="task">Main task</param>
		/// <param name="context">Task process context</param>
		protected override void ProcessTaskMain(TaskBase task, TaskProcessContext context)
		{
			base.ProcessTaskMain(task, context);
			Items.CheckItem(GetRootItem(task));
		}

		#endregion Processing

		#region Writing

		private readonly Queue<TaskBase> writeQueue = new Queue<TaskBase>();
		private volatile bool readingFinished;

		/// <summary>
		/// Runs the writing side of the queued tasks, in the order they were queued, until the
		/// reading has finished and the queue is empty.
		/// </summary>
		private void WriteQueuedTasks(TaskProcessContext context)
		{
			ITaskService taskService = Services.Get<ITaskService>();
			while (true)
			{
				TaskBase task = null;
				lock (writeQueue)
				{
					if (writeQueue.Count > 0)
						task = writeQueue.Dequeue();
				}
				if (task == null)
				{
					if (readingFinished)
						return;
					Thread.Sleep(10);
					continue;
				}

				// After a cancel the queue is only emptied, so no target is opened any more.
				if (IsCancelled)
					continue;

				// A copy task is queued just before it learns the size of its item; the writing
				// waits for it, and is left out when the reading stopped before that.
				CopyTask copyTask = task as CopyTask;
				if (copyTask != null)
				{
					while (copyTask.ItemSize < 0 && copyTask.IsReading)
						Thread.Sleep(1);
					if (copyTask.ItemSize < 0)
						continue;
				}
				taskService.Handle(task, context);
			}
		}

		/// <summary>
		/// Queues the tasks handed over by the reading pass for the writing thread.
		/// </summary>
		private class QueueHandlerTaskCallbackRouter : IQueueHandlerTaskCallback
		{
			private readonly DataMoveOperationBase owner;

			public QueueHandlerTaskCallbackRouter(DataMoveOperationBase owner)
			{
				this.owner = owner;
			}

			public void EnqueueRead(TaskBase task, TaskProcessContext context)
			{
				// The items are read on the operation's own thread as the item list hands them
				// out, so nothing is queued for reading.
			}

			public void EnqueueWrite(TaskBase task, TaskProcessContext context)
			{
				lock (owner.writeQueue)
					owner.writeQueue.Enqueue(task);
			}
		}

		#endregion Writing

		#region Target items

		/// <summary>
		/// Gets the target item of the given source item: the same path relative to the source base
		/// folder, below the target folder. Containers map to folders, anything else to files.
		/// </summary>
		/// <param name="sourceItem">Source item</param>
		/// <returns>The target item</returns>
		protected IZenItem GetTargetItem(IZenItem sourceItem)
		{
			if (sourceItem == null || string.IsNullOrEmpty(targetFolder))
				return null;

			string baseFolder = baseSourceFolder;
			if (string.IsNullOrEmpty(baseFolder))
			{
				IZenItem initialItem = Items.GetInitialParentItem(sourceItem) ?? sourceItem;
				baseFolder = initialItem.Folder;
			}

			string sourcePath = NormalizePath(sourceItem.FullPath);
			string basePath = NormalizePath(baseFolder).TrimEnd('\\') + "\\";
			string relativePath = sourcePath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)
				? sourcePath.Substring(basePath.Length)
				: sourceItem.FullName;

			string targetPath = Helper.Combine("\\", targetFolder, relativePath);
			IDomainService domainService = Services.Get<IDomainService>();
			if (domainService.IsContainer(sourceItem))
				return domainService.ConvertWithHint<FolderItem>(targetPath + "\\");
			return domainService.ConvertWithHint<FileItem>(targetPath);
		}

		/// <summary>
		/// Writes every separator as a backslash and collapses repeated ones, so paths given with
		/// either separator compare equal.
		/// </summary>
		private static string NormalizePath(string path)
		{
			if (path == null)
				return string.Empty;
			path = path.Replace('/', '\\');
			while (path.Contains("\\\\"))
				path = path.Replace("\\\\", "\\");
			return path;
		}

		#endregion Target items
	}
}
