/*
 * Builds a toolstrip for a file panel that shows the panel's current folder path and a
 * right-aligned filter drop-down. Both items are registered as panel attachments through
 * IPanelService. CreateToolStrip subscribes to the panel's CurrentFolderChanged event and calls
 * the handler once so the label starts on the current folder. Destroy removes that subscription.
 * The handler finds the label through the attachment service using the sender panel, so a single
 * factory instance can serve several panels.
 */
using System;
using System.Windows.Forms;

using Engine;

namespace UIControls.ToolStrips
{
	class CurrentPathToolStripFactory : IToolStripFactory
	{
		#region Constants

		public const string CTypeID = "CurrentPathToolStrip";

		#endregion

		#region IToolStripFactory Members

		public ToolStrip CreateToolStrip(ToolStripSettings settings)
		{
			// Returns null for settings that belong to another strip type, for settings that are
			// not panel settings, and when the panel or folder view is missing.
			if (settings == null) return null;
			if (settings.TypeID != CTypeID) return null;
			if (!(settings is PanelToolStripSettings)) return null;

			PanelToolStripSettings pts = (PanelToolStripSettings)settings;

			if (pts.Panel == null || pts.FolderView == null) return null;

			IPanelService panelService = Services.Get<IPanelService>();

			ToolStrip ts = new ToolStrip();
			ts.Tag = settings;
			ts.GripStyle = ToolStripGripStyle.Hidden;
			ts.Stretch = true;
			ts.Location = settings.Location;
			ts.CanOverflow = false;

			ToolStripPathLabel label = new ToolStripPathLabel();
			// This initial text is replaced by the direct handler call below whenever the panel is
			// a FilePanel with a non-empty current folder.
			label.Text = @"C:\";
			panelService.AddAttachment(pts.Panel, PanelAttachmentType.CurrentPathLabel, label);
			ts.Items.Add(label);

			ToolStripFilterDropDownButton filterDD = new ToolStripFilterDropDownButton();
			filterDD.Alignment = ToolStripItemAlignment.Right;
			filterDD.TextChanged += filterDD_TextChanged;
			filterDD.ToolTipTextID = "filterDropDown";
			// Left null when the panel does not implement IFilterableView.
			filterDD.FilterableViewControl = pts.Panel as IFilterableView;
			panelService.AddAttachment(pts.Panel, PanelAttachmentType.FilterDropDown, filterDD);
			ts.Items.Add(filterDD);

			settings.ToolStrip = ts;
			settings.PreventAppearanceEventsSubscription = true;
			IFolderView iFolderView = pts.Panel as IFolderView;
			if (iFolderView != null)
			{
				iFolderView.CurrentFolderChanged += Panel_CurrentFolderChanged;
				// Called directly so the label shows the folder at creation instead of waiting for
				// the next folder change.
				Panel_CurrentFolderChanged(iFolderView,
					new FolderChangeEventArgs(iFolderView.CurrentFolder));
			}

			return ts;
		}

		public ToolStripMenuItem CreateMenuItem(ToolStripSettings settings)
		{
			return null;
		}

		public void NotifyInstalled(ToolStripSettings settings, Form form) { }
		public void Destroy(ToolStripSettings settings)
		{
			// Expects non-null PanelToolStripSettings; any other settings type fails at this cast
			// with InvalidCastException.
			PanelToolStripSettings pts = (PanelToolStripSettings)settings;
			if (pts.Panel == null || pts.FolderView == null) return;
			IFolderView iFolderView = pts.Panel as IFolderView;
			if (iFolderView != null) iFolderView.CurrentFolderChanged -= Panel_CurrentFolderChanged;
		}

		#endregion

		#region FilterDropDown handling

		private void filterDD_TextChanged(object sender, EventArgs e)
		{
			ToolStripItem tsi = sender as ToolStripItem;
			// Lays out the owning strip again so it adjusts to the button's new text width.
			if (tsi != null) tsi.Owner.PerformLayout();
		}

		#endregion

		#region Panel events handling

		private void Panel_CurrentFolderChanged(IFolderView sender, FolderChangeEventArgs arg)
		{
			// An empty folder leaves the label unchanged, and senders that are not a FilePanel are
			// ignored.
			if (string.IsNullOrEmpty(arg.Folder)) return;
			FilePanel panel = sender as FilePanel;
			if (panel == null) return;

			IPanelService ps = Services.Get<IPanelService>();
			ToolStripPathLabel label = ps.GetAttachment(panel, PanelAttachmentType.CurrentPathLabel)
				as ToolStripPathLabel;
			if (label != null) label.Text = arg.Folder;
		}

		#endregion
	}
}
