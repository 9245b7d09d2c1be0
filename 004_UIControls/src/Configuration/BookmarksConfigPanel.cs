/*
 * Edits the history and selection-cache settings stored in the bookmark service's config file, and
 * offers buttons that empty the selection cache and every history folder. FillData copies the
 * HistoryOptions and SelectionCacheOptions sections into the controls at construction and on
 * reset, and ApplyCore writes the control values back into those same section objects. While
 * FillData and Translate set control values in code, the isFillingData flag is raised, so the
 * change handlers mark the panel as changed only for user edits. The clear buttons act on the
 * folders at once, change no config values, and are enabled only while their folders hold entries.
 */
using System;
using System.Windows.Forms;

using Bookmark = Engine.Bookmark;

namespace UIControls.Configuration
{
	public partial class BookmarksConfigPanel : ConfigPanelBase
	{
		/// <summary>
		/// True while controls are being set from code; the four change handlers check it so these
		/// updates do not set IsChanged.
		/// </summary>
		private bool isFillingData = false;

		public BookmarksConfigPanel()
		{
			InitializeComponent();
			FillData();
		}

		/// <summary>
		/// this() runs first, so FillData has already filled the controls before ID is assigned.
		/// </summary>
		public BookmarksConfigPanel(string id)
			: this()
		{
			ID = id;
		}


		private void FillData()
		{
			isFillingData = true;
			Bookmark.HistoryOptions opts = GetHistoryOptions();
			bool saveHistory = false;
			// Used when the file has no HistoryOptions section. The limit must lie within the
			// control's range, Minimum 1 up to the default Maximum, or assigning Value throws.
			int limit = 20;

			if (opts != null)
			{
				saveHistory = opts.SaveHistory;
				limit = opts.HistoryItemCountLimit;
			}
			cbSaveAtExit_PanelHistory.Checked = saveHistory;
			nudHistoryItemCountLimit.Value = limit;

			// Like history options, a missing SelectionCacheOptions section is skipped here
			// and in ApplyCore.
			Bookmark.SelectionCacheOptions sco = GetSelectionCacheOptions();
			if (sco != null)
			{
				cbSaveAtExit_SelectionCache.Checked = sco.SaveCache;

				// A stored age that is not among the combo's entries is added as a custom item
				// first, so the SelectedItem assignment below can show it.
				if (!comboTimeSpans.ContainsItem(sco.MaxCacheItemAge))
					comboTimeSpans.AddCustomItem(sco.MaxCacheItemAge);

				comboTimeSpans.SelectedItem = sco.MaxCacheItemAge;
			}

			// активируем кнопки, которые могут работать с заичиненными объектами
			Bookmark.IBookmarkService ibs = Engine.Services.Get<Bookmark.IBookmarkService>();
			Bookmark.SelectionCacheFolder cache = ibs.Get<Bookmark.SelectionCacheFolder>();
			// Without a selection cache folder the button keeps its current Enabled state.
			if (cache != null)
				btnClearSelectionCache.Enabled = cache.Count > 0;

			splBtnCleanHistory.Enabled = CountHistoryEntries() > 0;
			isFillingData = false;
		}

		/// <summary>
		/// Same pattern for all four handlers: only edits made while isFillingData is false mark
		/// the panel as changed.
		/// </summary>
		private void cbSaveAtExit_CheckedChanged(Object sender, EventArgs e)
		{
			if (!isFillingData)
				IsChanged = true;
		}

		private void comboTimeSpans_SelectedIndexChanged(Object sender, EventArgs e)
		{
			if (!isFillingData)
				IsChanged = true;
		}

		private void cbSaveAtExit_PanelHistory_CheckedChanged(Object sender, EventArgs e)
		{
			if (!isFillingData)
				IsChanged = true;
		}

		private void nudHistoryItemCountLimit_ValueChanged(Object sender, EventArgs e)
		{
			if (!isFillingData)
				IsChanged = true;
		}


		private void btnClearSelectionCache_Click(Object sender, EventArgs e)
		{
			Bookmark.IBookmarkService ibs = Engine.Services.Get<Bookmark.IBookmarkService>();
			Bookmark.SelectionCacheFolder cache = ibs.Get<Bookmark.SelectionCacheFolder>();
			if (cache != null)
			{
				cache.Clear();
				// Count is read again after Clear instead of assuming zero.
				btnClearSelectionCache.Enabled = cache.Count > 0;
			}
		}

		private void tsmiClearHistories_Click(Object sender, EventArgs e)
		{
			Bookmark.IBookmarkService ibs = Engine.Services.Get<Bookmark.IBookmarkService>();
			Bookmark.HistoryFolder hf = ibs.Get<Bookmark.HistoryFolder>();
			if (hf != null)
			{
				Bookmark.HistoryFolder curr;

				// Each child of the history folder is handled as a HistoryFolder and emptied.
				// Afterwards the split button stays enabled only if entries remain.
				foreach (var hi in hf.GetChildren())
				{
					curr = hi as Bookmark.HistoryFolder;
					curr.Clear();
				}
				splBtnCleanHistory.Enabled = CountHistoryEntries() > 0;
			}
		}

		/// <summary>
		/// Sections missing from the file are skipped here as they are in FillData. This always
		/// returns true.
		/// </summary>
		protected override bool ApplyCore()
		{
			Bookmark.HistoryOptions hist = GetHistoryOptions();
			if (hist != null)
			{
				// Decimal to int; the control sets no DecimalPlaces, so the value is whole.
				hist.HistoryItemCountLimit = (int)nudHistoryItemCountLimit.Value;
				hist.SaveHistory = cbSaveAtExit_PanelHistory.Checked;
			}
			Bookmark.SelectionCacheOptions sco = GetSelectionCacheOptions();
			if (sco != null)
			{
				sco.SaveCache = cbSaveAtExit_SelectionCache.Checked;
				sco.MaxCacheItemAge = comboTimeSpans.SelectedItem;
			}

			// кнопка "очистить историю" не меняет конфигурационные параметры
			return true;
		}

		protected override void ResetCore()
		{
			// Reloads from the config sections and discards edits that were not applied.
			FillData();
		}


		public override void Translate()
		{
			// Raised so that change events fired while the texts and combo entries are reset do
			// not mark the panel as changed.
			isFillingData = true;

			base.Translate();
			groupLineHistoryOptions.Text = Resources.Strings.BookmarksConfigPanel.HistoryOptionsGroup;
			lHistoryCountLimit.Text = Resources.Strings.BookmarksConfigPanel.HistoryCountLimit;
			cbSaveAtExit_PanelHistory.Text = Resources.Strings.BookmarksConfigPanel.SaveAtExit_PanelHistory;
			groupLineSelectionCache.Text = Resources.Strings.BookmarksConfigPanel.SelectionCacheOptionsGroup;
			lCleanupTime.Text = Resources.Strings.BookmarksConfigPanel.CleanupLabel;
			cbSaveAtExit_SelectionCache.Text = Resources.Strings.BookmarksConfigPanel.SaveAtExit_SelectionCache;
			btnClearSelectionCache.Text = Resources.Strings.BookmarksConfigPanel.ClearSelectionCacheButton;
			tsmiClearCommandLineHistory.Text = Resources.Strings.BookmarksConfigPanel.ClearHistoryButton_CommandLineHistory;
			tsmiClearHistories.Text = Resources.Strings.BookmarksConfigPanel.ClearHistoryButton_All;
			tsmiClearPanelHistory.Text = Resources.Strings.BookmarksConfigPanel.ClearHistoryButton_PanelHistory;

			comboTimeSpans.Translate();
			isFillingData = false;
		}

		private Bookmark.HistoryOptions GetHistoryOptions()
		{
			Bookmark.IBookmarkService ibs = Engine.Services.Get<Bookmark.IBookmarkService>();
			Engine.Configuration.ConfigFile cfile = ibs.BookmarksFile;
			// The as-cast gives null when the section is absent or of another type, and callers
			// skip null.
			Bookmark.HistoryOptions hist = cfile.GetSectionByID("HistoryOptions") as Bookmark.HistoryOptions;
			return hist;
		}

		private Bookmark.SelectionCacheOptions GetSelectionCacheOptions()
		{
			Bookmark.IBookmarkService ibs = Engine.Services.Get<Bookmark.IBookmarkService>();
			Engine.Configuration.ConfigFile cfile =  ibs.BookmarksFile;
			Bookmark.SelectionCacheOptions selcacheop = cfile.GetSectionByID("SelectionCacheOptions") as Bookmark.SelectionCacheOptions;
			return selcacheop;
		}


		/// <summary>
		/// Sums Count over the direct children of the history folder. Returns 0 when the service
		/// has no history folder.
		/// </summary>
		private int CountHistoryEntries()
		{
			int count = 0;
			Bookmark.IBookmarkService ibs = Engine.Services.Get<Bookmark.IBookmarkService>();
			Bookmark.HistoryFolder hf = ibs.Get<Bookmark.HistoryFolder>();
			if (hf != null)
			{
				Bookmark.HistoryFolder curr;

				foreach (var hi in hf.GetChildren())
				{
					curr = hi as Bookmark.HistoryFolder;
					count += curr.Count;
				}
			}
			return count;
		}
	}
}
