using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Resources;
using UIControls.Controls;

using Engine.Tasks.Problems;

namespace UIControls.Operation.ProblemHandling {
	/// <summary>
	/// Represents a control that displays a standard message for the user while the user being able to overide the
	/// standard behavior of the object.
	/// </summary>
	public class ReActionButtonWithText: UserControl, IAnswerSourceControl, ITranslatable {

		/// <summary>
		/// Occurs when an action is taken by the user.
		/// </summary>
		public event EventHandler<AnswerEventArgs> Answered;

		/// <summary>
		/// Raises the Answered event.
		/// </summary>
		/// <param name="answer">The answer to the problem description.</param>
		/// <param name="newName">The new name of the answer.</param>
		/// <param name="applyForSimilar">Specifies whether the answer applies to all other problems of the same type.</param>
		private void RaiseAnswered( AnswerAction answer, string newName, bool applyForSimilar = false ) {
			// The event is copied to a local first, so a handler removed between the null check
			// and the call cannot cause a null reference.
			EventHandler<AnswerEventArgs> handler = this.Answered;
			if( handler != null ) {
				handler( this, new EditedAnswerEventArgs( answer, applyForSimilar, newName ) );
			}
		}

		/// <summary>
		/// Gets the problem answer action.
		/// </summary>
		public AnswerAction Answer {
			get { return this.reActionButton1.Answer;	}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the edit interface should be open.
		/// </summary>
		public bool IsOpen {
			get {
				return isOpen;
			}

			set {
				// Equal values are skipped, so setting the same state causes no resize or
				// relayout.
				if ( this.isOpen != value ) {
					this.isOpen = value;
					// The closed height is the button height and the open height adds openHeight;
					// with the designer sizes that is 45 or 45 + 76 = 121.
					this.Height = this.reActionButton1.Height + (value ? this.openHeight : 0);
					this.panelEdit.Visible = this.isOpen;
					// The panel is placed directly under the button on every toggle, so it stays
					// aligned even if the button height changed while the panel was closed.
					this.panelEdit.Top = this.reActionButton1.Height;
				}
			}
		}

		/// <summary>
		/// The IsOpen editing front end flag.
		/// </summary>
		private bool isOpen = false;

		/// <summary>
		/// The height of the control when all the edit items should be displayed.
		/// </summary>
		private int openHeight = 76;

		/// <summary>
		/// The ID of the string to be displayed in the info label.
		/// </summary>
		StringResourceID infoTextID = null;

		/// <summary>
		/// Initializes a new instance of the ReActionButtonWithText class.
		/// </summary>
		public ReActionButtonWithText() {
			InitializeComponent();
		}

		/// <summary>
		/// Sets the information to be displayed in the ReActionButtonWithText control.
		/// </summary>
		/// <param name="info">The information to be displayed in the ReActionButton.</param>
		/// <param name="problem">The problem description used to determine information to be displayed in the ReActionButton.</param>
		/// <remarks>
		/// Based on the ActionType provided by the ReActionButtonInfo, the ReActionButtonWithText control sets itself to be
		/// a representation of the ReActionButton that would otherwise be displayed by specifying the provided input arguments.
		/// The display variables of the ReActionButton, such as text and image, are set accordingly.
		/// </remarks>
		public void SetInfo( ReActionButtonInfo info, ProblemDescription problem ) {
			// The inner button gets the info first; Translate below then refreshes both the button
			// and the label from the new ID.
			this.reActionButton1.SetInfo( info, problem );

			//set the info text ID
			this.infoTextID = info.ExtraData as StringResourceID;

			this.Translate();
		}

		/// <summary>
		/// Resets the instance of the ReActionButtonWithText class.
		/// </summary>
		public void Reset() {
			// Only the panel is collapsed; the answer held by the inner button is left as it is.
			this.IsOpen = false;
		}

		/// <summary>
		/// Translates the control text.
		/// </summary>
		public void Translate() {
			this.reActionButton1.Translate();

			// A null ID gives empty text with no resource lookup; the label follows the current
			// language each time Translate runs.
			this.lInfoText.Text = ( this.infoTextID == null ) ? string.Empty :
				StringResourceManager.Current.GetString( this.infoTextID.GroupID, this.infoTextID.StringID );
		}

		/// <summary>
		/// Handles the Click event of the reActionButton1 control.
		/// </summary>
		private void reActionButton1_Click( object sender, EventArgs e ) {
			// Each click flips the state, so clicks alternately open and close the panel.
			this.IsOpen = !this.isOpen; //open/close the edit controls
		}

		/// <summary>
		/// Handles the Resize event of the reActionButton1 control.
		/// </summary>
		private void reActionButton1_Resize( object sender, EventArgs e ) {
			//keep the edit panel on top and fit the width
			this.panelEdit.Top = this.reActionButton1.Height;
			// The panel width follows this control, not the button.
			this.panelEdit.Width = this.Width;

			//keep the height settings
			int height = this.reActionButton1.Height + (this.isOpen ? this.openHeight : 0);
			// The height is written only when it differs, so a button resize that keeps the same
			// height does not trigger another layout pass.
			if ( this.Height != height ) {
				this.Height = height;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// The button displaying the answer action.
		/// </summary>
		private ReActionButton reActionButton1;

		/// <summary>
		/// The label displaying the information text.
		/// </summary>
		private Label lInfoText;

		/// <summary>
		/// The panel holding the edit items.
		/// </summary>
		private Panel panelEdit;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			// The components container is disposed only for an explicit dispose, not from the
			// finalizer path.
			if ( disposing && this.components != null ) {
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			this.lInfoText = new Label();
			this.reActionButton1 = new ReActionButton();
			this.panelEdit = new Panel();
			this.panelEdit.SuspendLayout();
			this.SuspendLayout();
			//
			// lInfoText
			//
			this.lInfoText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lInfoText.Location = new Point( 3, 9 );
			this.lInfoText.Name = "lInfoText";
			this.lInfoText.Size = new Size( 294, 56 );
			this.lInfoText.TabIndex = 1;
			this.lInfoText.Text = "Info text comes here...";
			//
			// reActionButton1
			//
			this.reActionButton1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.reActionButton1.ApplyForSimilarColor = Color.LimeGreen;
			this.reActionButton1.ApplyForSimilarWidth = 45;
			this.reActionButton1.BackColor = SystemColors.Control;
			this.reActionButton1.Caption = null;
			this.reActionButton1.CaptionMargin = new Padding( 3, 5, 3, 2 );
			this.reActionButton1.Image = null;
			this.reActionButton1.ImageMargin = new Padding( 5 );
			this.reActionButton1.Location = new Point( 0, 0 );
			this.reActionButton1.Margin = new Padding( 0 );
			this.reActionButton1.MouseOverBGColor = Color.LightSteelBlue;
			this.reActionButton1.Name = "reActionButton1";
			this.reActionButton1.Size = new Size( 300, 45 );
			this.reActionButton1.SubItemsColor = Color.LightSteelBlue;
			this.reActionButton1.SubItemsWidth = 20;
			this.reActionButton1.TabIndex = 0;
			this.reActionButton1.Text = "reActionButton1";
			this.reActionButton1.TextMargin = new Padding( 3, 2, 3, 5 );
			this.reActionButton1.Click += new EventHandler( this.reActionButton1_Click );
			this.reActionButton1.Resize += new EventHandler( this.reActionButton1_Resize );
			//
			// panelEdit
			//
			this.panelEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.panelEdit.Controls.Add( this.lInfoText );
			this.panelEdit.Location = new Point( 0, 45 );
			this.panelEdit.Name = "panelEdit";
			this.panelEdit.Size = new Size( 300, 76 );
			this.panelEdit.TabIndex = 6;
			this.panelEdit.Visible = false;
			//
			// ReActionButtonWithText
			//
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.LightGray;
			this.Controls.Add( this.panelEdit );
			this.Controls.Add( this.reActionButton1 );
			this.Name = "ReActionButtonWithText";
			this.Size = new Size( 300, 45 );
			this.panelEdit.ResumeLayout( false );
			this.ResumeLayout( false );
		}

	} //class ReActionButtonWithText

} //namespace UIControls.Operation.ProblemHandling
