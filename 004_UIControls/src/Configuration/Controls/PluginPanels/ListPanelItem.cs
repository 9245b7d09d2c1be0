/*
 * Renders one plugin as a row in a plugin list and fills its child controls from the plugin's
 * data. OnPaint draws the logo frame and the bold title. Under the title it draws either the
 * description or an icon with an update-status message, and it puts the version at the right edge.
 * FillData uses the plugin's info, update info and load status to set the web link, show or hide
 * the upgrade icon, and pick the load-status icon. Plugin, logo, title, description and version
 * are not declared here, so they come from the base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Resources;

using Tooltip = UIControls.Tooltip;

using Engine;
using Engine.Plugins;

namespace UIControls.Configuration.Controls.PluginPanels
{
	public class ListPanelItem : PluginPanelItemBase
	{
		private System.Windows.Forms.LinkLabel linkLabel;
		private PictureBox pbUpgradeStatus;
		private PictureBox pbLoadStatus;
		/// <summary>
		/// Tooltip settings tied to pbLoadStatus, which the mouse-enter handler passes to the
		/// tooltip service.
		/// </summary>
		private Tooltip.TooltipSettings ttsLoadStatus;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.pbUpgradeStatus = new System.Windows.Forms.PictureBox();
			this.pbLoadStatus = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbUpgradeStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLoadStatus)).BeginInit();
			this.SuspendLayout();
			// 
			// linkLabel
			// 
			this.linkLabel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.linkLabel.BackColor = System.Drawing.Color.Transparent;
			this.linkLabel.Location = new System.Drawing.Point(323, 21);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(52, 13);
			this.linkLabel.TabIndex = 4;
			this.linkLabel.TabStop = true;
			this.linkLabel.Text = "Link";
			this.linkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// pbUpgradeStatus
			// 
			this.pbUpgradeStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.pbUpgradeStatus.BackColor = System.Drawing.Color.Transparent;
			this.pbUpgradeStatus.Location = new System.Drawing.Point(381, 21);
			this.pbUpgradeStatus.Name = "pbUpgradeStatus";
			this.pbUpgradeStatus.Size = new System.Drawing.Size(16, 16);
			this.pbUpgradeStatus.TabIndex = 5;
			this.pbUpgradeStatus.TabStop = false;
			// 
			// pbLoadStatus
			// 
			this.pbLoadStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.pbLoadStatus.BackColor = System.Drawing.Color.Transparent;
			this.pbLoadStatus.Location = new System.Drawing.Point(381, 3);
			this.pbLoadStatus.Name = "pbLoadStatus";
			this.pbLoadStatus.Size = new System.Drawing.Size(16, 16);
			this.pbLoadStatus.TabIndex = 6;
			this.pbLoadStatus.TabStop = false;
			this.pbLoadStatus.MouseEnter += new System.EventHandler(this.pbLoadStatus_MouseEnter);
			this.pbLoadStatus.MouseLeave += new System.EventHandler(this.pbLoadStatus_MouseLeave);
			// 
			// ListPanelItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.Controls.Add(this.pbLoadStatus);
			this.Controls.Add(this.pbUpgradeStatus);
			this.Controls.Add(this.linkLabel);
			this.Name = "ListPanelItem";
			this.Size = new System.Drawing.Size(400, 40);
			((System.ComponentModel.ISupportInitialize)(this.pbUpgradeStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbLoadStatus)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Ctor

		public ListPanelItem()
		{
			InitializeComponent();

			// This must come after InitializeComponent, because pbLoadStatus is null until then. A
			// shown tooltip hides after 30 seconds.
			ttsLoadStatus = new Tooltip.TooltipSettings(pbLoadStatus);
			ttsLoadStatus.HidingTime = new TimeSpan(0, 0, 30);
		}
		#endregion

		#region Painting & updating

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			// рисуем иконку
			g.DrawRectangle(Pens.Black, 3, 3, 33, 33);
			// The fill starts one pixel inside the 33-pixel black frame, so the border stays
			// visible around the 32x32 logo. The default plugin logo is drawn when logo is null.
			g.FillRectangle(Brushes.White, 4, 4, 32, 32);
			g.DrawImage((logo == null)? Images.Plugin_DefaultLogo_32 : logo, new Rectangle(4, 4, 32, 32));

			SizeF sz;
			StringFormat drawFormat = new StringFormat();
			// Ellipsis trimming cuts a long title or description with an ellipsis inside its box
			// instead of letting it run under the version and the icons.
			drawFormat.Trimming = StringTrimming.EllipsisCharacter;

			// заголовок
			using (Font font = new Font(Font, FontStyle.Bold))
			{
				// The title starts at x=42, just right of the icon frame that ends at 36. Its
				// width is Width-150, for example 250 pixels on the default 400-pixel-wide row.
				g.DrawString(title, font, Brushes.Black, new RectangleF(42, 3, Width - 150, 14), drawFormat);
			}
			// описание
			if (Plugin.StatusUpdate == PluginStatusUpdateType.None)
				g.DrawString(description, Font, Brushes.Black, new RectangleF(42, 21, Width - 125, 14), drawFormat);
			else
			{
				// For a StatusUpdate value outside the four cases below, img stays null and msg
				// stays empty, and those values are what PaintImageText receives.
				Image img = null;
				string msg = string.Empty;
				switch (Plugin.StatusUpdate)
				{
					case PluginStatusUpdateType.Enabled:
						img = Images.SignInfo_16;
						msg = Strings.PluginMainConfiguration.UpdateStatus_Enabled;
						break;
					case PluginStatusUpdateType.Disabled:
						img = Images.SignStop_16;
						msg = Strings.PluginMainConfiguration.UpdateStatus_Disabled;
						break;
					case PluginStatusUpdateType.NewlyInstalled:
						img = Images.SignSuccess_16;
						msg = Strings.PluginMainConfiguration.UpdateStatus_NewlyInstalled;
						break;
					case PluginStatusUpdateType.Uninstalled:
						img = Images.SignError_16;
						msg = Strings.PluginMainConfiguration.UpdateStatus_Uninstalled;
						break;
				}
				// The status line takes the same place as the description at y=21, but it is 150
				// pixels narrower than the row rather than 125.
				PaintImageText(g, img, msg, new Rectangle(42, 21, Width - 150, 14), new Padding(0, 0, 3, 0), new Padding(0, 1, 0, 0), Color.Black);
			}

			// The version is never trimmed. It is measured so that it can be right-aligned
			// exactly.
			drawFormat.Trimming = StringTrimming.None;
			sz = g.MeasureString(version, Font);
			float dy = sz.Height / 2;
			// The text is centred on y=10 and ends 25 pixels from the right edge. With a 13-pixel
			// font height, dy=6.5, so the box starts at 3.5. On a 400-pixel row the right edge is
			// at 375, clear of the status icons at x=381.
			g.DrawString(version, Font, Brushes.Black, new RectangleF(Width - 25 - sz.Width, 10 - dy, sz.Width, 10 + dy), drawFormat);
		}

		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			base.OnInvalidated(e);
			// The child picture boxes have transparent backgrounds painted from this control, so
			// they are invalidated as well and their icons redraw together with the row.
			pbLoadStatus.Invalidate();
			pbUpgradeStatus.Invalidate();
		}

		protected override void FillData()
		{
			base.FillData();

			// ссылка на страницу плагина
			PluginInfoBase info = Plugin.Get<PluginInfoBase>();
			// With no info object, the link label keeps whatever visibility it already had.
			if (info != null)
			{
				if (info.WebPage == null || string.IsNullOrEmpty(info.WebPage.AbsoluteUri))
					linkLabel.Visible = false;
				else
				{
					// The links are cleared first, so repeated FillData calls leave a single link.
					// That link spans the whole label text and carries the URI that
					// linkLabel_LinkClicked reads back.
					linkLabel.Links.Clear();
					linkLabel.Links.Add(0, linkLabel.Text.Length, info.WebPage.AbsoluteUri);
					linkLabel.Visible = true;
				}
			}

			// статус обновления
			PluginUpdateInfo pluginUpdate = Plugin.Get<PluginUpdateInfo>();
			// With no update info, pbUpgradeStatus keeps its current visibility. The visible flag
			// is applied only when update info exists.
			bool visible = true;
			if (pluginUpdate != null)
			{
				// подписываемся на изменения
				pluginUpdate.StateChanged += new EventHandler<PluginUpdateInfo.StateChangedEventArgs>(pluginUpdate_StateChanged);
				// The upgrade icon shows only for Downloading, Installing and UpdateFail.
				// Every other state hides it.
				switch (pluginUpdate.State)
				{
					case PluginUpdateInfo.StateType.Downloading:
						break;
					case PluginUpdateInfo.StateType.Installing:
						break;
					case PluginUpdateInfo.StateType.UpdateFail:
						break;
					case PluginUpdateInfo.StateType.HasNewVersion:
					case PluginUpdateInfo.StateType.Downloaded:
					case PluginUpdateInfo.StateType.Installed:
					default:
						visible = false;
						break;
				}
				pbUpgradeStatus.Visible = visible;
			}

			ITooltipService ttsService = Services.Get<ITooltipService>();
			// Both error statuses share the error icon. Any status not listed here clears the
			// image.
			switch (Plugin.Status)
			{
				case PluginStatus.Loaded:
					pbLoadStatus.Image = Images.Plugin_LoadOK_16;
					break;
				case PluginStatus.ErrorDuringUsage:
				case PluginStatus.ErrorDuringLoad:
					pbLoadStatus.Image = Images.SignError_16;
					break;
				case PluginStatus.Warnings:
					pbLoadStatus.Image = Images.Plugin_LoadWarning_16;
					break;
				case PluginStatus.Disabled:
					pbLoadStatus.Image = Images.Plugin_Disabled_16;
					break;
				default:
					pbLoadStatus.Image = null;
					break;
			}
		}

		private void pluginUpdate_StateChanged(object sender, PluginUpdateInfo.StateChangedEventArgs e)
		{
		}

		private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// LinkData is the AbsoluteUri stored by FillData. Nothing happens when it is missing
			// or empty.
			string url = e.Link.LinkData as string;
			if (string.IsNullOrEmpty(url))
				return;

			string path = e.Link.LinkData as string;
			// Only a well-formed absolute URI is passed to Process.Start.
			if (!string.IsNullOrEmpty(path) && Uri.IsWellFormedUriString(path, System.UriKind.Absolute))
				System.Diagnostics.Process.Start(path);
		}

		#endregion

		#region Переключение включенности плагина
		/// <summary>
		/// A new tooltip item is built on each hover and shown through the shared tooltip service
		/// with ttsLoadStatus, so it uses the 30-second hiding time.
		/// </summary>
		private void pbLoadStatus_MouseEnter(object sender, EventArgs e)
		{
			Tooltip.TextTooltipItem ttsItem = new Tooltip.TextTooltipItem();
			ttsItem.Image = Images.Plugin_LoadOK_16;
			ttsItem.ImageMargin = new Padding(2, 0, 0, 1);
			ttsItem.TextMargin = new Padding(0, 2, 0, 0);
			ttsItem.Text = "BlahBlah";
			ITooltipService ttsService = Services.Get<ITooltipService>();
			ttsService.ShowTooltip(ttsLoadStatus, ttsItem);
		}
		private void pbLoadStatus_MouseLeave(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
