using System.Drawing;
using System.Windows.Forms;

namespace UIControls.Controls
{
    partial class MultiSelectPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.label1 = new Label();
            this.pItems = new Panel();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.Location = new Point( 40, 214 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size( 75, 23 );
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Location = new Point( 3, 208 );
            this.label1.Name = "label1";
            this.label1.Size = new Size( 149, 2 );
            this.label1.TabIndex = 1;
            // 
            // pItems
            // 
            this.pItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pItems.AutoScroll = true;
            this.pItems.Location = new Point( 3, 3 );
            this.pItems.Name = "pItems";
            this.pItems.Padding = new Padding( 5, 0, 0, 0 );
            this.pItems.Size = new Size( 149, 202 );
            this.pItems.TabIndex = 2;
            // 
            // MultiSelectPanel
            // 
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.pItems );
            this.MaximumSize = new Size( 1000, 240 );
            this.MinimumSize = new Size( 80, 60 );
            this.Name = "MultiSelectPanel";
            this.Size = new Size( 155, 240 );
            this.ResumeLayout( false );
        }

        #endregion

        private Button btnOK;
        private Label label1;
        protected Panel pItems;
    }
}
