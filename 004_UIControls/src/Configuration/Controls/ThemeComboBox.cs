using System;
using System.IO;
using Engine;
using Engine.ApplicationUpdate;
using Engine.Configuration;
using Engine.Plugins;
using Resources;
using UIControls.Controls;
using UIControls.FilePanelControl.Settings;

namespace UIControls.Configuration.Controls
{
	/// <summary>
	/// Advanced combo-box for displaying list of all available themes.
	/// </summary>
	public class ThemeComboBox : GroupComboBox<string>, ITranslatable
	{
		/// <summary>
		/// Only files with this extension in each themes folder are listed, and the file name
		/// without the extension becomes the label.
		/// </summary>
		private const string CThemeFilter = "*.theme";

		private ComboBoxGroupItem officialGroup;
		private ComboBoxGroupItem userGroup;


		/// <summary>
		/// Gets a value indicating whether currently selected item is defined in user theme group.
		/// </summary>
		public Boolean IsSelectedItemInUserGroup
		{
			// Compares by reference, so the group object must survive refills for this to stay
			// correct.
			get { return selectedItem != null && Object.ReferenceEquals(selectedItem.Group, userGroup); }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ThemeComboBox"/> class.
		/// </summary>
		public ThemeComboBox()
		{
			// Lets the list show no selection when the remembered theme is no longer on disk.
			AllowEmpty = true;
		}

		/// <summary>
		/// Translate current instance of control into another language.
		/// </summary>
		public override void Translate()
		{
			// Skipped in the designer, where localized resources are not available.
			if (ResourceHQ.DesignMode) 
				return;
			
			base.Translate();

			// Groups are created only on the first fill, so they may still be null when
			// translation runs first.
			if(officialGroup != null)
				officialGroup.Text = Strings.ThemeConfiguration.ThemeGroup_Main;

			if(userGroup != null)
				userGroup.Text = Strings.ThemeConfiguration.ThemeGroup_User;
		}

		/// <summary>
		/// Resets the content of the control.
		/// </summary>
		public void Reset()
		{
			FillData();
		}

		/// <summary>
		/// Fills the data into control according to located .theme files.
		/// </summary>
		private void FillData()
		{
			// Without the folder service nothing is listed and the existing items are kept.
			ISpecialFolderService specialFolderService = Services.Get<ISpecialFolderService>();
			if (specialFolderService == null)
				return;

			// Read before the items are cleared so the same theme can be reselected after the
			// rescan.
			string currentTheme = this.SelectedItem;
			
			Items.Clear();
			
			// Groups are created once and reused so their identity stays stable for
			// IsSelectedItemInUserGroup.
			if (officialGroup == null)
				officialGroup = new ComboBoxGroupItem(Strings.ThemeConfiguration.ThemeGroup_Main) { Order = 1 };

			if (userGroup == null)
				userGroup = new ComboBoxGroupItem(Strings.ThemeConfiguration.ThemeGroup_User) { Order = 2 };

			Items.Add(officialGroup);
			Items.Add(userGroup);

			string themesPath = specialFolderService.GetSpecialFolder("themes");
			FillThemes(themesPath, officialGroup);
			
			themesPath = specialFolderService.GetSpecialFolder("user_themes");
			FillThemes(themesPath, userGroup);

			SelectedItem = currentTheme;
		}

		/// <summary>
		/// Fills the themes per-group.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="group">The group.</param>
		private void FillThemes(string path, ComboBoxGroupItem group)
		{
			// A missing folder leaves that group empty instead of throwing.
			if (!Directory.Exists(path))
				return;

			string[] themes = Directory.GetFiles(path, CThemeFilter);
			for (int x = 0; x < themes.Length; x++)
			{
				string themeFile = themes[x];
				string themeName = Path.GetFileNameWithoutExtension(themeFile);

				Items.Add(new ComboBoxValueItem(themeName, themeFile) { Group = group });
			}
		}
	}
}
