/*
 * Provides a one-row command bar: a 16-pixel icon label and a command combo box that stretches
 * over the width its parent's row leaves free. While nothing is typed, the box shows the active
 * folder view's current folder in gray together with that folder's icon. The constructor's
 * subscription to ActivePanelChanged and the per-view CurrentFolderChanged handler keep that path
 * current. Focusing the box swaps in the typed text and opens a tooltip with the path; losing
 * focus keeps what was typed, hides the tooltip and hands focus back to the active panel. Enter
 * passes the text to the command line interpreter and files it in the drop-down history.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using UIControls.DataItem;
using UIControls.Tooltip;

namespace UIControls.ToolStrips.CommandBar {
	public class ToolStripCommandBar : ToolStrip {

		#region Controls

		private ToolStripLabel tslImage = null;

		private ToolStripComboBox tscbCommand = null;

		#endregion

		/// <summary>
		/// Parent whose Resize and Layout events, and whose form's Deactivate, are hooked; it is
		/// kept so they can be unhooked when the parent changes.
		/// </summary>
		private Control currentParent = null;
		/// <summary>
		/// Folder view of the active panel whose CurrentFolderChanged is hooked; null when the
		/// active panel is not a folder view.
		/// </summary>
		private IFolderView currentFolderView = null;

		public ToolStripComboBox ComboBoxItem {
			get {
				return tscbCommand;
			}
		}
		
		private TooltipSettings tooltip = null;
		/// <summary>
		/// Item of the open tooltip: non-null means the tooltip is shown, and DisplayPath updates
		/// its text. It is cleared when the box loses focus.
		/// </summary>
		private TextTooltipItem ttItem = null;
		/// <summary>
		/// Set while the tooltip opens: Mono focuses every newly shown form, and the focus it takes
		/// from the combo box then is no leaving of the bar.
		/// </summary>
		private bool openingTooltip = false;
		
		/// <summary>
		/// Text the user typed, kept across focus changes; empty means the box shows the current
		/// path instead.
		/// </summary>
		private string writtenText = string.Empty;
		public string WrittenText {
			get {
				return writtenText;
			}
			set {
				writtenText = value;
				if (string.IsNullOrEmpty(writtenText))
					DisplayPath();
				else
					DisplayWrittenText();
			}
		}

        /// <summary>
        /// Joins with one space: "copy" plus "a.txt" gives "copy a.txt", while "copy " gets no
        /// second space. On an empty buffer it goes through WrittenText, which shows the text.
        /// </summary>
        public void AppendToWrittenText(string text) {
            if (string.IsNullOrEmpty(text)) return;
            if (string.IsNullOrEmpty(writtenText)) WrittenText = text;
            else {
                if (!writtenText.EndsWith(" ")) writtenText += " ";
                writtenText += text;
                DisplayWrittenText();
            }
        }

		
		#region Constructors

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public ToolStripCommandBar() : base() {
			AutoSize = false;
			Padding = new Padding(0, 2, 0, 3);
			Initialize();
			TabStop = false;
			// Height fits the combo box plus the vertical padding of 2 + 3 pixels.
			Size = new Size(200, tscbCommand.Height + Padding.Vertical);
            // No path is shown until the first ActivePanelChanged sets currentFolderView.
            Engine.Services.Get<IPanelService>().ActivePanelChanged += PanelService_ActivePanelChanged;
		}
		
		#endregion
		
		#region Event Handler Methods

        #region OwnerForm Deactivate

        /// <summary>
        /// Moves the Resize, Layout and form Deactivate handlers from the old parent to the new
        /// one, then sizes the bar at once for the new parent.
        /// </summary>
        protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			if (currentParent != null) {
				currentParent.Resize -= Parent_Resize;
				currentParent.Layout -= Parent_Layout;
                Form form = currentParent.FindForm();
                if (form != null) form.Deactivate -= OwnerForm_Deactivate;
            }
			currentParent = null;
			if (Parent != null) {
				currentParent = Parent;
				currentParent.Resize += Parent_Resize;
                currentParent.Layout += Parent_Layout;
                Parent_Resize(this, e);
                Form form = Parent.FindForm();
                if (form != null) form.Deactivate += OwnerForm_Deactivate;
            }
        }

        private void OwnerForm_Deactivate(object sender, EventArgs e) {
            // Runs the lost-focus cleanup when the form is deactivated while the box holds focus:
            // typed text saved, tooltip hidden, path shown again.
            if (tscbCommand.ComboBox.Focused) CommandComboBox_LostFocus(sender, e);
        }

        #endregion
		
        #region ActivePanelChanged

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void PanelService_ActivePanelChanged(object sender, EventArgs e) {
            // Moves the folder-change handler to the new active panel; if that panel is not a
            // folder view, the box keeps its last contents.
            if (currentFolderView != null) currentFolderView.CurrentFolderChanged -= CurrentFolderView_CurrentFolderChanged;
            IPanelService panelService = Engine.Services.Get<IPanelService>();
            currentFolderView = panelService.ActivePanel as IFolderView;
            if (currentFolderView != null) {
                currentFolderView.CurrentFolderChanged += CurrentFolderView_CurrentFolderChanged;
                DisplayPath(currentFolderView.CurrentFolder);
            }
        }

        #endregion

        #region CurrentFolderChanged

        private void CurrentFolderView_CurrentFolderChanged(IFolderView sender, FolderChangeEventArgs arg) {
            DisplayPath();
        }

        #endregion

        #region GotFocus

        private void CommandComboBox_GotFocus(object sender, EventArgs e) {
			DisplayWrittenText();
            // The tooltip is open already when the keyboard comes back to the bar from it.
            if (ttItem != null) return;
            openingTooltip = true;
            Engine.Services.Get<ITooltipService>().ShowTooltip(tooltip, GetToolTipItem());
            openingTooltip = false;
            // The keyboard stays in the bar: it is taken back once this focus change is done.
            if (!tscbCommand.ComboBox.Focused) BeginInvoke(new MethodInvoker(() => tscbCommand.ComboBox.Focus()));
		}

		#endregion

		#region LostFocus

		private void CommandComboBox_LostFocus(object sender, EventArgs e) {
			if (openingTooltip) return;
			// What the user left in the box (not the gray path) is kept as typed text for the next focus.
			if (tscbCommand.ForeColor != Color.Gray) writtenText = tscbCommand.ComboBox.Text;
			
			//prepare for next fresh focus
			ttItem = null;
			IPanelService panelService = Engine.Services.Get<IPanelService>();
			ITooltipService tooltipService = Engine.Services.Get<ITooltipService>();
			tooltipService.HideTooltip(tooltip);
			// DisplayPath only writes the path when writtenText is empty, so typed text stays
			// visible.
			DisplayPath();
			Control panel = panelService.ActivePanel;
			if (panel != null) {
				// Returns the keyboard to the active panel, through FocusTarget when the panel
				// provides one.
				if (panel is IFocusable) ((IFocusable) panel).FocusTarget();
				else panel.Focus();
			}
		}

		#endregion

		#region KeyDown

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void CommandComboBox_KeyDown(object sender, KeyEventArgs e) {
            // Enter runs the command only when the drop-down is closed and the text is not empty.
            if (e.KeyCode == Keys.Return) {
                if (tscbCommand == null) return;
                if (tscbCommand.ComboBox.DroppedDown) return;
                string text = tscbCommand.Text;
                if (string.IsNullOrEmpty(text)) return;
                ICommandLineInterpreter cli = Engine.Services.Get<ICommandLineInterpreter>();
                cli.RunCommand(text);
                // History is newest first and holds at most 100 entries: a new command goes to
                // index 0, a repeated one is neither added again nor moved, and a 101st entry is
                // dropped.
                if (!tscbCommand.ComboBox.Items.Contains(text)) tscbCommand.ComboBox.Items.Insert(0, text);
                if (tscbCommand.ComboBox.Items.Count > 100) tscbCommand.ComboBox.Items.RemoveAt(100);
                // Clears the buffer and the box so the next command starts empty; suppressing the
                // key keeps the combo box from handling Enter itself.
                writtenText = string.Empty;
                tscbCommand.ComboBox.Text = string.Empty;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
		}

		#endregion
		
		#region Resize

		/// <summary>
		/// Example: with 600 pixels free and no strip margin, a grip of 10 pixels with its margins,
		/// combo margins of 2 and the 16-pixel label with its 3-pixel margin, the combo gets 600 -
		/// 10 - 2 - 19 - 6 = 563 and the strip is 597 wide.
		/// </summary>
		private void Parent_Resize(object sender, EventArgs e) {
			if (Parent == null) return;
			int freeSpace = GetFreeSpaceInLine() - Margin.Horizontal;
			int width = freeSpace - GripRectangle.Width - GripMargin.Horizontal - tscbCommand.Margin.Horizontal;
			foreach (ToolStripItem item in Items) {
				if (item == tscbCommand) continue;
				width -= item.Width + item.Margin.Horizontal;
			}
			tscbCommand.Width = width - 6;
			Size = new Size(freeSpace - 3, tscbCommand.Height + Padding.Vertical);
		}

		private void Parent_Layout(object sender, LayoutEventArgs e) {
			Parent_Resize(sender, e);
		}

		#endregion
		
		#endregion
		
		#region Initializer Methods

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		private void Initialize() {
			// Fixed 16 pixels wide for the folder's 16-pixel icon; Never overflow keeps both items
			// on the strip itself.
			tslImage = new ToolStripLabel() {
				AutoSize = false,
				Width = 16,
				Margin = new Padding(1, 0, 2, 0),
				Overflow = ToolStripItemOverflow.Never
			};
			Items.Add(tslImage);
			
			tscbCommand = new ToolStripComboBox("tscbCommandBox");
			tscbCommand.AutoSize = false;
			tscbCommand.Overflow = ToolStripItemOverflow.Never;
			tscbCommand.KeyDown += CommandComboBox_KeyDown;
			tscbCommand.GotFocus += CommandComboBox_GotFocus;
			tscbCommand.LostFocus += CommandComboBox_LostFocus;
			Items.Add(tscbCommand);
			
			// Tooltip anchored at a 25-pixel square near the bar's left edge; the lost-focus
			// handler hides it.
			tooltip = new TooltipSettings(this, new Rectangle(3, 0, 25, 25)) { AutoSize = true, HidingType = HidingType.None };
		}
		
		private TextTooltipItem GetToolTipItem() {
			// A fresh item for each opening; storing it in ttItem also tells GotFocus the tooltip
			// is already open.
			ttItem = new TextTooltipItem();
			ttItem.TextMargin = new Padding(0, 4, 0, 4);
			ttItem.ImageMargin = new Padding(2, 0, 0, 1);
			ttItem.Image = Resources.Images.SignInfo_20;
			ttItem.Text = currentFolderView == null ? string.Empty : currentFolderView.CurrentFolder;
			return ttItem;
		}
		
		#endregion
		
		#region Other Methods
		
		private int GetFreeSpaceInLine() {
			if (Parent == null) return 0;
			int freeSpace = Parent.Width - Parent.Padding.Horizontal;

			foreach (Control control in Parent.Controls) {
				// Only visible siblings on the bar's row count: a control ending at or above the
				// bar's top, or starting at or below its bottom, is skipped.
				if (control == this || !control.Visible || control.Bottom <= Top || control.Top >= Bottom) continue;
				freeSpace -= control.Width + control.Margin.Horizontal;
			}
			return freeSpace;
		}
		
		#endregion
		
		#region Refresher Methods
		
        private void DisplayPath() {
			if (currentFolderView != null)
				DisplayPath(currentFolderView.CurrentFolder);
		}

		private void DisplayPath(string path) {
			if (string.IsNullOrEmpty(writtenText)) {
				tscbCommand.ForeColor = Color.Gray;
				tscbCommand.ComboBox.Text = path;
				if (ttItem != null) ttItem.Text = path;
			}
			// The icon follows the path even when typed text occupies the box.
			DisplayImage(path);
		}
		
		private void DisplayWrittenText() {
			// Normal colour marks typed text; LostFocus tells it apart from the gray path by this
			// colour.
			tscbCommand.ForeColor = SystemColors.ControlText;
			tscbCommand.ComboBox.Text = writtenText;
		}
		
		private void DisplayImage(string path) {
			IDomainService domainService = Engine.Services.Get<IDomainService>();
			// A path the domain service cannot convert leaves the previous icon in place, and so
			// does an item type with no appearance.
			IZenItem item = domainService.Convert(path);
			if (item == null) return;

			IDataItemAppearanceService service = Engine.Services.Get<IDataItemAppearanceService>();
			ItemAppearance appearance = service.GetAppearance(item.GetType(), false);
			if (appearance == null) return;

			Image image = null;
			// Uses the cached 16-pixel image when there is one, otherwise the item's default
			// image.
			if (appearance.IsImageCached(item, ImageSize.Image16))
				image = appearance.GetImage(item, ImageSize.Image16);
			else
				image = appearance.GetDefaultImage(item, ImageSize.Image16);
			
			tslImage.Image = image;
		}
		
		#endregion
		
	}
}
