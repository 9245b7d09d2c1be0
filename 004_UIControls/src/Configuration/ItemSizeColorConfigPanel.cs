/*
 * Configuration panel for size-based item coloring, where a checkbox turns it on and two color
 * pickers set the small and large size colors. A sample list shows size ranges in the colors they
 * would get. ResetCore loads the values from the ItemColorSettings section and rebuilds the
 * sample, and ApplyCore writes them back and raises a theme change notification. flag_FillingData
 * keeps these loads from marking the panel as changed.
 */
using System;
using System.Windows.Forms;

using BelbeFen;
using Engine;
using Engine.Configuration;
using Resources;
using UIControls.Properties;

namespace UIControls.Configuration
{
	public partial class ItemSizeColorConfigPanel : ConfigPanelBase
	{
		/// <summary>
		/// True only while ResetCore assigns the controls, so the change events this raises do not
		/// set IsChanged.
		/// </summary>
		private bool flag_FillingData = false;

		public ItemSizeColorConfigPanel()
		{
			InitializeComponent();
			// Removes the designer's placeholder rows, which carry no size Tag; FillList adds the
			// real rows.
			lvGroups.Items.Clear();
		}

		public ItemSizeColorConfigPanel(string id)
			: this()
		{
			this.ID = id;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			{
				IPanelService ps = Services.Get<IPanelService>();
				var filePanel = ps.ActivePanel as FilePanel;
				// If the active panel is a FilePanel, the sample copies its resized background
				// image, back color (forced opaque, alpha 255) and text color; otherwise the
				// designer defaults stay.
				if(filePanel != null)
				{
					lvGroups.BackgroundImage = Helper.ResizeImageFast(filePanel.FileListView.Appearance.BackgroundImage,
																														lvGroups.Size);
					lvGroups.BackgroundImageTiled = false;
					lvGroups.BackColor = System.Drawing.Color.FromArgb(255, filePanel.FileListView.Appearance.BackColor);
					lvGroups.ForeColor = filePanel.FileListView.Appearance.TextColor;
				}
			}

		}

		private void colorPicker_ColorChanged(object sender, ColorEventArgs e)
		{
			ResetSampleColors();
			if(!flag_FillingData)
				IsChanged = true;
		}

		private void checkBoxAllowSizeColoring_CheckedChanged(object sender, EventArgs e)
		{
			if(!flag_FillingData)
				IsChanged = true;
		}

		private void ResetSampleColors()
		{
			// The list is empty until the first FillList, so there is nothing to recolor yet.
			if(lvGroups.Items.Count < 1)
				return;
			for(int i = 0; i < lvGroups.Items.Count; i++)
			{
				var item = lvGroups.Items[i];
				item.ForeColor = Helper.GetColorForSize((long)item.Tag, cpSmallSize.Color, cpLargeSize.Color);
			}
		}

		protected override bool ApplyCore()
		{
			IConfigService cs = Services.Get<IConfigService>();

			var configSection = cs.FindSection<ItemColorSection>("ItemColorSettings");
			configSection.AllowSizeColoring = checkBoxAllowSizeColoring.Checked;
			configSection.SizeColorSmall = cpSmallSize.Color;
			configSection.SizeColorLarge = cpLargeSize.Color;

			DoThemeChangedNotification(true, null);

			return true;
		}

		protected override void ResetCore()
		{
			flag_FillingData = true;

			IConfigService cs = Services.Get<IConfigService>();

			var configSection = cs.FindSection<ItemColorSection>("ItemColorSettings");
			checkBoxAllowSizeColoring.Checked = configSection.AllowSizeColoring;
			cpSmallSize.Color = configSection.SizeColorSmall;
			cpLargeSize.Color = configSection.SizeColorLarge;
			FillList();

			flag_FillingData = false;
		}

		public override void Translate()
		{
			base.Translate();

			groupLineColors.Text  = Strings.ItemSizeColorConfiguration.ColorsGroup;
			lColorLabelSmall.Text = Strings.ItemSizeColorConfiguration.ColorSmall;
			lColorLabelLarge.Text = Strings.ItemSizeColorConfiguration.ColorLarge;
			groupLineSample.Text  = Strings.ItemSizeColorConfiguration.SampleGroup;
			chGroups.Text         = Strings.ItemSizeColorConfiguration.ColorZones;
		}

		private void FillList()
		{
			lvGroups.Items.Clear();
			string[]	names	= new string[]{
																		"         .. 1 KB",
																		"1 KB .. 1 MB",
																		"1 MB .. 1 GB",
																		"1 GB .. 1 TB",
																		"1 TB .. "
																	};
			// Each row's Tag is a sample size, starting at 2 and multiplied by 1024 per row: 2,
			// 2048, 2097152, 2147483648 and 2199023255552, one size inside each named range.
			long	range	= 2;

			for(int i = 0; i < names.Length; i++)
			{
				var item = new ListViewItem(names[i]);
				item.Tag  = range;
				item.ForeColor = Helper.GetColorForSize(range, cpSmallSize.Color, cpLargeSize.Color);
				lvGroups.Items.Add(item);

				range *= 1024;
			}
		}
	}
}
