/*
 * Configuration section for browsing history, holding whether history is saved and how many items
 * it keeps (defaults false and 20). Setters mark the section dirty only when a value changes, and
 * a changed limit also raises HistoryItemCountLimitChanged. After loading, the History folder
 * behavior is told to clear its options.
 */
using System;
using System.ComponentModel;
using Engine.Configuration;

namespace Engine.Bookmark
{
	[ConfigurationSection(OwnTypeID, "v0.50")]
    public class HistoryOptions : ConfigSectionBase
    {
        #region Const

        public const string OwnTypeID = "HistoryOptions";
        public const bool CDefaultSaveHistory = false;
        public const int CDefaultCountLimit = 20;

        #endregion

        #region Fields

        [DefaultValue(CDefaultSaveHistory)]
        private bool saveHistory = CDefaultSaveHistory;

        [DefaultValue(CDefaultCountLimit)]
        private int historyItemCountLimit = CDefaultCountLimit;

        #endregion

        #region Con-/Destructor

        public HistoryOptions()
        {
            // Sets the section ID to the same OwnTypeID used in the ConfigurationSection
            // attribute.
            base.ID = OwnTypeID;
        }

        #endregion

        #region Properties

        public bool SaveHistory
        {
            get
            {
                return this.saveHistory;
            }
            set
            {
                if (this.saveHistory != value)
                {
                    this.saveHistory = value;
                    base.SetDirty();
                }
            }
        }

        public int HistoryItemCountLimit
        {
            get
            {
                return this.historyItemCountLimit;
            }
            set
            {
                if (this.historyItemCountLimit != value)
                {
                    this.historyItemCountLimit = value;

                    // Falls 0 dann nie history speichern!
                    if (this.historyItemCountLimit < 1)
                    {
                        this.historyItemCountLimit = 0;
                        this.saveHistory = false;
                    }

                    base.SetDirty();
                    // Raised after SetDirty, including when the limit was clamped to 0.
                    if (this.HistoryItemCountLimitChanged != null)
                        this.HistoryItemCountLimitChanged(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Events

        public event EventHandler HistoryItemCountLimitChanged;

        #endregion

        protected override void OnAfterLoadCore()
        {
            base.OnAfterLoadCore();

            // Update History behavior
            var bookmarkService = Services.Get<IBookmarkService>();
            // The cast yields null when the registered behavior is not a HistoryFolderBehavior,
            // and then nothing is cleared.
            var behavior = bookmarkService.GetBehaviorFor<HistoryFolder>() as HistoryFolderBehavior;
            if (behavior != null) behavior.ClearOptions();
        }
    }
}
