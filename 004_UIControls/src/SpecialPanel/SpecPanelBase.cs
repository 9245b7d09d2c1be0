/*
 * A base user control for one page of a SpecTabPanel. It holds an inner panel control, a caption
 * loaded from string resources by textID, an id, tab bounds and a lazily created appearance that
 * supplies its colors. Subclasses react to panel replacement through the before/after hooks and
 * override the refresh, focus and theme methods, which do little or nothing here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace UIControls.SpecialPanel
{
	public class SpecPanelBase : UserControl, IFocusable, Resources.ITranslatable
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SpecPanelBase
			// 
			this.Name = "SpecPanelBase";
			this.Size = new System.Drawing.Size(300, 50);
			this.ResumeLayout(false);

		}

		#endregion


		#region Constructor
		public SpecPanelBase()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// disable TAB-stop on this control (there's a tab stop on the main panel)!
			this.SetStyle(ControlStyles.Selectable, false);
			this.TabStop = false;
		}
        #endregion


		#region Protected vars

		protected Control panel;	// the main panel that need to fill the inner area

		protected string textID;	// the string ID for localized version

		protected string id;		// the panel ID

		protected Rectangle tabBounds = Rectangle.Empty;	// the tab bounds

		protected UIControls.FilePanelControl.Settings.SpecialPanelAppearance appearance = null;	// the panel appearance

		#endregion


		#region Properties

		[System.ComponentModel.Browsable(false)]
		public Control Panel
		{
			get { return panel; }
			// OnBeforePanelChanged runs while panel still holds the old control, and
			// OnAfterPanelChanged runs after the new one is stored. Both run even when the same
			// control or null is assigned.
			set
			{
				OnBeforePanelChanged();
				panel = value;
				OnAfterPanelChanged();
			}
		}

		/// <summary>
		/// Text is kept in this field instead of the inherited Control text.
		/// </summary>
		private string caption;
		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
		[System.ComponentModel.Browsable(true)]
		public override string Text { get { return caption; } set { caption = value; } }

		[System.ComponentModel.Browsable(false)]
		public virtual bool IsVisible
		{
			// The result is true only when a panel is set, the parent is a SpecTabPanel, and that
			// owner is visible with this page selected. This control's own Visible flag is not
			// consulted.
			get
			{
				if (panel == null) return false;
				SpecTabPanel owner = this.Parent as SpecTabPanel;
				if (owner == null) return false;
				return owner.Visible && owner.SelectedTab == this;
			}
		}
		
		public string ID{ get { return id; } }

		public Rectangle TabBounds
		{
			get { return tabBounds; }
			set { tabBounds = value; }
		}

		public UIControls.FilePanelControl.Settings.SpecialPanelAppearance Appearance
		{
			// A default appearance is created on first read, so ForeColor and BackColor never see
			// null. Assigning null only defers a fresh default to the next read.
			get
			{
				if (appearance == null) appearance = new UIControls.FilePanelControl.Settings.SpecialPanelAppearance();
				return appearance;
			}
			set
			{
				appearance = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Only the getters are overridden, so reads of these colors always come from Appearance.
		/// </summary>
		public override Color ForeColor { get { return Appearance.TextColor; } }
		
		public override Color BackColor { get { return Appearance.BackColor; } }

		#endregion


		#region Virtual methods

		public virtual void RefreshData()
		{}
		
		protected virtual void OnBeforePanelChanged(){}
		protected virtual void OnAfterPanelChanged(){}

		#endregion


		#region ITranslatable implementation

		public virtual void Translate()
		{
			Text = Resources.StringResourceManager.Current.GetString("SpecPanel", textID);
		}

		#endregion


        #region IFocusable implementation

		public virtual bool IsFocusRequired { get { return false; } }

		public virtual void FocusTarget()
		{}

		#endregion


        #region Update theme

        protected internal virtual void ThemeChanged()
		{
			// Passing true also invalidates child controls, so the inner panel repaints too.
			this.Invalidate(true);
		}

        #endregion
	}
}
