/*
 * Gives a ToolStripButton its text and tooltip from string resources looked up by ID. Translate
 * sets Text from TextID and runs on every TextID assignment, while the tooltip text is looked up
 * afresh on each hover, shown through the tooltip service with the button's image, and hidden when
 * the mouse leaves.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Engine;
using UIControls.Tooltip;

namespace UIControls.ToolStrips {
	public class ZenToolStripButton : ToolStripButton, Resources.ITranslatable {
		
		private Resources.StringResourceID textID = Resources.StringResourceID.Empty;
		public Resources.StringResourceID TextID {
			get {
				return textID;
			}
			set {
				textID = value;
				Translate();
			}
		}
		
		private Resources.StringResourceID toolTipTextID = Resources.StringResourceID.Empty;
		public Resources.StringResourceID ToolTipTextID {
			get {
				return toolTipTextID;
			}
			set {
				toolTipTextID = value;
			}
		}
		
		
		
		public ZenToolStripButton() {
			// The built-in tooltip is off, so only the service's tooltip appears.
			AutoToolTip = false;
			
			MouseHover += new EventHandler(ButtonMouseHover);
			MouseLeave += new EventHandler(ButtonMouseLeave);
		}
		

		
		#region Event Handlers

		#region MouseHover

		private void ButtonMouseHover(object sender, EventArgs e) {
			if (toolTipTextID == Resources.StringResourceID.Empty) return;
			// No tooltip when ToolTipTextID is Empty; otherwise it is anchored to the button's
			// bounds on its owning strip and set to hide when the mouse goes off.
			TooltipSettings tooltip = new TooltipSettings(Owner, Bounds);
			tooltip.AutoSize = true;
			tooltip.HidingType = HidingType.MouseOff;
			string text = Resources.StringResourceManager.Current.GetString(toolTipTextID);
            Engine.Services.Get<ITooltipService>().ShowTooltip(tooltip, new TextTooltipItem(text) { Image = Image });
		}

		#endregion
		
		#region MouseLeave

		private void ButtonMouseLeave(object sender, EventArgs e) {
            // Hides by the owning strip, the control the hover tooltip was anchored to.
            Engine.Services.Get<ITooltipService>().HideTooltip(Owner);
		}

		#endregion
		
		#endregion
		

		
		#region Refresher Methods
		
		public virtual void Translate() {
			this.Text = Resources.StringResourceManager.Current.GetString(textID);
		}

		#endregion
		
	}
}
