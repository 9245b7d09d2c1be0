// Tests of the bookmark tree kept by BookmarkService in Bookmarks.xml, the editors' Apply, the
// special folders' clean-ups, the viewer associations, and the file list written by the FileListProcessor
// of a ConvertOperation. Each test starts the engine part of Lifecycle.Start anew, with every settings
// file in a temporary folder.
// The engine builds paths with backslashes, so under Mono the tests need MONO_IOMAP=all.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Engine;
using Engine.Bookmark;
using Engine.DataItems;
using Engine.Operations;
using Engine.Operations.Convert;
using UIControls.Bookmarks;
using UIControls.Bookmarks.Editors;
using Xunit;

namespace EvteVia.Tests
{
	public class BookmarkTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "evtevia-bookmarks-" + Guid.NewGuid().ToString("N"));

		private string ConfigFolder { get { return Path.Combine(root, "config"); } }

		public void Dispose()
		{
			if (Directory.Exists(root))
				Directory.Delete(root, true);
		}

		/// <summary>
		/// ResourceHQ, EngineHQ and the loading of the settings as Lifecycle.Start does them; the
		/// settings and Bookmarks.xml are read from (and later written to) the test folder.
		/// </summary>
		private IBookmarkService StartEngine(bool ui = false)
		{
			EngineStart.Run(ConfigFolder, Path.Combine(root, "xdg"), bookmarks: true, ui: ui);
			return Services.Get<IBookmarkService>();
		}

		/// <summary>
		/// As the Manage bookmarks form joins them: the item's editor data shown in its editor, the
		/// text typed into the editor's box, Apply (Update of the data) and the tree saved. Strings
		/// are allowed to load as FormHQ allows them before the forms.
		/// </summary>
		private static void TypeAndApply(BookmarkItemBase item, string box, string text)
		{
			Resources.StringResourceManager.AllowLoadingLanguages();
			IBookmarkUIService uiService = Services.Get<IBookmarkUIService>();
			EditorDataBase data = uiService.GetEditorData(item);
			data.TreeNode = new TreeNode(item.Title);
			uiService.GetEditorUI(data, null).Controls.Find(box, true)[0].Text = text;
			data.Update();
			Services.Get<IBookmarkService>().Save();
		}

		/// <summary>
		/// One line per bookmark, indented by depth, with the data its serializer keeps.
		/// </summary>
		private static string Describe(BookmarkItemBase item, int depth = 0)
		{
			StringBuilder text = new StringBuilder();
			text.Append(new string(' ', depth * 2)).Append(item.GetType().Name).Append(" '").Append(item.Title).Append("'");
			BookmarkItem bookmark = item as BookmarkItem;
			if (bookmark != null)
				text.Append(" ").Append(bookmark.Type).Append(" ").Append(bookmark.Target);
			AssociationItem association = item as AssociationItem;
			if (association != null)
				text.Append(" ").Append(association.ApplicationPath).Append(" | ").Append(association.CommandLineFormat)
					.Append(" | ").Append(string.Join(",", association.PatternOrder.Select(p => p.Key + "=" + p.Value)))
					.Append(" | order=").Append(association.Order);
			if (item is AssociationFolder)
				text.Append(" id=").Append(((AssociationFolder)item).ID);
			if (item is HistoryFolder)
				text.Append(" index=").Append(((HistoryFolder)item).Index);
			text.AppendLine();
			BookmarkFolderBase folder = item as BookmarkFolderBase;
			if (folder != null)
				foreach (BookmarkItemBase child in folder.GetChildren())
					text.Append(Describe(child, depth + 1));
			return text.ToString();
		}

		[Fact]
		public void TreeSavedToBookmarksXmlIsLoadedAgainTheSame()
		{
			IBookmarkService bookmarks = StartEngine();
			RootBookmarkFolder rootFolder = bookmarks.RootFolder;

			BookmarkFolder folder = new BookmarkFolder("Projects");
			folder.Add(new BookmarkItem(BookmarkType.OpenFolder, "/home/user/projects", "Work"));
			folder.Add(new BookmarkItem(BookmarkType.StartItem, "/home/user/notes.txt", "Notes"));
			rootFolder.Add(folder);

			AssociationItem gimp = new AssociationItem("/usr/bin/gimp") { Title = "Gimp", Order = 5 };
			gimp.PatternOrder.Add("*.png", 10);
			bookmarks.ViewAssociations.Add(gimp);

			// Panel histories are kept in the file only when the history is to be saved.
			((HistoryFolderBehavior)bookmarks.GetBehaviorFor<HistoryFolder>()).Options.SaveHistory = true;
			HistoryFolder panelHistory = new HistoryFolder(0);
			bookmarks.Get<HistoryFolder>().Add(panelHistory);
			panelHistory.Add(new HistoryItem("/home/user/projects"));

			string before = Describe(rootFolder);
			Assert.Contains("BookmarkItem 'Work' OpenFolder /home/user/projects", before);
			Assert.Contains("AssociationItem 'Gimp' /usr/bin/gimp", before);
			Assert.Contains("HistoryItem '/home/user/projects'", before);
			Assert.True(bookmarks.IsDirty);

			bookmarks.Save();
			string file = Path.Combine(ConfigFolder, "Bookmarks.xml");
			Assert.True(File.Exists(file));
			Assert.Contains("/usr/bin/gimp", File.ReadAllText(file));

			// A new start reads the file back.
			IBookmarkService loaded = StartEngine();
			Assert.NotSame(bookmarks, loaded);
			Assert.NotSame(rootFolder, loaded.RootFolder);
			Assert.Equal(before, Describe(loaded.RootFolder));
		}

		[Fact]
		public void TargetTypedIntoTheBookmarkEditorIsSavedOnApply()
		{
			BookmarkItem item = new BookmarkItem(BookmarkType.OpenFolder, "/home/user/old", "Work");
			StartEngine(ui: true).RootFolder.Add(item);
			TypeAndApply(item, "tbTarget", "/home/user/projects");
			Assert.Contains("BookmarkItem 'Work' OpenFolder /home/user/projects", Describe(StartEngine().RootFolder));
		}

		[Fact]
		public void CommandTypedIntoTheAssociationEditorIsSavedOnApply()
		{
			AssociationItem gimp = new AssociationItem("/usr/bin/gimp") { Title = "Gimp" };
			StartEngine(ui: true).ViewAssociations.Add(gimp);
			TypeAndApply(gimp, "tbCommand", "{exepath} --new {item.FullPath}");
			Assert.Contains("AssociationItem 'Gimp' /usr/bin/gimp | {exepath} --new {item.FullPath}", Describe(StartEngine().RootFolder));
		}

		[Fact]
		public void FindViewerForItemPicksTheAssociationWhosePatternMatches()
		{
			IBookmarkService bookmarks = StartEngine();
			AssociationItem gimp = new AssociationItem("/usr/bin/gimp") { Title = "Gimp" };
			gimp.PatternOrder.Add("*.png", 10);
			gimp.PatternOrder.Add("*.jpg", 10);
			AssociationItem less = new AssociationItem("/usr/bin/less") { Title = "Less" };
			less.PatternOrder.Add("*.txt", 10);
			bookmarks.ViewAssociations.Add(gimp);
			bookmarks.ViewAssociations.Add(less);

			string folder = Path.Combine(root, "files");
			FileItem picture = new FileItem(folder, "holiday.PNG");
			FileItem text = new FileItem(folder, "readme.txt");
			FileItem other = new FileItem(folder, "report.doc");

			Assert.Same(gimp, bookmarks.FindViewerForItem(picture));
			Assert.Same(less, bookmarks.FindViewerForItem(text));
			// "*.*" of the default viewer matches the rest, after every more specific pattern.
			AssociationItem fallback = bookmarks.FindViewerForItem(other);
			Assert.NotNull(fallback);
			Assert.Equal("Notepad", fallback.Title);
			Assert.Same(fallback, bookmarks.GetDefaultViewer());
			// The editors are a folder of their own.
			Assert.Equal("Notepad", bookmarks.FindEditorForItem(picture).Title);

			Assert.Equal("/usr/bin/gimp " + picture.FullPath, gimp.GetCommandLine(picture));
		}

		[Fact]
		public void ASecondHistoryFolderInTheSavedRootIsDroppedOnLoad()
		{
			StartEngine().RootFolder.Add(new HistoryFolder(HistoryFolderBehavior.CRootHistoryFolderID, "Second"));
			Services.Get<IBookmarkService>().Save();

			IBookmarkService loaded = null;
			Assert.True(Task.Run(() => loaded = StartEngine()).Wait(TimeSpan.FromSeconds(30)), "Loading the bookmarks hangs.");
			Assert.Single(loaded.RootFolder.GetChildren().OfType<HistoryFolder>());
		}

		[Fact]
		public void SelectionCacheCleanupRemovesAChildThatIsNoCacheFolder()
		{
			IBookmarkService bookmarks = StartEngine();
			SelectionCacheFolder cache = bookmarks.Get<SelectionCacheFolder>();
			cache.Add(new BookmarkItem(BookmarkType.OpenFolder, "/home/user/projects", "Work"));
			SelectionCacheFolderBehavior behavior = (SelectionCacheFolderBehavior)bookmarks.GetBehaviorFor<SelectionCacheFolder>();

			Assert.True(Task.Run(() => behavior.CleanupCache(true)).Wait(TimeSpan.FromSeconds(30)), "The cleanup hangs.");
			Assert.Empty(cache.GetChildren());
		}

		[Fact]
		public void AssociationMovedToAFolderHoldingItsApplicationStaysInItsOldFolder()
		{
			IBookmarkService bookmarks = StartEngine();
			bookmarks.ViewAssociations.Add(new AssociationItem("/usr/bin/gimp") { Title = "Gimp" });
			AssociationItem editor = new AssociationItem("/usr/bin/gimp") { Title = "Gimp editor" };
			bookmarks.EditAssociations.Add(editor);

			bookmarks.ViewAssociations.Add(editor);
			Assert.Same(bookmarks.EditAssociations, editor.Parent);
			Assert.Contains(editor, bookmarks.EditAssociations.GetChildren());
		}

		[Fact]
		public void FileListProcessorWritesTheItemsWithTheirSizes()
		{
			StartEngine();
			string source = Path.Combine(root, "source");
			Directory.CreateDirectory(Path.Combine(source, "sub"));
			File.WriteAllText(Path.Combine(source, "a.txt"), "12345");
			File.WriteAllBytes(Path.Combine(source, "b.dat"), new byte[300]);
			File.WriteAllBytes(Path.Combine(source, "sub", "c.log"), new byte[1234]);
			string target = Path.Combine(root, "list.txt");

			// As the convert start form prepares it: the chosen processor with its result tags, and
			// the selected folder enumerated into the operation's items.
			ConvertOperation operation = new ConvertOperation();
			operation.Items.SetInitialItems(new IZenItem[] { new FolderItem(root, "source") });
			Assert.Contains(typeof(FileListProcessor), ConvertOperation.GetProcessors());
			FileListProcessor processor = (FileListProcessor)ConvertOperation.GetInstanceFor(typeof(FileListProcessor), operation);
			processor.Options.ResultTags = new Tag[] { new Tag("[FN]"), new Tag("[S]") };
			Assert.Equal(OutputItemNameType.NeedsOneFile, processor.OutputItemNameType);
			operation.TargetFilePath = target;
			operation.Processor = processor;

			IOperationService service = Services.Get<IOperationService>();
			ManualResetEvent finished = new ManualResetEvent(false);
			operation.Finished += (op, args) => finished.Set();
			Assert.True(service.StartOperation(new SelectionEnumeratorOperation(operation)));
			Assert.True(service.StartOperation(operation));
			Assert.True(finished.WaitOne(TimeSpan.FromSeconds(60)), "The convert operation did not finish.");
			Assert.Equal(OperationResult.Successful, operation.Result);

			Assert.True(File.Exists(target));
			string[] lines = File.ReadAllLines(target);
			Assert.Contains("a.txt 5 ", lines);
			Assert.Contains("b.dat 300 ", lines);
			Assert.Contains("c.log 1234 ", lines);
		}
	}
}
