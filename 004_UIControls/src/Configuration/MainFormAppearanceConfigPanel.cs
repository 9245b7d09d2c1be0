/*
 * Edits four colors of the main form's appearance: text and background for the form and for its
 * status bar. ResetCore loads the colors from the object returned by MainFormAppearance.Get() into
 * the pickers, and ApplyCore writes them back and then raises a theme change notification. Each
 * picker's ColorChanged handler marks the panel changed unless isFillData is set, and ResetCore
 * and Translate set that flag while they fill controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Resources;

namespace UIControls.Configuration
{
	/// <summary>
	/// Panel with options to setup main form
	/// </summary>
	public class MainFormAppearanceConfigPanel : ConfigPanelBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label labelMainForm;
		private BelbeFen.ColorPicker cpMainFormBack;
		private System.Windows.Forms.Label labelBackground;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Panel panelColumnTextColor;
		private BelbeFen.ColorPicker cpMainFormText;
		private BelbeFen.ColorPicker cpStatusbarBack;
		private System.Windows.Forms.Label labelStatusbar;
		private BelbeFen.ColorPicker cpStatusbarText;
		private UIControls.Controls.GroupLine groupLineMainFormAppearance;

		/// <summary>
		/// While true, picker color changes come from code rather than the user and must not set
		/// IsChanged.
		/// </summary>
		private bool isFillData = false;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.labelMainForm = new System.Windows.Forms.Label();
			this.cpMainFormBack = new BelbeFen.ColorPicker();
			this.labelBackground = new System.Windows.Forms.Label();
			this.labelText = new System.Windows.Forms.Label();
			this.panelColumnTextColor = new System.Windows.Forms.Panel();
			this.cpMainFormText = new BelbeFen.ColorPicker();
			this.cpStatusbarBack = new BelbeFen.ColorPicker();
			this.labelStatusbar = new System.Windows.Forms.Label();
			this.cpStatusbarText = new BelbeFen.ColorPicker();
			this.groupLineMainFormAppearance = new UIControls.Controls.GroupLine();
			this.SuspendLayout();
			// 
			// labelMainForm
			// 
			this.labelMainForm.Location = new System.Drawing.Point(4, 61);
			this.labelMainForm.Name = "labelMainForm";
			this.labelMainForm.Size = new System.Drawing.Size(157, 23);
			this.labelMainForm.TabIndex = 18;
			this.labelMainForm.Text = "Main form:";
			this.labelMainForm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cpMainFormBack
			// 
			this.cpMainFormBack.AllowDrop = true;
			this.cpMainFormBack.Color = System.Drawing.SystemColors.ControlText;
			this.cpMainFormBack.Location = new System.Drawing.Point(207, 61);
			this.cpMainFormBack.Name = "cpMainFormBack";
			this.cpMainFormBack.Size = new System.Drawing.Size(34, 23);
			this.cpMainFormBack.TabIndex = 19;
			this.cpMainFormBack.Text = "cpHeaderBackColor";
			this.cpMainFormBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
			// 
			// labelBackground
			// 
			this.labelBackground.Location = new System.Drawing.Point(205, 33);
			this.labelBackground.Name = "labelBackground";
			this.labelBackground.Size = new System.Drawing.Size(101, 17);
			this.labelBackground.TabIndex = 37;
			this.labelBackground.Text = "Background";
			this.labelBackground.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelText
			// 
			this.labelText.Location = new System.Drawing.Point(96, 33);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(101, 17);
			this.labelText.TabIndex = 36;
			this.labelText.Text = "Text";
			this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelColumnTextColor
			// 
			this.panelColumnTextColor.Location = new System.Drawing.Point(205, 48);
			this.panelColumnTextColor.Name = "panelColumnTextColor";
			this.panelColumnTextColor.Size = new System.Drawing.Size(38, 69);
			this.panelColumnTextColor.TabIndex = 40;
			// 
			// cpMainFormText
			// 
			this.cpMainFormText.AllowDrop = true;
			this.cpMainFormText.Color = System.Drawing.SystemColors.ControlText;
			this.cpMainFormText.Location = new System.Drawing.Point(167, 61);
			this.cpMainFormText.Name = "cpMainFormText";
			this.cpMainFormText.Size = new System.Drawing.Size(34, 23);
			this.cpMainFormText.TabIndex = 41;
			this.cpMainFormText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
			// 
			// cpStatusbarBack
			// 
			this.cpStatusbarBack.AllowDrop = true;
			this.cpStatusbarBack.Color = System.Drawing.SystemColors.ControlText;
			this.cpStatusbarBack.Location = new System.Drawing.Point(207, 91);
			this.cpStatusbarBack.Name = "cpStatusbarBack";
			this.cpStatusbarBack.Size = new System.Drawing.Size(34, 23);
			this.cpStatusbarBack.TabIndex = 49;
			this.cpStatusbarBack.Text = "cpColumnBackColor";
			this.cpStatusbarBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
			// 
			// labelStatusbar
			// 
			this.labelStatusbar.Location = new System.Drawing.Point(32, 91);
			this.labelStatusbar.Name = "labelStatusbar";
			this.labelStatusbar.Size = new System.Drawing.Size(129, 23);
			this.labelStatusbar.TabIndex = 47;
			this.labelStatusbar.Text = "Status bar:";
			this.labelStatusbar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cpStatusbarText
			// 
			this.cpStatusbarText.AllowDrop = true;
			this.cpStatusbarText.Color = System.Drawing.SystemColors.ControlText;
			this.cpStatusbarText.Location = new System.Drawing.Point(167, 91);
			this.cpStatusbarText.Name = "cpStatusbarText";
			this.cpStatusbarText.Size = new System.Drawing.Size(34, 23);
			this.cpStatusbarText.TabIndex = 48;
			this.cpStatusbarText.Text = "cpColumnTextColor";
			this.cpStatusbarText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
			// 
			// groupLineMainFormAppearance
			// 
			this.groupLineMainFormAppearance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupLineMainFormAppearance.Location = new System.Drawing.Point(3, 13);
			this.groupLineMainFormAppearance.Name = "groupLineMainFormAppearance";
			this.groupLineMainFormAppearance.Size = new System.Drawing.Size(473, 14);
			this.groupLineMainFormAppearance.TabIndex = 74;
			this.groupLineMainFormAppearance.Text = "Main Form Appearance";
			// 
			// MainFormAppearanceConfigPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupLineMainFormAppearance);
			this.Controls.Add(this.cpStatusbarBack);
			this.Controls.Add(this.labelStatusbar);
			this.Controls.Add(this.cpStatusbarText);
			this.Controls.Add(this.cpMainFormText);
			this.Controls.Add(this.labelBackground);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.labelMainForm);
			this.Controls.Add(this.cpMainFormBack);
			this.Controls.Add(this.panelColumnTextColor);
			this.Name = "MainFormAppearanceConfigPanel";
			this.Size = new System.Drawing.Size(476, 374);
			this.ResumeLayout(false);
		}

		#endregion

		public MainFormAppearanceConfigPanel() {
			InitializeComponent();
			// Alpha 20 of 255 over black gives a light tint that shades the Background column
			// header and, with the next line, the column behind its pickers.
			labelBackground.BackColor = Color.FromArgb(20, Color.Black);
			panelColumnTextColor.BackColor = Color.FromArgb(20, Color.Black);
		}

		/// <summary>
		/// Creates instance that has specified ID
		/// </summary>
		public MainFormAppearanceConfigPanel(string id)
			: this() {
			ID = id;
		}

		/// <summary>
		/// Applies changes to panel's controls to source settings object
		/// </summary>
		/// <returns></returns>
		protected override bool ApplyCore() {
			MainFormAppearance appearance = MainFormAppearance.Get();
			appearance.TextColor = cpMainFormText.Color;
			appearance.BackColor = cpMainFormBack.Color;
			appearance.StatusBarTextColor = cpStatusbarText.Color;
			appearance.StatusBarBackColor = cpStatusbarBack.Color;
			// Raised only after all four colors are stored, so the notification covers the full
			// set.
			DoThemeChangedNotification(true, null);
			return true;
		}

		/// <summary>
		/// Updates panel's controls with values from source
		/// </summary>
		protected override void ResetCore() {
			MainFormAppearance appearance = MainFormAppearance.Get();
			// Set before the picker assignments, since each assignment can raise ColorChanged,
			// which would otherwise mark freshly loaded values as changed.
			isFillData = true;
			cpMainFormText.Color = appearance.TextColor;
			cpMainFormBack.Color = appearance.BackColor;
			cpStatusbarText.Color = appearance.StatusBarTextColor;
			cpStatusbarBack.Color = appearance.StatusBarBackColor;
			// Cleared afterwards so that later edits by the user set IsChanged again.
			isFillData = false;
		}

		public override void Translate() {
			// Guards the base translation and label updates in the same way as ResetCore.
			isFillData = true;
			base.Translate();

			groupLineMainFormAppearance.Text = Resources.Strings.MainFormAppearanceConfiguration.ColorsGroup;
			labelText.Text = Resources.Strings.MainFormAppearanceConfiguration.Text;
			labelBackground.Text = Resources.Strings.MainFormAppearanceConfiguration.Background;
			labelMainForm.Text = Resources.Strings.MainFormAppearanceConfiguration.MainForm;
			labelStatusbar.Text = Resources.Strings.MainFormAppearanceConfiguration.Statusbar;

			isFillData = false;
		}
		
		// Raises changed event
		private void colorPicker_ColorChanged(object sender, BelbeFen.ColorEventArgs e) {
			// IsChanged is only ever set to true here, never cleared.
			if(!isFillData)
				IsChanged = true;
		} 
	}
}
