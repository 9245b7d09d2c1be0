/*
 * Stores four file panel display flags as a configuration section, and each setter marks the
 * section dirty only on a real change. GetFileListViewBehavior fetches the section with ID
 * OwnTypeID from the registered IConfigService, and when none is found creates one with the field
 * defaults and adds it to the main settings.
 */
using System.ComponentModel;
using Engine;
using Engine.Configuration;

namespace UIControls.FilePanelControl.Settings
{
	/// <summary>
	/// Provides a configuration section for the file panel's behavior.
	/// </summary>
	[ConfigurationSection("FilePanelBehavior", "v0.50")]
	public class FilePanelBehaviorSettings : ConfigSectionBase
	{
		/// <summary>
		/// Assigned to ID in the constructor and used as the lookup key in GetFileListViewBehavior.
		/// </summary>
		public const string OwnTypeID = "FilePanelBehavior";

		[DefaultValue(true)]
		private bool displayAttributeIcons = true;
		public bool DisplayAttributeIcons
		{
			get { return displayAttributeIcons; }
			set
			{
				// Returning early on an equal value keeps an unchanged setting from marking the
				// section dirty.
				if (displayAttributeIcons == value)
					return;
				displayAttributeIcons = value;
				SetDirty();
			}
		}

		[DefaultValue(true)]
		private bool showSquareBracketsToFolders = true;
		public bool ShowSquareBracketsToFolders
		{
			get { return showSquareBracketsToFolders; }
			set
			{
				if (showSquareBracketsToFolders == value)
					return;
				showSquareBracketsToFolders = value;
				SetDirty();
			}
		}

		[DefaultValue(false)]
		private bool showHiddenItems = false;
		public bool ShowHiddenItems
		{
			get { return showHiddenItems; }
			set
			{
				if (showHiddenItems == value)
					return;
				showHiddenItems = value;
				SetDirty();
			}
		}

		[DefaultValue(true)]
		private bool showScrollBarMarks = true;
		public bool ShowScrollBarMarks
		{
			get { return showScrollBarMarks; }
			set
			{
				if (showScrollBarMarks == value)
					return;
				showScrollBarMarks = value;
				SetDirty();
			}
		}

		public FilePanelBehaviorSettings()
		{
			ID = OwnTypeID;
		}

		public static FilePanelBehaviorSettings GetFileListViewBehavior()
		{
			var configService = Services.Get<IConfigService>();
			FilePanelBehaviorSettings section = configService.FindSection<FilePanelBehaviorSettings>(OwnTypeID);
			if (section == null)
			{
				section = new FilePanelBehaviorSettings();
				// A freshly created section keeps the field defaults and is registered so the
				// settings hold it from then on.
				configService.MainSettings.AddConfigSection(section);
			}
			return section;
		}
	}
}
