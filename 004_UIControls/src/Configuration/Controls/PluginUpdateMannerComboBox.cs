/*
 * Combo box listing plugin update manners with localized captions, where the install-automatically
 * entry is added only while AllowInstallAutomaticallyShowUp is true. Translate, run by the
 * constructor, rebuilds the list between BeginUpdate and EndUpdate and keeps the current
 * selection.
 */
using System;
using Engine.ApplicationUpdate;
using Resources;
using UIControls.Controls;

namespace UIControls.Configuration.Controls
{
	internal class PluginUpdateMannerComboBox : AdvancedComboBox<UpdateManner>, ITranslatable
	{
		#region Public properties
		/// <summary>
		/// Gets or sets a value indicating whether selecting <see cref="UpdateManner.InstallAutomatically"/> item is allowed.
		/// </summary>
		public Boolean AllowInstallAutomaticallyShowUp { get { return allowInstallAutomaticallyShowUp; } set { allowInstallAutomaticallyShowUp = value; } }
		#endregion

		#region Private variables
		/// <summary>
		/// Defaults to true, so the constructor's Translate call adds all four entries. A new value
		/// is only read by the next Translate call.
		/// </summary>
		private Boolean allowInstallAutomaticallyShowUp = true;
		#endregion

		public PluginUpdateMannerComboBox()
		{
			Translate();
		}

		public void Translate()
		{
			if (ResourceHQ.DesignMode) 
				return;

			BeginUpdate();

			UpdateManner currentItem = SelectedItem;
			
			Items.Clear();
			
			Items.Add(new ComboBoxItem(Strings.Enums.PluginUpdateManner_DontCheck,
				UpdateManner.DontCheck));

			Items.Add(new ComboBoxItem(Strings.Enums.PluginUpdateManner_WarnOnly,
				UpdateManner.WarnOnly));

			Items.Add(new ComboBoxItem(Strings.Enums.PluginUpdateManner_DownloadOnly,
				UpdateManner.Download));

			if (allowInstallAutomaticallyShowUp)
				Items.Add(new ComboBoxItem(Strings.Enums.PluginUpdateManner_InstallAutomatically,
					UpdateManner.InstallAutomatically));

			SelectedItem = currentItem;

			EndUpdate();
		}
	}
}
