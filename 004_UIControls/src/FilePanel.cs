/*
 * Wraps an inner FileListView in a ToolStripContainer and forwards almost every view, selection,
 * action and folder member straight to it. Anything attached to the panel, such as the special tab
 * panel or its open-state image, is looked up through IPanelService with this panel as the key
 * instead of being stored here. The view is set through the internal FileListView setter, which
 * also routes the view's drag events back out as this panel's own. When the view is removed from
 * ContentPanel, those subscriptions are dropped and the field is cleared. After that, every
 * forwarding member needs a new view to be assigned before it is used again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Engine;
using Engine.DataItems;
using Engine.Operations;
using Engine.Tasks;

using Resources;

using UIControls.Controls;
using UIControls.FilePanelControl;
using UIControls.FilePanelControl.Settings;
using UIControls.SpecialPanel;

namespace UIControls
{
	/// <summary>
	/// A FilePanel is a panel containing the thumbnail view 
	/// among with some additional optional content, like thumbnail setup toolbar etc.
	/// This class also provides to components of the thumbnail view.
	/// Thus FilePanel class is a wrapper around an inner thumbnail view,
	/// handling the rest of the panel's parts.
	/// </summary>
	public class FilePanel : ToolStripContainer, IActionSource, IDragSource, IFocusable,
		IFolderViewWithActiveItem, IFolderView, IFilterableView, IMultiSelectView, IPostOperationTaskHandler, ITranslatable, IThemeChangeSensitive
	{
		/// <summary>
		/// Null until the internal setter runs, and set back to null when ContentPanel removes the
		/// view.
		/// </summary>
		private FileListView fileListView = null;
		public FileListView FileListView
		{
			get
			{
				return fileListView;
			}
			// Subscribing here makes drags over the inner view reach handlers attached to the
			// panel itself.
			internal set
			{
				fileListView = value;
				fileListView.DragOver += fileListView_DragOver;
				fileListView.DragDrop += fileListView_DragDrop;
			}
		}

		/// <summary>
		/// Looked up on every get; the result is null when there is no SpecialTabPanel attachment
		/// or it is not a SpecTabPanel.
		/// </summary>
		public SpecTabPanel SpecTabPanel
		{
			get
			{
				IPanelService panelService = Services.Get<IPanelService>();
				return panelService.GetAttachment(this, PanelAttachmentType.SpecialTabPanel) as SpecTabPanel;
			}
		}

		public FilePanel()
		{
			Margin = new Padding(0); // Workaround for docking properly.
			// Lets the panel release its view reference and drag subscriptions when the view
			// leaves the content panel.
			ContentPanel.ControlRemoved +=
				new ControlEventHandler(ContentPanel_ControlRemoved);
		}

		void ContentPanel_ControlRemoved(object sender, ControlEventArgs e)
		{
			// Only the removal of the current view triggers cleanup; removing any other control is
			// ignored.
			if (!ReferenceEquals(e.Control, fileListView)) return;
			fileListView.DragOver -= fileListView_DragOver;
			fileListView.DragDrop -= fileListView_DragDrop;
			fileListView = null;
		}

		private void fileListView_DragDrop(object sender, DragEventArgs e)
		{
			// Raises the panel's own DragDrop with the same event arguments, so callers can handle
			// drops on the panel without knowing about the inner view.
			OnDragDrop(e);
		}
		private void fileListView_DragOver(object sender, DragEventArgs e)
		{
			OnDragOver(e);
		}

		#region IDragSource Members

		public bool IsDragging
		{
			get { return fileListView.IsDragging; }
		}

		#endregion

		#region IFocusable Members

		public void FocusTarget()
		{
			fileListView.Focus();
		}

		#endregion

		#region IFolderViewWithActiveItem Members

		public IZenItem ActiveItem
		{
			get { return fileListView.ActiveItem; }
		}
		/// <summary>
		/// Handlers are attached to whichever view is present at subscription time, so they stay
		/// with that view object if it is later replaced.
		/// </summary>
		public event ItemChangeEventHandler ActiveItemChanged
		{
			add { fileListView.ActiveItemChanged += value; }
			remove { fileListView.ActiveItemChanged -= value; }
		}
		public void SetActiveItem(IZenItem item)
		{
			fileListView.SetActiveItem(item);
		}
		public void SetActiveItem(string fullpath)
		{
			fileListView.SetActiveItem(fullpath);
		}

		#endregion

		#region IFolderView Members

		public string CurrentFolder
		{
			get
			{
				return fileListView.CurrentFolder;
			}
		}
		public event FolderChangeEventHandler CurrentFolderChanged
		{
			add { fileListView.CurrentFolderChanged += value; }
			remove { fileListView.CurrentFolderChanged -= value; }
		}
		public void RefreshContent()
		{
			fileListView.RefreshContent();
		}
		public void NavigateTo(string folder)
		{
			fileListView.NavigateTo(folder);
		}

		#endregion

		#region IFilterableView Members

		public void ApplyFilter(string filterPattern)
		{
			fileListView.ApplyFilter(filterPattern);
		}

		#endregion

		#region IActionSource Members

		public bool CanDoSingleItemAction(SingleItemActionContext context)
		{
			return fileListView.CanDoSingleItemAction(context);
		}
		public bool CanDoButtonAction(ButtonActionContext context)
		{
			return fileListView.CanDoButtonAction(context);
		}
		public bool CanDoGeneralAction(GeneralActionContext context)
		{
			return fileListView.CanDoGeneralAction(context);
		}

		#endregion

		#region IMultiSelectView Members

		public bool SelectionAdd(IZenItem item)
		{
			return fileListView.SelectionAdd(item);
		}
		public void SelectionAdd(IEnumerable<IZenItem> itemsToSelect)
		{
			fileListView.SelectionAdd(itemsToSelect);
		}
		public void SelectionRemove(IZenItem item)
		{
			fileListView.SelectionRemove(item);
		}
		public void SelectionRemove(IEnumerable<IZenItem> itemsToDeselect)
		{
			fileListView.SelectionRemove(itemsToDeselect);
		}
		public void SelectionClear()
		{
			fileListView.SelectionClear();
		}
		public void SelectEverything()
		{
			fileListView.SelectEverything();
		}
		public void SelectionInvert()
		{
			fileListView.SelectionInvert();
		}
		public void SelectPattern(bool select, string pattern)
		{
			fileListView.SelectPattern(select, pattern);
		}

		#endregion
		
		#region IPostOperationTaskHandler Members

		public void AddPostOperationTask(PostOperationTaskBase postOperationTask)
		{
			fileListView.AddPostOperationTask(postOperationTask);
		}

		#endregion

		#region ITranslatable Members

		/// <summary>
		/// The view is translated first. After that, each panel attachment that implements
		/// ITranslatable is translated, and any other attachment is skipped.
		/// </summary>
		public void Translate()
		{
			fileListView.Translate();
			IPanelService ps = Services.Get<IPanelService>();
			foreach (object o in ps.GetAttachments(this))
			{
				ITranslatable t = o as ITranslatable;
				if (t != null) t.Translate();
			}
		}

		#endregion

		/// <summary>
		/// Re-themes the view, then the special tab panel if it is present. It then recolors the
		/// open-panel state image from the current SpecialPanelAppearance, skipping it when that
		/// attachment is missing.
		/// </summary>
		public void ThemeChanged()
		{
			FileListView.ThemeChanged();
			IPanelService ps = Services.Get<IPanelService>();
			SpecTabPanel stp = ps.GetAttachment(this, PanelAttachmentType.SpecialTabPanel) as SpecTabPanel;
			if (stp != null) stp.ThemeChanged();
			StateImage si = ps.GetAttachment(this,
				PanelAttachmentType.OpenSpecialTabPanel) as StateImage;
			if (si != null)
			{
				SpecialPanelAppearance app = SpecialPanelAppearance.Get();
				si.RecolorImages(app.TabMouseOverBackColor, true);
				si.BackColor = app.BorderColor;
				// Alpha 100 out of 255 makes the hover color a roughly 39% opaque version of
				// TabMouseOverBackColor.
				si.MouseOverColor = Color.FromArgb(100, app.TabMouseOverBackColor);
			}
		}
	}
}
