using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Engine;
using Resources;

namespace UIControls.ToolStrips.HelpButtonBar {

	/// <summary>
	/// A toolbar that hosts help buttons.
	/// </summary>
	public class HelpButtonBarToolStrip : ToolStrip, ITranslatable {

		#region Fields

		/// <summary>
		/// displayedTTBtnInfo being non-null means a tooltip is showing on displayedTTItem.
		/// </summary>
		IHelpButtonService service;
		HelpButtonInfoBase displayedTTBtnInfo = null;
		ToolStripHelpButton displayedTTItem = null;
		#endregion //Fields

		#region Constructor

		/// <summary>
		/// Creates a new instance of a HelpButtonBarToolStrip
		/// </summary>
		public HelpButtonBarToolStrip() {
			service = Services.Get<IHelpButtonService>();
			IPanelService panelService = Engine.Services.Get<IPanelService>();
			// The event carries no key state, so the handler reads Control.ModifierKeys.
			panelService.ActivePanelChanged += new EventHandler(PanelService_ActivePanelChanged);
		} //ctor

		#endregion //Constructor

		#region Methods

		/// <summary>
		/// Handles the MouseMove event
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs mea) {
			base.OnMouseMove(mea);
			Point location = mea.Location;
			ToolStripHelpButton hovered = GetItemAt(location) as ToolStripHelpButton;

			//first check if we need to hide the currently displayed tooltip
			if (displayedTTBtnInfo != null) {
				// Compared by ButtonInfo rather than by item, because ShowItems reuses buttons
				// with new info; a reused button now holding other info still hides the old
				// tooltip.
				if (hovered == null || !ReferenceEquals(hovered.ButtonInfo, displayedTTBtnInfo)) {
					displayedTTItem.HideTooltip();
					displayedTTBtnInfo = null;
				}
			}

			//then check if we need to display a new tooltip
			if (hovered == null)
				return;				//no item under mouse so no more to do

			// Tooltips show only for disabled buttons, one at a time.
			if (!hovered.Enabled && displayedTTBtnInfo == null) {
				hovered.ShowTooltip();
				displayedTTItem = hovered;
				displayedTTBtnInfo = hovered.ButtonInfo;
			}
		} //OnMouseMove

		/// <summary>
		/// Notifies this instance that it was bound to its main form instance
		/// </summary>
		/// <param name="mainForm">The main form that this toolstrip was installed into</param>
		public void NotifyInstalled(Form mainForm) {
			if (mainForm == null)
				return;

			mainForm.Deactivate += new EventHandler(mainform_Deactivate);
			mainForm.Activated += new EventHandler(mainform_Activated);
			mainForm.KeyDown += new KeyEventHandler(mainform_KeyDown);
			mainForm.KeyUp += new KeyEventHandler(mainform_KeyUp);
			ShowItems(Keys.None);
		} //NotifyInstalled

		private void mainform_Activated(object sender, EventArgs e) {
		} //mainform_Activated

		private void mainform_Deactivate(object sender, EventArgs e) {
			// Key-up events for keys released while another window has focus do not reach this
			// form, so the bar resets to the unmodified set.
			ShowItems(Keys.None);
		} //mainform_Deactivate

		private void mainform_KeyDown(object sender, KeyEventArgs e) {
			ShowItems(e.Modifiers);
		} //mainform_KeyDown

		private void mainform_KeyUp(object sender, KeyEventArgs e) {
			ShowItems(e.Modifiers);
		} //mainform_KeyUp

		/// <summary>
		/// handles the ActivePanelChanged event
		/// </summary>
		private void PanelService_ActivePanelChanged(object sender, EventArgs e) {
			ShowItems(Control.ModifierKeys);
		} //PanelService_ActivePanelChanged

		private void ShowItems(Keys modifierKeys) {
			// While hidden, nothing is rebuilt until the next call made while visible.
			if (!Visible)	//do nothing if we are not visible
				return;

			HelpButtonContext context = new HelpButtonContext();
			SuspendLayout();
			// AutoSize stays off during the rebuild so the strip is sized once, at the end.
			AutoSize = false;
			Engine.IReadOnlyList<HelpButtonInfoBase> items = service.GetHelpButtons(modifierKeys);
			int i = -1;
			for (int n = 0; n < items.Count; n++) {
				HelpButtonInfoBase info = items[n];
				// Button n sits at index 2n with its separator at 2n-1, so three buttons fill
				// indexes 0 to 4.
				i = n * 2;

				ToolStripSeparator separator = null;
				ToolStripHelpButton button = null;
				
				if (Items.Count <= i) {
					//we need to add items
					separator = new ToolStripSeparator() { Overflow = ToolStripItemOverflow.Never };
					button = new ToolStripHelpButton() { AutoSize = true, Overflow = ToolStripItemOverflow.Never };
					// The first button has no separator before it, which keeps the index pattern.
					if (i > 0)
						Items.Add(separator);
					Items.Add(button);
				} else {
					//the items already exist so we just need to show some/all
					button = Items[i] as ToolStripHelpButton;
					separator = i > 0 ? Items[i - 1] as ToolStripSeparator : null;
				}
				if (separator != null)
					separator.Visible = true;
				button.ButtonInfo = info;
				button.Text = info.Text;
				button.Enabled = info.GetIsEnabled(context);
				button.Visible = true;
			}//for
			// i is the last button index, or -1 when there are no buttons, so everything after it
			// is hidden; items are hidden rather than removed so later calls can reuse them.
			i++;
			while (i < Items.Count) {
				Items[i++].Visible = false;
			}
			AutoSize = true;
			Size = PreferredSize; // Mono does not size an auto-sized strip again by itself
			ResumeLayout(true);
		} //ShowItems

		#endregion //Methods

		#region ITranslatable Members

		/// <summary>
		/// Translates the contents of this toolbar
		/// </summary>
		public void Translate() {
			// Rebuilt with no modifiers so the button texts pick up the new language.
			ShowItems(Keys.None);
			Invalidate();
			PerformLayout();
		} //Translate
		#endregion //ITranslatable Members
	} //class HelpButtonBarToolStrip
} //ns UIControls.ToolStrips.HelpButtonBar
