/*
 * Shows a settings window that lists the configuration pages supplied by the panel service as a
 * tree, and creates each page's panel only when it is first selected. OnLoad builds the ID-keyed
 * Data map and the tree. Selecting a node hosts its panel in the right-hand area. Changed events
 * from the panels recompute the shared context flag, enable the Apply and Reset buttons, and mark
 * the changed node's text. Apply checks every changed page before applying any of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UIControls;
using UIControls.Configuration;
using Engine;
using Resources;
using static Resources.Strings;

namespace EvteVia.UI {
	public class ConfigurationForm : TransparentFloatingForm, ITranslatable {
		/// <summary>
		/// Reading Panel creates the panel on first access, so every loop below checks IsPanelAlive
		/// first to avoid building pages the user never opened.
		/// </summary>
		new class Data {
#region Properties
			readonly string id;
			public string ID { get { return id; } }

			readonly ConfigPanelInfoBase info;
			public ConfigPanelInfoBase Info { get { return info; } }

			ConfigPanelBase panel;
			public ConfigPanelBase Panel {
				get {
					if( panel == null )
						panel = info.CreatePanel();
					return panel;
				}
			}

			public bool IsPanelAlive {
				get { return panel != null; }
			}
#endregion

			public Data( ConfigPanelInfoBase info ) {
				id = info.ID;
				this.info = info;
			}
		}

		/// <summary>
		/// One instance is shared by every created panel; only the form can set HasChangedPage,
		/// through this subclass.
		/// </summary>
		class Context : ConfigUIContext {
#region HasChangedPage
			internal void SetHasChangedPage( bool value ) {
				HasChangedPage = value;
			}
#endregion
		}

		/// <summary>
		/// Added to a tree node's text while its page has unapplied changes, e.g. "General" becomes
		/// "General *".
		/// </summary>
		const string CChangedPostFix = " *";

#region Private Fields
		IContainer components = null;
		Button btnApply;
		Button btnClose;
		TreeView treeConfiguration;
		Panel panelConfiguration;
		ImageList ilTree;
		Button btnReset;
		/// <summary>
		/// Keyed by the page info ID; Add in OnLoad throws if two infos share an ID.
		/// </summary>
		Dictionary<string, Data> configPanels = new Dictionary<string,Data>();
		Context context = new Context();
#endregion

#region Constructor & Destructor ( Dispose not visible by the designer )
		public ConfigurationForm() {
			InitializeComponent();

			FormImage = Images.ConfigurationForm_20;

			Translate();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
#endregion

#region Overrides
		protected override void OnLoad( EventArgs e ) {
			base.OnLoad( e );
			IWindowService wndService = Services.Get<IWindowService>();
			wndService.AddWindow( this );
			UIControls.Helper.SetMainButtonCheckedState( "MainForm.Settings", true );

			IConfigPanelService panelSrv = Services.Get<IConfigPanelService>();

			configPanels.Clear();
			foreach( ConfigPanelInfoBase info in panelSrv.GetCurrentPanelInfos() )
				configPanels.Add( info.ID, new Data( info ) );

			FillTree();
			// Setting SelectedNode raises AfterSelect, which creates and shows the first page.
			if( treeConfiguration.Nodes.Count > 0 )
				treeConfiguration.SelectedNode = treeConfiguration.Nodes[0];
		}

		protected override void OnFormClosed( FormClosedEventArgs e ) {
			base.OnFormClosed( e );

			// Only panels that were actually created receive FormClosed.
			foreach( Data data in configPanels.Values ) {
				if( data.IsPanelAlive )
					data.Panel.FormClosed();
			}

			IWindowService wndService = Services.Get<IWindowService>();
			wndService.RemoveWindow( this );
			UIControls.Helper.SetMainButtonCheckedState( "MainForm.Settings", false );
		}

		protected override void SetupControlButtons() {
			SetControlButtonVisibility( ControlButtonType.Minimize, false );
		}

		/// <summary>
		/// Uses the alternative colours unless the form is minimized, choosing the active or
		/// inactive pair.
		/// </summary>
		public override Color BackColor1 { get { return IsMinimized ? base.BackColor1 : ( IsActive ? Appearance.AlternativeMainBackColor1 : Appearance.AlternativeInactiveMainBackColor1 ); } }
		public override Color BackColor2 { get { return IsMinimized ? base.BackColor2 : ( IsActive ? Appearance.AlternativeMainBackColor2 : Appearance.AlternativeInactiveMainBackColor2 ); } }
#endregion

#region Designer part
		void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode( "Node3" );
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode( "Node4" );
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode( "Node5" );
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode( "Node0", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3} );
			this.btnApply = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.treeConfiguration = new System.Windows.Forms.TreeView();
			this.panelConfiguration = new System.Windows.Forms.Panel();
			this.ilTree = new System.Windows.Forms.ImageList( this.components );
			this.btnReset = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.btnApply.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point( 398, 423 );
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size( 75, 23 );
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler( this.btnApply_Click );
			this.btnClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point( 560, 423 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size( 75, 23 );
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
			this.treeConfiguration.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
            | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.treeConfiguration.FullRowSelect = true;
			this.treeConfiguration.HideSelection = false;
			this.treeConfiguration.HotTracking = true;
			this.treeConfiguration.Location = new System.Drawing.Point( 7, 32 );
			this.treeConfiguration.Name = "treeConfiguration";
			treeNode1.Name = "Node3";
			treeNode1.Text = "Node3";
			treeNode2.Name = "Node4";
			treeNode2.Text = "Node4";
			treeNode3.Name = "Node5";
			treeNode3.Text = "Node5";
			treeNode4.Name = "Node0";
			treeNode4.Text = "Node0";
			this.treeConfiguration.Nodes.AddRange( new System.Windows.Forms.TreeNode[] {
            treeNode4} );
			this.treeConfiguration.PathSeparator = "/";
			this.treeConfiguration.ShowLines = false;
			this.treeConfiguration.Size = new System.Drawing.Size( 158, 382 );
			this.treeConfiguration.TabIndex = 3;
			this.treeConfiguration.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler( this.treeConfiguration_BeforeSelect );
			this.treeConfiguration.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.treeConfiguration_AfterSelect );
			this.panelConfiguration.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
            | System.Windows.Forms.AnchorStyles.Left ) 
            | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.panelConfiguration.BackColor = System.Drawing.Color.Transparent;
			this.panelConfiguration.Location = new System.Drawing.Point( 171, 32 );
			this.panelConfiguration.Name = "panelConfiguration";
			this.panelConfiguration.Size = new System.Drawing.Size( 472, 382 );
			this.panelConfiguration.TabIndex = 4;
			this.ilTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilTree.ImageSize = new System.Drawing.Size( 16, 16 );
			this.ilTree.TransparentColor = System.Drawing.Color.Transparent;
			this.btnReset.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnReset.Enabled = false;
			this.btnReset.Location = new System.Drawing.Point( 479, 423 );
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size( 75, 23 );
			this.btnReset.TabIndex = 5;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler( this.btnReset_Click );
			this.AcceptButton = this.btnApply;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BottomBarHeight = 30;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size( 650, 450 );
			this.Controls.Add( this.btnReset );
			this.Controls.Add( this.panelConfiguration );
			this.Controls.Add( this.treeConfiguration );
			this.Controls.Add( this.btnClose );
			this.Controls.Add( this.btnApply );
			this.DrawBottomBar = true;
			this.DrawTitleBar = true;
			this.MinimumSize = new System.Drawing.Size( 550, 340 );
			this.Name = "ConfigurationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Configuration";
			this.ResumeLayout( false );
		}
#endregion

		/// <summary>
		/// Works in two passes so that either every changed page is applied or none is. If any
		/// changed live page fails CanApply, its node is selected so the user sees it, and the
		/// method returns before applying anything.
		/// </summary>
		private void btnApply_Click( object sender, EventArgs e ) {
			foreach( Data data in configPanels.Values ) {
				if( !data.IsPanelAlive )
					continue;
				if( !data.Panel.IsChanged )
					continue;
				if( !data.Panel.CanApply() ) {
					TreeNode node = FindNode( treeConfiguration.Nodes, data );
					if( node != null )
						treeConfiguration.SelectedNode = node;
					return;
				}
			}

			INotificationService notiSrv = Services.Get<INotificationService>();
			// Notifications are held while the pages apply, then resumed together.
			notiSrv.Suspend();
			foreach( Data data in configPanels.Values ) {
				if( !data.IsPanelAlive )
					continue;

				if( data.Panel.IsChanged )
					data.Panel.Apply();
			}
			notiSrv.Resume( true );
			// Reset runs on every live page after applying, whether it was changed or not.
			foreach( Data data in configPanels.Values ) {
				if( data.IsPanelAlive )
					data.Panel.Reset();
			}
		}

		private void btnReset_Click( object sender, EventArgs e ) {
			foreach( Data data in configPanels.Values ) {
				if( !data.IsPanelAlive )
					continue;

				if( data.Panel.IsChanged )
					data.Panel.Reset();
			}
		}

		private void btnClose_Click( object sender, EventArgs e ) {
			Close();
		}

		/// <summary>
		/// Both checks run even if the first one cancels. LeftPage is called only when the move is
		/// allowed. On the first selection there is no current node, so nothing is checked.
		/// </summary>
		private void treeConfiguration_BeforeSelect( object sender, TreeViewCancelEventArgs e ) {
			if( treeConfiguration.SelectedNode == null )
				return;
			Data data = treeConfiguration.SelectedNode.Tag as Data;
			if( data == null )
				return;
			if( data.IsPanelAlive ) {
				if( !data.Panel.CanLeave() )
					e.Cancel = true;
				if( !data.Panel.CanApply() )
					e.Cancel = true;

				if( !e.Cancel )
					data.Panel.LeftPage();
			}
		}

		/// <summary>
		/// The host area is cleared before the chosen panel is docked into it.
		/// </summary>
		private void treeConfiguration_AfterSelect( object sender, TreeViewEventArgs e ) {
			if( e.Node == null )
				return;
			Data data = e.Node.Tag as Data;
			if( data == null )
				return;

			panelConfiguration.Controls.Clear();
			ConfigPanelBase panel = null;
			// The context and Changed handler are wired only on the first visit, while the panel
			// is not yet created, so the handler is subscribed once. If CreatePanel returns null,
			// the area stays empty and creation is tried again on the next visit.
			if( !data.IsPanelAlive ) {
				panel = data.Panel;
				if( panel == null )
					return;
				panel.Context = context;

				panel.Changed += new EventHandler( configPanel_Changed );
			} else panel = data.Panel;

			panel.Dock = DockStyle.Fill;
			panelConfiguration.Controls.Add( panel );
			panel.ArrivedPage();
		}

		private void configPanel_Changed( object sender, EventArgs e ) {
			ConfigPanelBase panel = sender as ConfigPanelBase;
			// The buttons follow every open page, not only the one that raised the event. CheckChanged
			// covers all the open pages.
			CheckChanged();
			btnApply.Enabled = btnReset.Enabled = context.HasChangedPage;

			// Looks up Data by panel.ID, so the indexer throws unless the panel's ID matches its
			// info ID key.
			TreeNode node = FindNode( treeConfiguration.Nodes, configPanels[panel.ID] );
			if( node != null ) {
				if( panel.IsChanged && !node.Text.EndsWith( CChangedPostFix ) )
					node.Text += CChangedPostFix;
				if( !panel.IsChanged && node.Text.EndsWith( CChangedPostFix ) )
					node.Text = node.Text.Remove( node.Text.Length - CChangedPostFix.Length );
			}
		}

		/// <summary>
		/// Stops at the first changed live page. ContextChanged fires only when the flag actually
		/// flips, not on every edit.
		/// </summary>
		void CheckChanged() {
			bool changedPage = false;
			foreach( Data data in configPanels.Values ) {
				if( data.IsPanelAlive ) {
					if( data.Panel.IsChanged ) {
						changedPage = true;
						break;
					}
				}
			}
			if( context.HasChangedPage != changedPage ) {
				context.SetHasChangedPage( changedPage );
				ContextChanged();
			}
		}

		void ContextChanged() {
			foreach( Data data in configPanels.Values ) {
				if( data.IsPanelAlive )
					data.Panel.ContextChanged();
			}
		}

		/// <summary>
		/// Each node's index in the image list is set right after its image is added. A child can
		/// be enumerated before its parent. For example, B with parent A comes before A: B goes
		/// into lostNodes, and the second loop attaches it once A is known. A node whose parent ID
		/// never appears is left out of the tree.
		/// </summary>
		void FillTree() {
			treeConfiguration.BeginUpdate();
			treeConfiguration.Nodes.Clear();
			ilTree.Images.Clear();

			Dictionary<string, TreeNode> parens = new Dictionary<string, TreeNode>();
			List<Data> lostNodes = new List<Data>();
			foreach( Data data in configPanels.Values ) {
				data.Info.Translate();
				TreeNode node = new TreeNode( data.Info.Text );
				if( data.Info.Image != null ) {
					ilTree.Images.Add( data.Info.Image );
					node.ImageIndex = ilTree.Images.Count - 1;
				}
				node.Tag = data;
				parens.Add( data.ID, node );
				if( !string.IsNullOrEmpty( data.Info.ParentID ) ) {
					if( parens.ContainsKey( data.Info.ParentID ) )
						parens[data.Info.ParentID].Nodes.Add( node );
					else lostNodes.Add( data );
				} else treeConfiguration.Nodes.Add( node );
			}

			while( lostNodes.Count > 0 ) {
				Data data = lostNodes[0];
				lostNodes.RemoveAt( 0 );
				if( parens.ContainsKey( data.Info.ParentID ) )
					parens[data.Info.ParentID].Nodes.Add( parens[data.ID] );
			}

			treeConfiguration.ExpandAll();
			treeConfiguration.EndUpdate();
		}

		/// <summary>
		/// Depth-first search that matches the node Tag by reference, not by ID.
		/// </summary>
		TreeNode FindNode( TreeNodeCollection nodes, Data d ) {
			if( nodes == null )
				return null;
			if( d == null )
				return null;
			foreach( TreeNode node in nodes ) {
				if( ReferenceEquals( d, node.Tag ) )
					return node;
				TreeNode child = FindNode( node.Nodes, d );
				if( child != null )
					return child;
			}
			return null;
		}

		#region ITranslatable Members

		/// <summary>
		/// The constructor calls this before OnLoad, when configPanels is still empty, so only the
		/// form texts change then. Later calls also retranslate the page infos, the live panels and
		/// the node texts.
		/// </summary>
		public void Translate() {
			Text = ConfigurationsForm.FormTitle;
			btnApply.Text = Forms.ApplyButton;
			btnReset.Text = Forms.ResetButton;
			btnClose.Text = Forms.CloseButton;

			foreach( Data data in configPanels.Values ) {
				data.Info.Translate();
				if( data.IsPanelAlive )
					data.Panel.Translate();
			}

			TranslateTreeNode( treeConfiguration.Nodes );
		}

		void TranslateTreeNode( TreeNodeCollection nodes ) {
			foreach( TreeNode node in nodes ) {
				Data data = node.Tag as Data;
				if( data != null )
					node.Text = data.Info.Text;
				TranslateTreeNode( node.Nodes );
			}
		}
		#endregion
	}
}
