/*
 * Turns a phrase box, an evaluator dropdown and two toggle buttons into a find/filter tool for the
 * FileListView held in the inherited panel field. Focus on the phrase box drives everything.
 * Entering it installs Evaluate as the list's item evaluator and picks the filtered or highlighted
 * display mode. Leaving it, or pressing Escape, removes the evaluator and restores normal display.
 * The list calls Evaluate per item; Evaluate builds EvaluationData from the phrase and the case
 * flag and hands it to the evaluator chosen in the dropdown. RefreshData re-runs evaluation and
 * reports match counts, and arrow and page keys move the list's active item through the matches.
 */
#region " Using directives "
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using UIControls.Tooltip;

using Engine;
using Engine.DataItems;
#endregion

namespace UIControls.SpecialPanel
{
	public class SpecPanelFindFilter : SpecPanelBase
	{
		#region " Constants "
		
		/// <summary>
		/// Assigned to the inherited id in the constructor, so the panel is identified by this
		/// value.
		/// </summary>
		public const string TabID = "FindFilter"; 

		#endregion
		
		#region " Designer generated code "

		private System.Windows.Forms.Label lPhraseLabel;
		private System.Windows.Forms.TextBox tbPhrase;
		private System.Windows.Forms.Label lStatisticsLabel;
		private System.Windows.Forms.Label lStatistics;

		/// <summary>
		/// Toggle whose Checked state becomes the case flag passed in EvaluationData.
		/// </summary>
		private UIControls.Controls.StateImage siCaseSensitivity;
		/// <summary>
		/// Toggle choosing between filtered display (checked) and highlighted display (unchecked);
		/// it also decides what an empty phrase evaluates to.
		/// </summary>
		private UIControls.Controls.StateImage siFilter;
		/// <summary>
		/// Dropdown whose selected menu item carries an EvaluatorInfo in its Tag, filled by
		/// FillDropDown.
		/// </summary>
		private UIControls.Controls.ImageCombobox icbEvaluators;

		
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.lPhraseLabel = new System.Windows.Forms.Label();
			this.tbPhrase = new System.Windows.Forms.TextBox();
			this.lStatisticsLabel = new System.Windows.Forms.Label();
			this.lStatistics = new System.Windows.Forms.Label();
            this.siCaseSensitivity = new UIControls.Controls.StateImage();
            this.siFilter = new UIControls.Controls.StateImage();
            this.icbEvaluators = new UIControls.Controls.ImageCombobox();
			this.SuspendLayout();
			// 
			// lPhraseLabel
			// 
			this.lPhraseLabel.AutoSize = true;
			this.lPhraseLabel.BackColor = System.Drawing.Color.Transparent;
			this.lPhraseLabel.Location = new System.Drawing.Point(3, 9);
			this.lPhraseLabel.Name = "lPhraseLabel";
			this.lPhraseLabel.Size = new System.Drawing.Size(43, 13);
			this.lPhraseLabel.TabIndex = 0;
			this.lPhraseLabel.Text = "Phrase:";
			// 
			// tbPhrase
			// 
			this.tbPhrase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tbPhrase.Location = new System.Drawing.Point(52, 6);
			this.tbPhrase.Name = "tbPhrase";
			this.tbPhrase.Size = new System.Drawing.Size(200, 20);
			this.tbPhrase.TabIndex = 1;
			this.tbPhrase.TextChanged += new System.EventHandler(this.tbPhrase_TextChanged);
			this.tbPhrase.Enter += new System.EventHandler(this.tbPhrase_Enter);
			this.tbPhrase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPhrase_KeyDown);
			this.tbPhrase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPhrase_KeyPress);
			this.tbPhrase.Leave += new System.EventHandler(this.tbPhrase_Leave);
			// 
			// lStatisticsLabel
			// 
			this.lStatisticsLabel.AutoSize = true;
			this.lStatisticsLabel.BackColor = System.Drawing.Color.Transparent;
			this.lStatisticsLabel.Location = new System.Drawing.Point(3, 31);
			this.lStatisticsLabel.Name = "lStatisticsLabel";
			this.lStatisticsLabel.Size = new System.Drawing.Size(52, 13);
			this.lStatisticsLabel.TabIndex = 5;
			this.lStatisticsLabel.Text = "Statistics:";
			// 
			// lStatistics
			// 
			this.lStatistics.AutoSize = true;
			this.lStatistics.BackColor = System.Drawing.Color.Transparent;
			this.lStatistics.Location = new System.Drawing.Point(61, 31);
			this.lStatistics.Name = "lStatistics";
			this.lStatistics.Size = new System.Drawing.Size(109, 13);
			this.lStatistics.TabIndex = 6;
			this.lStatistics.Text = "Files: X      Folders : Y";
			// 
			// siCaseSensitivity
			// 
			this.siCaseSensitivity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.siCaseSensitivity.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.siCaseSensitivity.BorderColor = System.Drawing.Color.DarkGray;
            this.siCaseSensitivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.siCaseSensitivity.Checked = false;
			this.siCaseSensitivity.CheckedImage = null;
			this.siCaseSensitivity.Focusable = true;
			this.siCaseSensitivity.Location = new System.Drawing.Point(294, 5);
			this.siCaseSensitivity.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(196)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
			this.siCaseSensitivity.Name = "siCaseSensitivity";
			this.siCaseSensitivity.PressedBackColor = System.Drawing.Color.WhiteSmoke;
			this.siCaseSensitivity.Size = new System.Drawing.Size(24, 22);
			this.siCaseSensitivity.TabIndex = 3;
			this.siCaseSensitivity.TabStop = true;
			this.siCaseSensitivity.UncheckedImage = null;
			this.siCaseSensitivity.CheckedChanged += new System.EventHandler(this.siCaseSensitivity_CheckedChanged);
            this.siCaseSensitivity.Enter += new System.EventHandler(this.ImageButton_Enter);
            this.siCaseSensitivity.Leave += new System.EventHandler(this.ImageButton_Leave);
            this.siCaseSensitivity.MouseHover += new System.EventHandler(this.siCaseSensitivity_MouseHover);
			// 
			// siFilter
			// 
			this.siFilter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.siFilter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.siFilter.BorderColor = System.Drawing.Color.DarkGray;
            this.siFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.siFilter.Checked = false;
			this.siFilter.CheckedImage = null;
			this.siFilter.Focusable = true;
			this.siFilter.Location = new System.Drawing.Point(323, 5);
			this.siFilter.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(196)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))));
			this.siFilter.Name = "siFilter";
			this.siFilter.PressedBackColor = System.Drawing.Color.WhiteSmoke;
			this.siFilter.Size = new System.Drawing.Size(24, 22);
			this.siFilter.TabIndex = 4;
			this.siFilter.TabStop = true;
			this.siFilter.UncheckedImage = null;
			this.siFilter.CheckedChanged += new System.EventHandler(this.siFilter_CheckedChanged);
            this.siFilter.Enter += new System.EventHandler(this.ImageButton_Enter);
            this.siFilter.Leave += new System.EventHandler(this.ImageButton_Leave);
            this.siFilter.MouseHover += new System.EventHandler(this.siFilter_MouseHover);
			// 
			// icbEvaluators
			// 
			this.icbEvaluators.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.icbEvaluators.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.icbEvaluators.BorderColor = System.Drawing.Color.DarkGray;
			this.icbEvaluators.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.icbEvaluators.Focusable = true;
			this.icbEvaluators.Location = new System.Drawing.Point(257, 5);
			this.icbEvaluators.MouseOverColor = System.Drawing.Color.FromArgb(128, 196, 225, 255);
			this.icbEvaluators.Name = "icbEvaluators";
			this.icbEvaluators.PressedBackColor = System.Drawing.Color.WhiteSmoke;
			this.icbEvaluators.Size = new System.Drawing.Size(32, 22);
			this.icbEvaluators.TabIndex = 2;
			this.icbEvaluators.SelectedItemChanged += new System.Windows.Forms.ToolStripItemEventHandler(this.icbEvaluators_SelectedItemChanged);
			this.icbEvaluators.Enter += new System.EventHandler(this.ImageButton_Enter);
			this.icbEvaluators.Leave += new System.EventHandler(this.ImageButton_Leave);
			// 
			// SpecPanelFindFilter
			// 
			this.Controls.Add(this.icbEvaluators);
			this.Controls.Add(this.siFilter);
			this.Controls.Add(this.siCaseSensitivity);
			this.Controls.Add(this.lStatistics);
			this.Controls.Add(this.lStatisticsLabel);
			this.Controls.Add(this.tbPhrase);
			this.Controls.Add(this.lPhraseLabel);
			this.Name = "SpecPanelFindFilter";
			this.Size = new System.Drawing.Size(353, 50);
			this.Text = "Find and Filter";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region " Fields "

		/// <summary>
		/// Tooltip service.
		/// </summary>
		private ITooltipService ttService;

		/// <summary>
		/// Font used for text in italic.
		/// </summary>
		private Font italicFont = null;

		#endregion
		
		#region " Constructor/Destructor "
		/// <summary>
		/// Creates a new Find and Filter panel.
		/// </summary>
		public SpecPanelFindFilter()
		{
			// The id is set before InitializeComponent and Translate run.
			id = TabID;
			
			// required designer stuff
			InitializeComponent();
			// Translate reads textID through the base class and ends by calling RefreshData, so it
			// runs after the controls exist.
			textID = "FindFilterTitle";
			Translate();

			// set image buttons images
			this.siCaseSensitivity.CheckedImage =   Resources.Images.CaseSensitive;
			// The designer leaves both images null; they are assigned here so each toggle shows
			// its state.
			this.siCaseSensitivity.UncheckedImage = Resources.Images.CaseInSensitive;
			this.siFilter.CheckedImage = Resources.Images.Filter_20;
			this.siFilter.UncheckedImage = Resources.Images.FilterBW_20;

			// May be null; both MouseHover handlers check for that before showing a tooltip.
			ttService = Services.Get<ITooltipService>();

			// build small editable italic font
			this.italicFont = new Font( this.Font, FontStyle.Italic );

			// fill dropdown menu
			FillDropDown();

			// ensure tabstops are not enabled
			SwitchTabStops( false );
		}
		#endregion

		#region " IFocusablePanel members "
		/// <summary>
		/// Returns true if this panel is visible and focused, false otherwise.
		/// </summary>
		public override bool IsVisible
		{
			// Counts as visible only while the phrase box holds focus, so OnVisibleChanged turns
			// the evaluator on only in that case.
			get { return base.IsVisible && tbPhrase.Focused; }
		}

		/// <summary>
		/// Returns if the panel requires the file list focus in order to be active.
		/// Returns true, because this panel has own focusable item.
		/// </summary>
		public override bool IsFocusRequired
		{
			// True, because the phrase box can take focus itself.
			get { return true; }
		}
		#endregion

		#region " Utility Methods "

		/// <summary>
		/// Disposes the panel, panel content and internal objects.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			// The italic font is created in the constructor and owned by this panel. It is
			// released whatever the disposing flag is.
			if ( this.italicFont != null )
			{
				this.italicFont.Dispose();
				this.italicFont = null;
			}

			this.ttService = null;

			base.Dispose( disposing );
		}

		/// <summary>
		/// We turn on or off the item evaluator of the Explorer List View when the panel becomes
		/// visible or hidden.
		/// </summary>
		protected override void OnVisibleChanged( EventArgs e )
		{
			base.OnVisibleChanged( e );

			// Uses the overridden IsVisible, so a panel that becomes visible without focus in its
			// phrase box turns the evaluator off.
			if ( this.IsVisible ) this.TurnOn();
			else this.TurnOff();
		}

		/// <summary>
		/// Evaluate the Explorer File List View.
		/// </summary>
		protected void TurnOn()
		{
			// Works only when the attached panel is a FileListView; with any other panel or none,
			// nothing happens.
			FileListView flvFiles = this.panel as FileListView;
			if ( flvFiles == null ) return;

			// Delegates compare by target and method, so a fresh delegate equals the one installed
			// earlier. When it is already installed, the list is only asked to re-evaluate.
			if ( flvFiles.ItemEvaluator != new EvaluateItem( this.Evaluate ) )
				flvFiles.ItemEvaluator = new EvaluateItem( this.Evaluate );
			else
				flvFiles.EvaluateItems();

			// Set after the evaluator so the mode follows the current siFilter state, for example
			// after the toggle changes.
			flvFiles.DisplayMode = siFilter.Checked ?
				FileListView.DisplayModes.Filtered :
				FileListView.DisplayModes.Highlighted;
		}

		/// <summary>
		/// Remove the item evaluator from the Explorer File list view.
		/// </summary>
		protected void TurnOff()
		{
			FileListView flvFiles = this.panel as FileListView;
			if ( flvFiles != null )
			{
				// With the evaluator cleared and the mode set to Normal, the list shows every item
				// unmarked.
				flvFiles.ItemEvaluator = null;
				flvFiles.DisplayMode = FileListView.DisplayModes.Normal;
			}
		}

		/// <summary>
		/// Refresh the panel data.
		/// </summary>
		public override void RefreshData()
		{
			// Checks the plain Visible flag, not IsVisible, and passes the phrase box's real focus
			// state on.
			if ( this.Visible ) RefreshData( tbPhrase.Focused );
			else TurnOff();
		}
		#endregion

		#region " Custom Methods "
		/// <summary>
		/// Refresh the panel data with the forced focused property.
		/// </summary>
		public void RefreshData( bool focused )
		{
			// Runs the base refresh first, then re-evaluates the list before counting, so the
			// statistics match the current phrase and options.
			base.RefreshData();

			FileListView flvFiles = this.panel as FileListView;
			if ( flvFiles == null ) return;

			// Update evaluation.
			flvFiles.EvaluateItems();

			// Update items count.
			if ( string.IsNullOrEmpty( this.tbPhrase.Text ) )
			{
				// An empty phrase shows the italic empty-statistics text, whatever the focus
				// state.
				this.lStatistics.Font = this.italicFont;
				this.lStatistics.Text = Resources.Strings.SpecPanel.StatisticsEmpty;
			}
			else if ( !focused )
			{
				// panel does not have the focus
				this.tbPhrase.ForeColor = Color.Gray;
				// Without focus the phrase is greyed and the statistics say evaluation is
				// disabled, since TurnOff has removed the evaluator.
				this.lStatistics.Font = this.italicFont;
				this.lStatistics.Text = Resources.Strings.SpecPanel.StatisticsDisabled;
			}
			else
			{
				int iFiles = 0, iDirectories = 0, iOthers = 0;
				bool activeItemEvaluated = false;

				// Holds indexes into flvFiles.Items, not positions in display order.
				int[] evaluatedItems = flvFiles.EvaluatedItems;

				foreach ( int iIndex in evaluatedItems )
				{
					IZenItem item = flvFiles.Items[ iIndex ];

					// Records whether the current active item is among the matches. If it is not,
					// the first match becomes active so the selection stays on a matching item.
					if ( item == flvFiles.ActiveItem ) activeItemEvaluated = true;

					// Each match counts once: FileItem as a file, FolderItem as a folder, anything
					// else as other.
					if ( item is FileItem ) iFiles++;
					else if ( item is FolderItem ) iDirectories++;
					else iOthers++;
				}

				// set active file to be the first found if the active item is not among the found ones
				if ( !activeItemEvaluated && evaluatedItems.Length > 0 )
					flvFiles.ActiveItem = flvFiles.Items[ evaluatedItems[ 0 ] ];

				// Restores the normal text colour and regular font that the empty or unfocused
				// branches changed.
				this.tbPhrase.ForeColor = SystemColors.ControlText;
				this.lStatistics.Font = this.Font;
				// The format string receives the three counts in the order files, folders, others.
				this.lStatistics.Text = string.Format( Resources.Strings.SpecPanel.StatisticsFormat, iFiles, iDirectories, iOthers );
			}
		}

		/// <summary>
		/// Gets or sets if the filter is checked.
		/// </summary>
		public bool IsFilter
		{
			// Reads and writes the filter toggle directly; the display mode changes only once
			// TurnOn runs.
			get { return this.siFilter.Checked; }
			set { this.siFilter.Checked = value; }
		}
		#endregion

		#region " Focus Methods "
		/// <summary>
		/// Focuses the target.
		/// </summary>
		public override void FocusTarget()
		{
			// Selecting all lets the next typed text replace the old phrase.
			this.tbPhrase.Focus();
			this.tbPhrase.SelectAll();
		}

		private void FocusPanel()
		{
			// Moves keyboard focus back to the attached list, if there is one.
			if ( this.panel != null ) this.panel.Focus();
		}
		#endregion
				
		#region " Event Handlers "
		private void tbPhrase_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			// ESCAPE : switch back to the list of files
			if ( e.KeyData == System.Windows.Forms.Keys.Escape )
			{
				// Focus moves to the file list before the Leave logic runs, so the list holds
				// focus when evaluation is switched off.
				this.FocusPanel();
				// Ends the find/filter as leaving the phrase box does; Mono raises no Leave here.
				this.tbPhrase_Leave( sender, e );
				e.Handled = true;
				// Suppressing the key press keeps Escape from reaching KeyPress, so
				// tbPhrase_KeyPress does not refresh again.
				e.SuppressKeyPress = true;
			}
			// UP/DOWN/PAGE UP/PAGE DOWN : remote control the file list
			else if ( e.KeyData == System.Windows.Forms.Keys.Up ||
				e.KeyData == System.Windows.Forms.Keys.Down ||
				e.KeyData == System.Windows.Forms.Keys.Prior ||
				e.KeyData == System.Windows.Forms.Keys.Next )
			{
				// The keys are consumed here so the caret does not move in the phrase box; the
				// list's active item moves instead.
				e.Handled = true;
				this.RemoteControlFilePanel( e.KeyData );
			}
			// senf Return to the file list
			else if ( e.KeyCode == System.Windows.Forms.Keys.Return )
			{
				FileListView flvFiles = this.panel as FileListView;
				// Return is forwarded to the list as its own key, so the active match is acted on
				// as if pressed there.
				if ( flvFiles != null ) flvFiles.SendKey( this, e );
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		private void tbPhrase_TextChanged( object sender, System.EventArgs e )
		{
			// Each change to the phrase re-evaluates the list and updates the counts.
			this.RefreshData();
		}

		private void tbPhrase_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e )
		{
			// Refreshes on every key press, in addition to TextChanged.
			this.RefreshData();
		}

		private void tbPhrase_Enter( object sender, System.EventArgs e )
		{
			// TurnOn must precede the refresh, so the evaluator is in place before RefreshData
			// re-evaluates and counts matches.
			TurnOn();
			// Passes true explicitly instead of reading tbPhrase.Focused.
			RefreshData( true );
			SwitchTabStops( true );
		}

		private void tbPhrase_Leave( object sender, System.EventArgs e )
		{
			// Order mirrors the Enter handler: evaluator removed, greyed statistics shown, then
			// tab stops disabled.
			TurnOff();
			RefreshData( false );
			SwitchTabStops( false );
		}

		private void ImageButton_Enter( object sender, EventArgs e )
		{
			// Tabbing within the panel stays possible while one of its buttons has focus.
			SwitchTabStops( true );
		}

		private void ImageButton_Leave( object sender, EventArgs e )
		{
			SwitchTabStops( false );
		}

		private void icbEvaluators_SelectedItemChanged( object sender, ToolStripItemEventArgs e )
		{
			// Option changes take effect at once only while the phrase box is focused. Otherwise
			// the next Enter applies them through TurnOn.
			if ( this.tbPhrase.Focused ) this.TurnOn();
		}

		private void siFilter_CheckedChanged( object sender, EventArgs e )
		{
			if ( this.tbPhrase.Focused ) this.TurnOn();
		}

		private void siCaseSensitivity_CheckedChanged( object sender, EventArgs e )
		{
			if ( this.tbPhrase.Focused ) this.TurnOn();
		}
		#endregion

		#region " Utility Methods "
		/// <summary>
		/// Fill the value of the dropdown menu with evaluators.
		/// </summary>
		private void FillDropDown()
		{
			// Fill dropdown menu with evaluators
			this.icbEvaluators.DropDownMenu.Items.Clear();

			// Copied into a List because it has to be sorted.
			IEvaluatorService evalService = Services.Get<IEvaluatorService>();
			List<EvaluatorInfo> evaluators = new List<EvaluatorInfo>( evalService.GetEvaluators() );
			
			// Equal orders compare as equal and negative orders go after the others. For example,
			// orders 2, -1, 0 come out as 0, 2, -1.
			evaluators.Sort( delegate( EvaluatorInfo a, EvaluatorInfo b )
			{
				if ( a.DisplayOrder == b.DisplayOrder ) return 0;
				else if ( a.DisplayOrder < 0 ) return 1;
				else if ( b.DisplayOrder < 0 ) return -1;
				else return a.DisplayOrder.CompareTo( b.DisplayOrder );
			} );

			for ( int i = 0; i < evaluators.Count; i++ )
			{
				EvaluatorInfo info = evaluators[ i ];
				// The Tag keeps the EvaluatorInfo so Evaluate can recover the evaluator from the
				// selected menu item.
				ToolStripMenuItem item = new ToolStripMenuItem( info.Name, info.Image );
				item.ImageScaling = ToolStripItemImageScaling.None;
				item.Tag = info;
				this.icbEvaluators.DropDownMenu.Items.Add( item );
			}
		}

		/// <summary>
		/// Sets the TabStop property of the controls with the specified value.
		/// </summary>
		/// <param name="allowTabStop"></param>
		private void SwitchTabStops( bool allowTabStop )
		{
			// All four focusable controls switch together, so Tab only moves through the panel
			// while one of them has focus.
			this.tbPhrase.TabStop = allowTabStop;
			this.siCaseSensitivity.TabStop = allowTabStop;
			this.siFilter.TabStop = allowTabStop;
			this.icbEvaluators.TabStop = allowTabStop;
		}

		/// <summary>
		/// According to the key pressed, changes the active item in the file panel and
		/// repositions the list.
		/// </summary>
		/// <param name="key"></param>
		private void RemoteControlFilePanel( Keys key )
		{
			FileListView fp = this.panel as FileListView;
			if ( fp == null ) return;

			List<int> indexes = new List<int>( fp.EvaluatedItems );
			// The evaluated item indexes are re-sorted by the list's display order, so Up and Down
			// follow the on-screen sequence of matches.
			indexes.Sort( delegate( int a, int b ) { int ao = fp.ItemIndex2OrderIndex( a ); int bo = fp.ItemIndex2OrderIndex( b ); return ao.CompareTo( bo ); } );

			int itemIndex = fp.Items.IndexOf( fp.ActiveItem ); // the item index of the active item
			int index = indexes.IndexOf( itemIndex ); // the index of the active item in indexes
			// If the active item is not a match (or there are no matches), the key does nothing.
			if ( index < 0 ) return;
			int newIndex = -1; // the new index after moving

			switch ( key )
			{
				case Keys.Up:
					newIndex = index - 1;
					break;
				case Keys.Down:
					newIndex = index + 1;
					break;
				case Keys.Prior:
					// Page moves jump by the list's PageSize within the match list, not by screen
					// rows.
					newIndex = index - fp.PageSize;
					break;
				case Keys.Next:
					newIndex = index + fp.PageSize;
					break;
				case Keys.Right:
					break;
			}

			// The result is clamped to the match range. For example, with 8 matches, index 3 and
			// PageSize 10, Next gives 13, clamped to 7, the last match.
			if ( newIndex < 0 ) newIndex = 0;
			if ( newIndex >= indexes.Count ) newIndex = indexes.Count -1;
			if ( newIndex >= 0 ) fp.ActiveItem = fp.Items[ indexes[ newIndex ] ];
		}
		#endregion
		
		#region " Item Evaluator "
		/// <summary>
		/// Test file item for evaluation.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		private bool Evaluate( IFolderViewWithActiveItem source, IZenItem item )
		{
			// controls are not initialized yet
			if ( source == null || item == null )
				return false;

			// Only items from file panel 
			if ( !ReferenceEquals( this.panel, source ) )
				return false;

			// no evaluation for Current
			if ( item is Engine.DataItems.CurrentItem )
				return false;

			// if empty phrase - every item passes in filter mode, none is highlighted otherwise
			if ( string.IsNullOrEmpty( this.tbPhrase.Text ) )
			{
				// An empty phrase returns the filter state. In filter mode every item passes, so
				// the list stays complete; in highlight mode nothing is highlighted.
				return siFilter.Checked;
			}

			// no evaluator selected
			if ( this.icbEvaluators.SelectedItem == null )
				return false;

			// Get the evaluator information from the combobox item.
			EvaluatorInfo evaluatorInfo = this.icbEvaluators.SelectedItem.Tag as EvaluatorInfo;

			// boom ... invalid item. Evaluat to false
			if ( evaluatorInfo == null ) return false;

			// create the evaluation data
			EvaluationData evalData = new EvaluationData( this.tbPhrase.Text, this.siCaseSensitivity.Checked );

			// evaluate
			return evaluatorInfo.Evaluator( source, item, evalData );
		}
		#endregion

		#region " Translate "
		public override void Translate()
		{
			base.Translate();
			// Only the two caption labels are translated here; the statistics text is set by
			// RefreshData.
			this.lPhraseLabel.Text = Resources.Strings.SpecPanel.PhraseLabel;
			this.lStatisticsLabel.Text = Resources.Strings.SpecPanel.StatisticsLabel;

			// Update the panel
			this.RefreshData();
		}

		#endregion

		#region " Misc "

		private void siCaseSensitivity_MouseHover( object sender, EventArgs e )
		{
			if ( this.ttService == null ) return;

			// The tooltip hides when the mouse moves off the toggle. It explains both states with
			// the same images the toggle uses.
			TooltipSettings settTooltip = new TooltipSettings( this.siCaseSensitivity );
			settTooltip.HidingType = HidingType.MouseOff;

			TooltipItemBase[] tooltips = new TooltipItemBase[] {
					new TextTooltipItem() {
						Text = "Case sensitivity",
						IsHeader = true,
						TextMargin = new Padding( 0, 3, 0, 0 )
					},
					new TextTooltipItem() {
						Text = "Sets if the finder searches the given text in the items in a case sensitive manner.",
						TextMargin = new Padding( 0, 3, 0, 0 )
					},
					new SeparatorTooltipItem() {
						SeparatorType = SeparatorTooltipItem.SeparatorTypeEnum.Line,
						LineStyle = DashStyle.Solid,
						LineLength = 0.7,
						HorizontalAlign = HorizontalAlignment.Center,
						Margin = new Padding( 5 )
					},
					new TextTooltipItem() {
						Image = Resources.Images.CaseSensitive,
						Text = "Case Sensitive. Capital and normal letters are different.",
						TextImageRelation = TextImageRelation.ImageBeforeText
					},
					new TextTooltipItem() {
						TextMargin = new Padding( 0, 3, 0, 0 ),
						Image = Resources.Images.CaseInSensitive,
						Text = "Case Insensitive. Capital and normal letters are considered the same.",
						TextImageRelation = TextImageRelation.ImageBeforeText
					}
				};

			this.ttService.ShowTooltip( settTooltip, tooltips );
		}

		private void siFilter_MouseHover( object sender, EventArgs e )
		{
			if ( this.ttService == null ) return;

			// Same layout as the case-sensitivity tooltip, here describing filter mode against
			// highlight mode.
			TooltipSettings settTooltip = new TooltipSettings( this.siFilter );
			settTooltip.HidingType = HidingType.MouseOff;

			TooltipItemBase[] tooltips = new TooltipItemBase[] {
					new TextTooltipItem() {
						Text = "Highlight or Filter",
						IsHeader = true,
						TextMargin = new Padding( 0, 3, 0, 0 )
					},
					new TextTooltipItem() {
						Text = "Sets how the finder displays its result.",
						TextMargin = new Padding( 0, 3, 0, 0 )
					},
					new SeparatorTooltipItem() {
						SeparatorType = SeparatorTooltipItem.SeparatorTypeEnum.Line,
						LineStyle = DashStyle.Solid,
						LineLength = 0.7,
						HorizontalAlign = HorizontalAlignment.Center,
						Margin = new Padding( 5 )
					},
					new TextTooltipItem() {
						Image = Resources.Images.Filter_20,
						Text = "Filter mode. Only those items will be displayed which statisfy the filter condition.",
						TextImageRelation = TextImageRelation.ImageBeforeText
					},
					new TextTooltipItem() {
						TextMargin = new Padding( 0, 3, 0, 0 ),
						Image = Resources.Images.FilterBW_20,
						Text = "Highlight mode. The items statisfying the filter condition will be highlighted.",
						TextImageRelation = TextImageRelation.ImageBeforeText
					}
				};

			this.ttService.ShowTooltip( settTooltip, tooltips );
		}

		#endregion


	}
}
