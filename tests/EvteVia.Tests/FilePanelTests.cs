// Tests of the file panels (UIControls): the order of the items of a file list through the order
// service and its comparers, a column set kept in the settings, selection by pattern and Space, and
// a command of the command bar run in the active panel's folder. They run after the start-up of
// Lifecycle.Start (EngineHQ, UIHQ, settings), with the settings folder in a temporary folder.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Engine;
using Engine.Configuration;
using Engine.DataItems;
using UIControls;
using UIControls.Controls;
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
				// As FormHQ.SetStartupLanguage does before the panels are made.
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
		public void PatternAndSpaceSelectItemsOfTheList()
		{
			using (TestListView view = new TestListView())
			{
				const string folder = @"C:\Data\";
				FileItem log = new FileItem(folder, "c.log");
				view.Fill(new IZenItem[] { new FolderItem(folder, "docs"), new FileItem(folder, "a.txt"),
					new FileItem(folder, "b.txt"), log });

				view.SelectPattern(true, "*.txt");
				Assert.Equal(new[] { "a", "b" }, view.SelectedItems.Select(i => i.Name).OrderBy(n => n).ToArray());

				// Space toggles the active item once.
				view.ActiveItem = log;
				view.SendKey(view, new KeyEventArgs(Keys.Space));
				Assert.Equal(new[] { "a", "b", "c" }, view.SelectedItems.Select(i => i.Name).OrderBy(n => n).ToArray());
				view.SendKey(view, new KeyEventArgs(Keys.Space));
				Assert.Equal(new[] { "a", "b" }, view.SelectedItems.Select(i => i.Name).OrderBy(n => n).ToArray());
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
				Assert.True(WaitFor(() => panels.ActivePanel == panel
					&& (panel.CurrentFolder ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar) == folder));

				// The interpreter the command bar hands its text to.
				Services.Get<ICommandLineInterpreter>().RunCommand("touch made-by-command.txt");
				Assert.True(WaitFor(() => File.Exists(Path.Combine(folder, "made-by-command.txt"))));
				multiPanel.RemovePanel(panel);
			}
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Lets the form's messages run until the condition holds, for at most ten seconds.
		/// </summary>
		private static bool WaitFor(Func<bool> condition)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.Elapsed > TimeSpan.FromSeconds(10)) return false;
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			return true;
		}

		private static string[] Describe(FilePanelColumnSet set)
		{
			return set.Select(c => c.ColumnType.ID + " " + c.Width + " " + c.Visible).ToArray();
		}
	}
}
