// Tests of the file panels (UIControls): the order of the items of a file list through the order
// service and its comparers, a column set and item colours kept in the settings, selection by pattern
// and Space, a command of the command bar run in the active panel's folder, items dropped on a panel
// (the drag actions of the program) and the name filter of the copy form. They run after the
// start-up of Lifecycle.Start (EngineHQ, UIHQ, settings), with the settings folder in a temporary
// folder.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Engine;
using Engine.Configuration;
using Engine.DataItems;
using Engine.Operations;
using EvteVia.UI;
using UIControls;
using UIControls.Controls;
using UIControls.OperationUI;
using UIControls.FilePanelControl.Column;
using UIControls.FilePanelControl.Order;
using UIControls.ToolStrips.CommandBar;
using Xunit;

namespace EvteVia.Tests
{
	public class FilePanelTests
	{
		private const string MainColumnSetID = "FilePanelColumnSet.MainFileFolder";

		private static readonly object startLock = new object();
		private static bool started;

		/// <summary>
		/// The start-up of Lifecycle.Start without plug-ins and forms, once for these tests.
		/// </summary>
		public FilePanelTests()
		{
			lock (startLock)
			{
				if (started) return;
				string config = Path.Combine(Path.GetTempPath(), "evtevia-config-" + Guid.NewGuid().ToString("N"));
				EngineStart.Run(Path.Combine(config, "EvteVia"), config, ui: true);
				// As FormHQ.Initialize and FormHQ.SetStartupLanguage do.
				FilePanelDragActions.RegisterOnPanelService();
				Resources.StringResourceManager.AllowLoadingLanguages();
				started = true;
			}
		}

		/// <summary>
		/// A file list whose items are given directly instead of being loaded from a folder.
		/// </summary>
		private class TestListView : FileListView
		{
			public void Fill(IEnumerable<IZenItem> newItems)
			{
				SetItems(newItems);
			}

			/// <summary>
			/// The names of the items in the order shown.
			/// </summary>
			public string[] ShownNames
			{
				get { return Enumerable.Range(0, Items.Count).Select(i => GetItemAtOrderIndex(i).Name).ToArray(); }
			}

			public void OrderBy(string columnID, OrderingType orderingType)
			{
				Order.OrderColumnID = columnID;
				Order.OrderingType = orderingType;
				OrderItems();
			}
		}

		[Fact]
		public void FoldersComeBeforeFilesAndTheChosenColumnOrdersBothWays()
		{
			Assert.IsType<DefaultComparer>(Services.Get<IFilePanelOrderService>().GetOrderByTypeName(typeof(DefaultComparer).FullName));

			using (TestListView view = new TestListView())
			{
				const string folder = @"C:\Data\";
				view.Fill(new IZenItem[] { new FileItem(folder, "b.txt"), new FolderItem(folder, "zeta"),
					new FileItem(folder, "c.dat"), new FolderItem(folder, "alpha"), new FileItem(folder, "a.log") });
				Assert.IsType<DefaultComparer>(view.Order.Comparer.CurrentImplemenatation);

				view.OrderBy("NAME", OrderingType.Ascending);
				Assert.Equal(new[] { "alpha", "zeta", "a", "b", "c" }, view.ShownNames);
				view.OrderBy("NAME", OrderingType.Descending);
				Assert.Equal(new[] { "zeta", "alpha", "c", "b", "a" }, view.ShownNames);

				view.OrderBy("EXTENSION", OrderingType.Ascending);
				Assert.Equal(new[] { "alpha", "zeta", "c", "a", "b" }, view.ShownNames);
				view.OrderBy("EXTENSION", OrderingType.Descending);
				Assert.Equal(new[] { "zeta", "alpha", "b", "a", "c" }, view.ShownNames);
			}
		}

		[Fact]
		public void ColumnSetSavedInTheSettingsIsLoadedAgain()
		{
			IConfigService configService = Services.Get<IConfigService>();
			FilePanelColumnSet set = Services.Get<IFilePanelColumnService>().GetColumnSet(MainColumnSetID);
			Assert.Equal(new[] { "NAME", "EXTENSION", "SIZE", "DATE", "ATTRIBUTES" }, set.Select(c => c.ColumnType.ID).ToArray());
			Assert.NotNull(configService.FindSection<FilePanelColumnSettings>(MainColumnSetID));

			// ATTRIBUTES moved before DATE, as a drag of its header does it.
			set.Insert(3, set[4]);
			set.RemoveAt(5);
			set[1].Width = 123;
			set[3].Visible = false;
			set.SyncronizeSettings(true);
			configService.MainSettings.Save();
			string[] saved = Describe(set);

			// changed after saving: loading the settings brings the saved columns back
			set[1].Width = 5;
			set[3].Visible = true;
			configService.MainSettings.Load();

			FilePanelColumnSet loaded = Services.Get<IFilePanelColumnService>().GetColumnSet(MainColumnSetID);
			Assert.Equal(saved, Describe(loaded));
			Assert.Equal(123, loaded[1].Width);
			Assert.False(loaded[3].Visible);
		}

		[Fact]
		public void ItemColorWithoutPatternsSavedInTheSettingsIsLoadedAgain()
		{
			IConfigService configService = Services.Get<IConfigService>();
			PatternColorPair pair = new PatternColorPair("FilePanelTests.NoPatterns") { Color = Color.Red };
			Assert.True(configService.FindSection<ItemColorSection>(ItemColorSection.OwnTypeID).AddPattern(pair));
			configService.MainSettings.Save();
			configService.MainSettings.Load();

			ItemColorSection loaded = configService.FindSection<ItemColorSection>(ItemColorSection.OwnTypeID);
			PatternColorPair loadedPair = loaded.PatternColorPairs.SingleOrDefault(p => p.ID == pair.ID);
			loaded.RemovePattern(pair.ID);
			Assert.NotNull(loadedPair);
			Assert.Equal(string.Empty, loadedPair.Patterns);
			Assert.Equal(Color.Red.ToArgb(), loadedPair.Color.ToArgb());
		}

		[Fact]
		public void PatternAndSpaceSelectItemsOfTheList()
		{
			using (TestListView view = new TestListView())
			{
				const string folder = @"C:\Data\";
				FileItem log = new FileItem(folder, "c.log");
				view.Fill(new IZenItem[] { new FolderItem(folder, "docs"), new FileItem(folder, "a.txt"),
					new FileItem(folder, "b.txt"), new FileItem(folder, "abc.txt"), new FileItem(folder, "d.bmp"), log });

				// Several patterns, separated by commas; a star name with a bare star extension.
				view.SelectPattern(true, "*.txt, *.bmp");
				Assert.Equal(new[] { "a", "abc", "b", "d" }, view.SelectedItems.Select(i => i.Name).OrderBy(n => n).ToArray());
				view.SelectPattern(false, "ab*.*");
				Assert.Equal(new[] { "a", "b", "d" }, view.SelectedItems.Select(i => i.Name).OrderBy(n => n).ToArray());

				// Space toggles the active item once.
				view.ActiveItem = log;
				view.SendKey(view, new KeyEventArgs(Keys.Space));
				Assert.Equal(new[] { "a", "b", "c", "d" }, view.SelectedItems.Select(i => i.Name).OrderBy(n => n).ToArray());
				view.SendKey(view, new KeyEventArgs(Keys.Space));
				Assert.Equal(new[] { "a", "b", "d" }, view.SelectedItems.Select(i => i.Name).OrderBy(n => n).ToArray());
			}
		}

		[Fact]
		public void CommandOfTheCommandBarRunsInTheActivePanelsFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "evtevia-cmd-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			IPanelService panels = Services.Get<IPanelService>();
			using (Form form = new Form())
			{
				// The panel is made and made active as the main window does it: by the panel
				// service's factory, in a MultiPanel, focused.
				MultiPanel multiPanel = new MultiPanel { Dock = DockStyle.Fill };
				form.Controls.Add(multiPanel);
				FilePanel panel = (FilePanel)panels.CreatePanel(typeof(FilePanel).FullName);
				multiPanel.AddPanel(panel);
				form.Show();
				panel.NavigateTo(folder + Path.DirectorySeparatorChar);
				panel.FocusTarget();
				PumpUntil(() => panels.ActivePanel == panel
					&& (panel.CurrentFolder ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar) == folder);

				// The interpreter the command bar hands its text to.
				Services.Get<ICommandLineInterpreter>().RunCommand("touch made-by-command.txt");
				PumpUntil(() => File.Exists(Path.Combine(folder, "made-by-command.txt")));
				multiPanel.RemovePanel(panel);
			}
			Directory.Delete(folder, true);
		}

		[Fact]
		public void DroppedFilesAreCopiedOrMovedWithCtrlAndADropOnTheirOwnFolderIsRefused()
		{
			string root = Path.Combine(Path.GetTempPath(), "evtevia-drop-" + Guid.NewGuid().ToString("N"));
			string source = Path.Combine(root, "src") + Path.DirectorySeparatorChar;
			string target = Path.Combine(root, "dst") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(source);
			Directory.CreateDirectory(target);
			foreach (string name in new[] { "a.txt", "b.txt", "c.txt" })
				File.WriteAllText(source + name, name);

			IPanelService panelService = Services.Get<IPanelService>();
			using (Form form = new Form())
			{
				FilePanel sourcePanel = OpenPanel(form, panelService, source);
				FilePanel targetPanel = OpenPanel(form, panelService, target);
				form.Show();
				PumpUntil(() => sourcePanel.FileListView.CurrentFolder == source && targetPanel.FileListView.CurrentFolder == target);

				Drop(targetPanel, 1, source + "a.txt", source + "b.txt");
				PumpUntil(() => Application.OpenForms.OfType<CopyStartForm>().Any());
				Application.OpenForms.OfType<CopyStartForm>().Single().AcceptButton.PerformClick();
				PumpUntil(() => File.Exists(target + "a.txt") && File.Exists(target + "b.txt"));
				Assert.True(File.Exists(source + "a.txt") && File.Exists(source + "b.txt"));

				// KeyState 8: Ctrl held.
				Drop(targetPanel, 1 | 8, source + "c.txt");
				PumpUntil(() => Application.OpenForms.OfType<MoveStartForm>().Any());
				Application.OpenForms.OfType<MoveStartForm>().Single().AcceptButton.PerformClick();
				PumpUntil(() => File.Exists(target + "c.txt") && !File.Exists(source + "c.txt"));

				Drop(sourcePanel, 1, source + "a.txt");
				Application.DoEvents();
				Assert.Empty(Application.OpenForms.OfType<OperationStartFormBase>());
				panelService.RemovePanel(sourcePanel);
				panelService.RemovePanel(targetPanel);
			}
			Directory.Delete(root, true);
		}

		[Fact]
		public void NameFilterTypedIntoTheCopyFormAndConfirmedWithEnterCopiesOnlyTheMatchingFiles()
		{
			string root = Path.Combine(Path.GetTempPath(), "evtevia-filter-" + Guid.NewGuid().ToString("N"));
			string source = Path.Combine(root, "src") + Path.DirectorySeparatorChar;
			string target = Path.Combine(root, "dst") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(source);
			Directory.CreateDirectory(target);
			foreach (string name in new[] { "a.txt", "b.log" })
				File.WriteAllText(source + name, name);

			IPanelService panelService = Services.Get<IPanelService>();
			using (Form form = new Form())
			{
				FilePanel targetPanel = OpenPanel(form, panelService, target);
				form.Show();
				PumpUntil(() => targetPanel.FileListView.CurrentFolder == target);

				Drop(targetPanel, 1, source + "b.log", source + "a.txt");
				PumpUntil(() => Application.OpenForms.OfType<CopyStartForm>().Any());
				CopyStartForm copyForm = Application.OpenForms.OfType<CopyStartForm>().Single();
				// The items were listed once, as the form shows their size.
				PumpUntil(() => copyForm.Operation.Items.IsItemCollectionReady);
				((CheckBox)copyForm.Controls.Find("cbNameFilter", true)[0]).Checked = true;
				// Typed, and Enter pressed in the box: the accept button without a Leave.
				copyForm.Controls.Find("tbNameFilter", true)[0].Text = "*.txt";
				copyForm.AcceptButton.PerformClick();
				PumpUntil(() => copyForm.Operation.State == OperationState.Finished);
				Assert.True(File.Exists(target + "a.txt"));
				Assert.False(File.Exists(target + "b.log"));
				PumpUntil(() => targetPanel.FileListView.Items.Any(i => i.Name == "a"));
				panelService.RemovePanel(targetPanel);
			}
			Directory.Delete(root, true);
		}

		/// <summary>
		/// A file panel as the panel service creates and lists it for the main window, on the given
		/// folder.
		/// </summary>
		private static FilePanel OpenPanel(Form form, IPanelService panelService, string folder)
		{
			FilePanel panel = (FilePanel)panelService.CreatePanel(typeof(FilePanel).FullName);
			panel.Dock = DockStyle.Left;
			form.Controls.Add(panel);
			panelService.AddPanel(panel);
			panel.NavigateTo(folder);
			return panel;
		}

		/// <summary>
		/// Raises the drop of the given shell paths on the free area of the panel's list, as the
		/// system does at the end of a drag.
		/// </summary>
		private static void Drop(FilePanel panel, int keyState, params string[] files)
		{
			DataObject data = new DataObject(DataFormats.FileDrop, files);
			Point point = panel.FileListView.PointToScreen(new Point(10, panel.FileListView.Height - 10));
			DragEventArgs args = new DragEventArgs(data, keyState, point.X, point.Y, DragDropEffects.All, DragDropEffects.None);
			typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(panel.FileListView, new object[] { args });
		}

		/// <summary>
		/// Handles window messages (the operations report to the forms through them) until the
		/// condition holds; fails after 30 seconds.
		/// </summary>
		private static void PumpUntil(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "Timed out.");
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		private static string[] Describe(FilePanelColumnSet set)
		{
			return set.Select(c => c.ColumnType.ID + " " + c.Width + " " + c.Visible).ToArray();
		}
	}
}
