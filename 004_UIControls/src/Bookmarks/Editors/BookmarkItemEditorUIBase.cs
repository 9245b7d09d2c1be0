/*
 * Edits a bookmark's title through a text box tied to an EditorDataBase. Assigning Data calls
 * RefreshData, which fills and enables the box; typing copies the text back and raises DataChange
 * for the item. Data must be set before the box text changes, since both paths read data.Item.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;

using Engine;
using Engine.Bookmark;
using Resources;

namespace UIControls.Bookmarks.Editors
{
	/// <summary>
	/// UI to make required changes in bookmark info (i.e. title, group, etc.)
	/// </summary>
	public class BookmarkItemEditorUIBase : UserControl, ITranslatable
	{
		private EditorDataBase data;

		protected TextBox tbTitle;
		protected Label lTitle;

		private IContainer components = null;

		public EditorDataBase Data { get { return data; } set { data = value; RefreshData(); } }
		
		public BookmarkItemEditorUIBase()
		{
			InitializeComponent();
		}
		
		#region Handlers

		void tbTitle_TextChanged( object sender, EventArgs e )
		{
			// Clearing the box in RefreshData for a missing item also lands here; this return
			// keeps that clear out of the data.
			if( data.Item == null )
				return;

			// Comparing first means refills matching data.Title raise no DataChange.
			if( data.Title != tbTitle.Text )
			{
				data.Title = tbTitle.Text;
				FireDataChanged();
			}
		}
		#endregion

		#region Protected

		protected virtual void RefreshData()
		{
			if( data.Item == null )
			{
				tbTitle.Text = string.Empty;
				tbTitle.Enabled = false;
				return;
			}
			
			tbTitle.Text = data.GetTitleForEditor();
			
			IBookmarkService bookmarkService = Services.Get<IBookmarkService>();
			BookmarkBehaviorBase behavior = bookmarkService.GetBehaviorFor( data.Item );
			
			// With no behavior, Enabled keeps whatever state an earlier refresh left.
			if( behavior != null )
				tbTitle.Enabled = !behavior.IsTitleReadOnly;
		}
		#endregion
		
		#region Events

		public event DataChangedHandler DataChange;

		protected void FireDataChanged()
		{
			if( DataChange != null )
				DataChange( this, 
				           new BookmarkDataChangedEventArgs( data.Item, BookmarkChangedType.DataChanged ) );
		}
		#endregion
		
		#region ITranslatable implementation
		
		public virtual void Translate()
		{
			// Replaces the designer's fixed "Title:" text.
			lTitle.Text = Strings.ManageBookmarksForm_Editors.TitleLabel;
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.tbTitle = new TextBox();
			this.lTitle = new Label();
			this.SuspendLayout();
			// 
			// tbTitle
			// 
			this.tbTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tbTitle.Location = new Point( 41, 3 );
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.Size = new Size( 235, 20 );
			this.tbTitle.TabIndex = 3;
			this.tbTitle.TextChanged += new EventHandler( this.tbTitle_TextChanged );
			// 
			// lTitle
			// 
			this.lTitle.Location = new Point( 5, 6 );
			this.lTitle.Name = "lTitle";
			this.lTitle.Size = new Size( 30, 13 );
			this.lTitle.TabIndex = 2;
			this.lTitle.Text = "Title:";
			this.lTitle.TextAlign = ContentAlignment.MiddleRight;
			// 
			// BookmarkItemEditorUIBase
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add( this.tbTitle );
			this.Controls.Add( this.lTitle );
			this.Name = "BookmarkItemEditorBase";
			this.Size = new Size( 279, 26 );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion
	}
}
