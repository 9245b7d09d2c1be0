// Tests of the file panels (UIControls): the order of the items of a file list through the order
// service and its comparers, and a column set kept in the settings. Both run after the start-up of
// Lifecycle.Start (EngineHQ, UIHQ, settings), with the settings folder in a temporary folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Engine;
using Engine.Configuration;
using Engine.DataItems;
using UIControls;
using UIControls.FilePanelControl.Column;
using UIControls.FilePanelControl.Order;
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

		private static string[] Describe(FilePanelColumnSet set)
		{
			return set.Select(c => c.ColumnType.ID + " " + c.Width + " " + c.Visible).ToArray();
		}
	}
}
