// Tests of the file jobs: copy, move, rename, create and delete run as the program runs
// them, as operations started through the operation service that EngineHQ registers, over the
// task handlers, on a temporary folder tree. The engine builds paths with backslashes, so under
// Mono the tests need MONO_IOMAP=all (as .ci/run sets it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Operations;
using Engine.Operations.SingleItem;
using Engine.Tasks;
using Engine.Tasks.Problems;
using Xunit;

namespace EvteVia.Tests
{
	public class FileOperationTests : IDisposable
	{
		private static readonly object startLock = new object();

		private readonly string root = Path.Combine(Path.GetTempPath(), "evtevia-files-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// The engine part of Lifecycle.Start, once per test run, with the settings folder in a
		/// temporary folder; a start made by another test class is used as it is.
		/// </summary>
		public FileOperationTests()
		{
			Assert.True(Path.DirectorySeparatorChar == '\\' || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_IOMAP")),
				"The engine's paths need MONO_IOMAP=all under Mono.");
			lock (startLock)
			{
				if (Services.Get<IOperationService>() == null)
				{
					string config = Path.Combine(Path.GetTempPath(), "evtevia-config-" + Guid.NewGuid().ToString("N"));
					EngineStart.Run(Path.Combine(config, "EvteVia"), config);
				}
			}
			Directory.CreateDirectory(Source);
			Directory.CreateDirectory(Target);
		}

		public void Dispose()
		{
			if (Directory.Exists(root))
				Directory.Delete(root, true);
		}

		private string Source { get { return Path.Combine(root, "src"); } }
		private string Target { get { return Path.Combine(root, "dst"); } }

		/// <summary>
		/// src/tree with two files, a sub-folder with a file of 300 KB and an empty sub-folder.
		/// </summary>
		private string MakeTree()
		{
			string tree = Path.Combine(Source, "tree");
			Directory.CreateDirectory(Path.Combine(tree, "sub"));
			Directory.CreateDirectory(Path.Combine(tree, "empty"));
			File.WriteAllText(Path.Combine(tree, "a.txt"), "first file");
			File.WriteAllBytes(Path.Combine(tree, "b.bin"), new byte[0]);
			byte[] data = new byte[300 * 1024];
			new Random(4).NextBytes(data);
			File.WriteAllBytes(Path.Combine(tree, "sub", "c.dat"), data);
			return tree;
		}

		/// <summary>
		/// Relative paths (folders end with a separator) and the bytes of the files below a folder.
		/// </summary>
		private static Dictionary<string, byte[]> ReadTree(string folder)
		{
			var result = new Dictionary<string, byte[]>();
			foreach (string dir in Directory.GetDirectories(folder, "*", SearchOption.AllDirectories))
				result[dir.Substring(folder.Length) + "/"] = null;
			foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
				result[file.Substring(folder.Length)] = File.ReadAllBytes(file);
			return result;
		}

		private static void AssertSameTree(Dictionary<string, byte[]> expected, string folder)
		{
			Dictionary<string, byte[]> actual = ReadTree(folder);
			Assert.Equal(expected.Keys.OrderBy(k => k), actual.Keys.OrderBy(k => k));
			foreach (var entry in expected)
				Assert.Equal(entry.Value, actual[entry.Key]);
		}

		/// <summary>
		/// Starts the operation through the operation service and gives the event that is set when
		/// it has finished. A multi-item operation gets its items listed first, as its start form
		/// does while it is shown.
		/// </summary>
		private static ManualResetEvent Start(OperationBase operation, bool foldersFirst = true)
		{
			IOperationService service = Services.Get<IOperationService>();
			MultiItemOperationBase multiItem = operation as MultiItemOperationBase;
			if (multiItem != null)
			{
				SelectionEnumeratorOperation enumerator = new SelectionEnumeratorOperation(multiItem);
				enumerator.Options.Get<SelectionEnumeratorOperationOptions>().AddFoldersToTheListAtTheBeginning = foldersFirst;
				ManualResetEvent listed = new ManualResetEvent(false);
				enumerator.Finished += (op, args) => listed.Set();
				Assert.True(service.StartOperation(enumerator));
				Assert.True(listed.WaitOne(TimeSpan.FromSeconds(30)), "The items were not listed.");
			}
			ManualResetEvent finished = new ManualResetEvent(false);
			operation.Finished += (op, args) => finished.Set();
			Assert.True(service.StartOperation(operation));
			return finished;
		}

		/// <summary>
		/// Runs the operation and waits until it has finished successfully.
		/// </summary>
		private static void Run(OperationBase operation, bool foldersFirst = true)
		{
			Assert.True(Start(operation, foldersFirst).WaitOne(TimeSpan.FromSeconds(60)),
				"The operation did not finish; problems: " + string.Join(", ", operation.Problems.Problems.Select(p => p.ProblemType)));
			Assert.Equal(OperationResult.Successful, operation.Result);
		}

		[Fact]
		public void CopyFolderWithFilesGivesSameTreeAndBytesAtTarget()
		{
			string tree = MakeTree();
			Dictionary<string, byte[]> expected = ReadTree(tree);

			CopyOperation operation = new CopyOperation(Source, Target);
			operation.Items.SetInitialItems(new IZenItem[] { new FolderItem(Source, "tree") });
			Run(operation);

			AssertSameTree(expected, Path.Combine(Target, "tree"));
			AssertSameTree(expected, tree);
		}

		[Fact]
		public void SingleThreadCopyOfAFileLargerThanItsBufferGivesTheSameBytes()
		{
			// The background image copy of the file list settings: a copy task in an ad hoc
			// operation, which reads and writes in turns through a 1 MB buffer.
			byte[] data = new byte[3 * 1024 * 1024];
			new Random(5).NextBytes(data);
			File.WriteAllBytes(Path.Combine(Source, "big.jpg"), data);

			AdHocOperation operation = new AdHocOperation();
			CopyTask copyTask = new CopyTask(new FileItem(Source, "big.jpg"), new FileItem(Target, "big.jpg"));
			copyTask.Buffer = Services.Get<IBufferService>().GetBuffer(operation, 1000000);
			operation.AddTask(copyTask);
			operation.Options.Add(new AdHocOperationOptions { DefaultProblemAnswer = AnswerActions.Ignore });
			Assert.True(Start(operation).WaitOne(TimeSpan.FromSeconds(60)), "The copy did not finish.");

			Assert.Equal(data, File.ReadAllBytes(Path.Combine(Target, "big.jpg")));
		}

		[Fact]
		public void MoveLeavesSourceEmpty()
		{
			string tree = MakeTree();
			File.WriteAllText(Path.Combine(Source, "top.txt"), "top");
			Dictionary<string, byte[]> expected = ReadTree(tree);

			MoveOperation operation = new MoveOperation(Source, Target);
			operation.Items.SetInitialItems(new IZenItem[] { new FolderItem(Source, "tree"), new FileItem(Source, "top.txt") });
			Run(operation);

			Assert.Empty(Directory.GetFileSystemEntries(Source));
			AssertSameTree(expected, Path.Combine(Target, "tree"));
			Assert.Equal("top", File.ReadAllText(Path.Combine(Target, "top.txt")));
		}

		[Fact]
		public void RenameGivesNamesAskedFor()
		{
			Directory.CreateDirectory(Path.Combine(Source, "folder"));
			File.WriteAllText(Path.Combine(Source, "folder", "inner.txt"), "inner");
			File.WriteAllText(Path.Combine(Source, "old.txt"), "content");

			Run(new RenameOperation(new FolderItem(Source, "folder"), "renamed folder"));
			Run(new RenameOperation(new FileItem(Source, "old.txt"), "new name.log"));

			Assert.Equal(new[] { "new name.log", "renamed folder" },
				Directory.GetFileSystemEntries(Source).Select(Path.GetFileName).OrderBy(n => n));
			Assert.Equal("inner", File.ReadAllText(Path.Combine(Source, "renamed folder", "inner.txt")));
			Assert.Equal("content", File.ReadAllText(Path.Combine(Source, "new name.log")));
		}

		[Fact]
		public void CreateGivesNamesAskedFor()
		{
			Run(new ItemCreatorOperation() { TargetItem = new FolderItem(Source, "New Folder") });
			ItemCreatorOperation createFile = new ItemCreatorOperation() { TargetItem = new FileItem(Source, "new file.txt") };
			createFile.Options.Get<ItemCreatorOperationOptions>().OpenNewItem = false;
			Run(createFile);

			Assert.True(Directory.Exists(Path.Combine(Source, "New Folder")));
			Assert.Equal(0, new FileInfo(Path.Combine(Source, "new file.txt")).Length);
			Assert.Equal(2, Directory.GetFileSystemEntries(Source).Length);
		}

		[Fact]
		public void DeletePermanentlyRemovesItems()
		{
			MakeTree();
			File.WriteAllText(Path.Combine(Source, "top.txt"), "top");
			File.WriteAllText(Path.Combine(Source, "kept.txt"), "kept");

			// The delete start form lists the folders after their content.
			DeleteOperation operation = new DeleteOperation(true);
			operation.Items.SetInitialItems(new IZenItem[] { new FolderItem(Source, "tree"), new FileItem(Source, "top.txt") });
			Run(operation, false);

			Assert.Equal(new[] { "kept.txt" }, Directory.GetFileSystemEntries(Source).Select(Path.GetFileName));
		}

		[Fact]
		public void ProgressCanBeReadBeforeTheItemList()
		{
			// The start forms show the size of a fresh enumeration before anything read its items.
			DeleteOperation operation = new DeleteOperation(true);
			Assert.Equal(0, new SelectionEnumeratorOperation(operation).OperationProgress.FullSize);
		}

		[Fact]
		public void ExistingTargetRaisesProblemInsteadOfOverwriting()
		{
			File.WriteAllText(Path.Combine(Source, "same.txt"), "new content");
			File.WriteAllText(Path.Combine(Target, "same.txt"), "old content");

			CopyOperation operation = new CopyOperation(Source, Target);
			operation.Items.SetInitialItems(new IZenItem[] { new FileItem(Source, "same.txt") });
			ManualResetEvent finished = Start(operation);

			// The copy stops and waits for the user's answer to the problem.
			DateTime until = DateTime.Now.AddSeconds(30);
			while (operation.Problems.Count == 0 && DateTime.Now < until)
				Thread.Sleep(50);
			try
			{
				ProblemDescription problem = Assert.Single(operation.Problems.Problems);
				Assert.Equal(ProblemTypes.ItemAlreadyExists, problem.ProblemType);
				Assert.IsType<CopyTask>(problem.SourceTask);
				Assert.Null(problem.AnswerAction);
				Thread.Sleep(300);
				Assert.False(finished.WaitOne(0));
				Assert.Equal("old content", File.ReadAllText(Path.Combine(Target, "same.txt")));
			}
			finally
			{
				operation.Cancel();
				Assert.True(finished.WaitOne(TimeSpan.FromSeconds(30)));
			}
			Assert.Equal("old content", File.ReadAllText(Path.Combine(Target, "same.txt")));
		}

		[Fact]
		public void FolderListsItsItemsAndParentsLeadToTheRoot()
		{
			string tree = MakeTree();
			IDomainService domains = Services.Get<IDomainService>();

			// The panel lists a folder path as FileListView.NavigateTo does.
			FolderLoadOperation load = new FolderLoadOperation(domains.Convert(tree + Path.DirectorySeparatorChar));
			Run(load);
			Assert.IsType<CurrentItem>(load.ResultData.First());
			Assert.Equal(new[] { "a.txt", "b.bin", "empty", "sub" }, load.ResultData.Skip(1).Select(i => i.FullName).OrderBy(n => n));
			Assert.IsType<FolderItem>(load.ResultData.Single(i => i.Name == "sub"));

			// Going up as FilePanelBackToParent does passes every folder of the path up to the root
			// drive, whose parent is the system root.
			IZenItem item = load.TargetItem;
			List<string> names = new List<string>();
			for (int i = 0; i < 100 && !(item is DriveItem); i++, item = domains.Convert(item.Folder))
				names.Add(item.Name);
			Assert.Equal(tree.Substring(Path.GetPathRoot(tree).Length).Split('/', '\\').Reverse(), names);
			Assert.Equal(Path.GetPathRoot(tree), item.FullPath);
			Assert.Same(SystemRootItem.Item, domains.GetParent(item.FullPath));
			Assert.IsType<DriveItem>(domains.GetTopParent(tree));

			FolderLoadOperation rootLoad = new FolderLoadOperation(item);
			Run(rootLoad);
			Assert.Contains(rootLoad.ResultData, i => i is FolderItem && i.Name == names.Last());
		}
	}
}
