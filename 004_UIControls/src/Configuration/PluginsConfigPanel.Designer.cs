namespace UIControls.Configuration
{
	partial class PluginsConfigPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
			// Initialize components
			this.comboUpdateFrequency		= new UIControls.Configuration.Controls.PluginUpdateFrequencyComboBox( );
			this.labelUpdateFrequency		= new System.Windows.Forms.Label( );
			this.comboPluginUpdateManner	= new UIControls.Configuration.Controls.PluginUpdateMannerComboBox( );
			this.labelUpdateManner			= new System.Windows.Forms.Label( );
			this.comboPluginSecurity		= new UIControls.Configuration.Controls.PluginSecurityComboBox( );
			this.labelPluginSecurity		= new System.Windows.Forms.Label( );
			this.groupLinePluginSettings	= new UIControls.Controls.GroupLine( );
			this.SuspendLayout( );

			//
			// comboUpdateFrequency
			//
			this.comboUpdateFrequency.Anchor							= ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) );
			this.comboUpdateFrequency.DrawMode							= System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboUpdateFrequency.DropDownStyle						= System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboUpdateFrequency.EmptyText							= null;
			this.comboUpdateFrequency.FormattingEnabled					= true;
			this.comboUpdateFrequency.ImageWidth						= 0;
			this.comboUpdateFrequency.Location							= new System.Drawing.Point( 134, 103 );
			this.comboUpdateFrequency.Name								= "comboUpdateFrequency";
			this.comboUpdateFrequency.SelectedItem						= ( Engine.ApplicationUpdate.UpdateFrequency )0;
			this.comboUpdateFrequency.Size								= new System.Drawing.Size( 302, 21 );
			this.comboUpdateFrequency.TabIndex							= 13;
			this.comboUpdateFrequency.SelectedIndexChanged				+= new System.EventHandler( this.combo_SelectedIndexChanged );
			//
			// labelUpdateFrequency
			//
			this.labelUpdateFrequency.Location							= new System.Drawing.Point( 19, 105 );
			this.labelUpdateFrequency.Name								= "labelUpdateFrequency";
			this.labelUpdateFrequency.Size								= new System.Drawing.Size( 109, 15 );
			this.labelUpdateFrequency.TabIndex							= 12;
			this.labelUpdateFrequency.Text								= "Frequency:";
			this.labelUpdateFrequency.TextAlign							= System.Drawing.ContentAlignment.MiddleRight;
			//
			// comboPluginUpdateManner
			//
			this.comboPluginUpdateManner.AllowInstallAutomaticallyShowUp	= true;
			this.comboPluginUpdateManner.Anchor							= ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) );
			this.comboPluginUpdateManner.DrawMode						= System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboPluginUpdateManner.DropDownStyle					= System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPluginUpdateManner.EmptyText						= null;
			this.comboPluginUpdateManner.FormattingEnabled				= true;
			this.comboPluginUpdateManner.ImageWidth						= 0;
			this.comboPluginUpdateManner.Location						= new System.Drawing.Point( 134, 73 );
			this.comboPluginUpdateManner.Name							= "comboPluginUpdateManner";
			this.comboPluginUpdateManner.SelectedItem					= ( Engine.ApplicationUpdate.UpdateManner )0;
			this.comboPluginUpdateManner.Size							= new System.Drawing.Size( 302, 21 );
			this.comboPluginUpdateManner.TabIndex						= 11;
			this.comboPluginUpdateManner.SelectedIndexChanged			+= new System.EventHandler( this.combo_SelectedIndexChanged );
			//
			// labelUpdateManner
			//
			this.labelUpdateManner.Location								= new System.Drawing.Point( 19, 75 );
			this.labelUpdateManner.Name									= "labelUpdateManner";
			this.labelUpdateManner.Size									= new System.Drawing.Size( 109, 15 );
			this.labelUpdateManner.TabIndex								= 10;
			this.labelUpdateManner.Text									= "Update plugins:";
			this.labelUpdateManner.TextAlign							= System.Drawing.ContentAlignment.MiddleRight;
			//
			// comboPluginSecurity
			//
			this.comboPluginSecurity.Anchor								= ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) );
			this.comboPluginSecurity.DrawMode							= System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboPluginSecurity.DropDownStyle						= System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPluginSecurity.EmptyText							= null;
			this.comboPluginSecurity.FormattingEnabled					= true;
			this.comboPluginSecurity.ImageWidth							= 0;
			this.comboPluginSecurity.Location							= new System.Drawing.Point( 134, 43 );
			this.comboPluginSecurity.Name								= "comboPluginSecurity";
			this.comboPluginSecurity.SelectedItem						= ( Engine.Plugins.PluginLoadSecurity )0;
			this.comboPluginSecurity.Size								= new System.Drawing.Size( 302, 21 );
			this.comboPluginSecurity.TabIndex							= 9;
			this.comboPluginSecurity.SelectedIndexChanged				+= new System.EventHandler( this.combo_SelectedIndexChanged );
			//
			// labelPluginSecurity
			//
			this.labelPluginSecurity.Location							= new System.Drawing.Point( 19, 45 );
			this.labelPluginSecurity.Name								= "labelPluginSecurity";
			this.labelPluginSecurity.Size								= new System.Drawing.Size( 109, 15 );
			this.labelPluginSecurity.TabIndex							= 8;
			this.labelPluginSecurity.Text								= "Plugin security:";
			this.labelPluginSecurity.TextAlign							= System.Drawing.ContentAlignment.MiddleRight;

			//
			// groupLinePluginSettings
			//
			this.groupLinePluginSettings.Anchor	= ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) );
			this.groupLinePluginSettings.Location = new System.Drawing.Point( 3, 13 );
			this.groupLinePluginSettings.Name   = "groupLinePluginSettings";
			this.groupLinePluginSettings.Size   = new System.Drawing.Size( 481, 14 );
			this.groupLinePluginSettings.TabIndex = 75;
			this.groupLinePluginSettings.Text   = "Plugin Settings";

			//
			// PluginsConfigPanel
			//
			this.AutoScaleDimensions				= new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode						= System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.groupLinePluginSettings );
			this.Controls.Add( this.comboUpdateFrequency );
			this.Controls.Add( this.labelUpdateFrequency );
			this.Controls.Add( this.comboPluginUpdateManner );
			this.Controls.Add( this.labelUpdateManner );
			this.Controls.Add( this.comboPluginSecurity );
			this.Controls.Add( this.labelPluginSecurity );
			this.Name								= "PluginsConfigPanel";
			this.Size								= new System.Drawing.Size( 487, 345 );
			this.ResumeLayout( false );

		}

		#endregion
		private UIControls.Configuration.Controls.PluginUpdateFrequencyComboBox comboUpdateFrequency;
		private System.Windows.Forms.Label labelUpdateFrequency;
		private UIControls.Configuration.Controls.PluginUpdateMannerComboBox comboPluginUpdateManner;
		private System.Windows.Forms.Label labelUpdateManner;
		private UIControls.Configuration.Controls.PluginSecurityComboBox comboPluginSecurity;
		private System.Windows.Forms.Label labelPluginSecurity;
		private UIControls.Controls.GroupLine groupLinePluginSettings;
	}
}
