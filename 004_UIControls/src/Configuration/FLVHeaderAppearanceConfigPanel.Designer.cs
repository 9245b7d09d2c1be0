using System.ComponentModel;
using BelbeFen;

namespace UIControls.Configuration
{
    partial class FLVHeaderAppearanceConfigPanel
    {
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.bscbColumnBorderStyle = new UIControls.Configuration.Controls.ColumnHeaderBorderStyleComboBox();
            this.labelHeader = new System.Windows.Forms.Label();
            this.cpColumnBackColor = new BelbeFen.ColorPicker();
            this.labelColumn = new System.Windows.Forms.Label();
            this.cpColumnTextColor = new BelbeFen.ColorPicker();
            this.cpColumnBorder = new BelbeFen.ColorPicker();
            this.cpHeaderBackColor = new BelbeFen.ColorPicker();
            this.labelBorderType = new System.Windows.Forms.Label();
            this.labelBorder = new System.Windows.Forms.Label();
            this.labelBackground = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.panelColumnTextColor = new System.Windows.Forms.Panel();
            this.labelBorderSides = new System.Windows.Forms.Label();
            this.comboBoxSides = new UIControls.Configuration.Controls.ColumnHeaderBorderSidesComboBox();
            this.groupLineFLVHeader = new UIControls.Controls.GroupLine();
            this.SuspendLayout();
            // 
            // bscbColumnBorderStyle
            // 
            this.bscbColumnBorderStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.bscbColumnBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bscbColumnBorderStyle.DropDownWidth = 150;
            this.bscbColumnBorderStyle.EmptyText = null;
            this.bscbColumnBorderStyle.FormattingEnabled = true;
            this.bscbColumnBorderStyle.ImageWidth = 32;
            this.bscbColumnBorderStyle.ItemHeight = 16;
            this.bscbColumnBorderStyle.Location = new System.Drawing.Point(166, 144);
            this.bscbColumnBorderStyle.Name = "bscbColumnBorderStyle";
            this.bscbColumnBorderStyle.SelectedItem = UIControls.FilePanelControl.Settings.ColumnHeaderBorderStyle.None;
            this.bscbColumnBorderStyle.Size = new System.Drawing.Size(256, 22);
            this.bscbColumnBorderStyle.TabIndex = 24;
            this.bscbColumnBorderStyle.SelectedIndexChanged += new System.EventHandler(this.bscbColumnBorderStyle_SelectedIndexChanged);
            // 
            // labelHeader
            // 
            this.labelHeader.Location = new System.Drawing.Point(3, 66);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(157, 23);
            this.labelHeader.TabIndex = 18;
            this.labelHeader.Text = "Header:";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cpColumnBackColor
            // 
            this.cpColumnBackColor.AllowDrop = true;
            this.cpColumnBackColor.Color = System.Drawing.SystemColors.ControlText;
            this.cpColumnBackColor.Location = new System.Drawing.Point(206, 107);
            this.cpColumnBackColor.Name = "cpColumnBackColor";
            this.cpColumnBackColor.Size = new System.Drawing.Size(34, 23);
            this.cpColumnBackColor.TabIndex = 22;
            this.cpColumnBackColor.Text = "cpColumnBackColor";
            this.cpColumnBackColor.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelColumn
            // 
            this.labelColumn.Location = new System.Drawing.Point(31, 107);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Size = new System.Drawing.Size(129, 23);
            this.labelColumn.TabIndex = 20;
            this.labelColumn.Text = "Column:";
            this.labelColumn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cpColumnTextColor
            // 
            this.cpColumnTextColor.AllowDrop = true;
            this.cpColumnTextColor.Color = System.Drawing.SystemColors.ControlText;
            this.cpColumnTextColor.Location = new System.Drawing.Point(166, 107);
            this.cpColumnTextColor.Name = "cpColumnTextColor";
            this.cpColumnTextColor.Size = new System.Drawing.Size(34, 23);
            this.cpColumnTextColor.TabIndex = 21;
            this.cpColumnTextColor.Text = "cpColumnTextColor";
            this.cpColumnTextColor.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpColumnBorder
            // 
            this.cpColumnBorder.AllowDrop = true;
            this.cpColumnBorder.Color = System.Drawing.SystemColors.ControlText;
            this.cpColumnBorder.Location = new System.Drawing.Point(248, 107);
            this.cpColumnBorder.Name = "cpColumnBorder";
            this.cpColumnBorder.Size = new System.Drawing.Size(34, 23);
            this.cpColumnBorder.TabIndex = 23;
            this.cpColumnBorder.Text = "cpBackColor";
            this.cpColumnBorder.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpHeaderBackColor
            // 
            this.cpHeaderBackColor.AllowDrop = true;
            this.cpHeaderBackColor.Color = System.Drawing.SystemColors.ControlText;
            this.cpHeaderBackColor.Location = new System.Drawing.Point(206, 66);
            this.cpHeaderBackColor.Name = "cpHeaderBackColor";
            this.cpHeaderBackColor.Size = new System.Drawing.Size(34, 23);
            this.cpHeaderBackColor.TabIndex = 19;
            this.cpHeaderBackColor.Text = "cpHeaderBackColor";
            this.cpHeaderBackColor.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // labelBorderType
            // 
            this.labelBorderType.Location = new System.Drawing.Point(31, 144);
            this.labelBorderType.Name = "labelBorderType";
            this.labelBorderType.Size = new System.Drawing.Size(129, 23);
            this.labelBorderType.TabIndex = 25;
            this.labelBorderType.Text = "Column border type:";
            this.labelBorderType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBorder
            // 
            this.labelBorder.Location = new System.Drawing.Point(247, 88);
            this.labelBorder.Name = "labelBorder";
            this.labelBorder.Size = new System.Drawing.Size(66, 17);
            this.labelBorder.TabIndex = 38;
            this.labelBorder.Text = "Border";
            this.labelBorder.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelBackground
            // 
            this.labelBackground.Location = new System.Drawing.Point(204, 38);
            this.labelBackground.Name = "labelBackground";
            this.labelBackground.Size = new System.Drawing.Size(101, 17);
            this.labelBackground.TabIndex = 37;
            this.labelBackground.Text = "Background";
            this.labelBackground.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(99, 38);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(101, 17);
            this.labelText.TabIndex = 36;
            this.labelText.Text = "Text";
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelColumnTextColor
            // 
            this.panelColumnTextColor.Location = new System.Drawing.Point(204, 53);
            this.panelColumnTextColor.Name = "panelColumnTextColor";
            this.panelColumnTextColor.Size = new System.Drawing.Size(38, 81);
            this.panelColumnTextColor.TabIndex = 40;
            // 
            // labelBorderSides
            // 
            this.labelBorderSides.Location = new System.Drawing.Point(31, 171);
            this.labelBorderSides.Name = "labelBorderSides";
            this.labelBorderSides.Size = new System.Drawing.Size(129, 23);
            this.labelBorderSides.TabIndex = 41;
            this.labelBorderSides.Text = "Column border sides:";
            this.labelBorderSides.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxSides
            // 
            this.comboBoxSides.Location = new System.Drawing.Point(166, 173);
            this.comboBoxSides.Name = "comboBoxSides";
            this.comboBoxSides.Selection = new UIControls.Controls.BorderSides[0];
            this.comboBoxSides.Selection1 = UIControls.Controls.BorderSides.None;
            this.comboBoxSides.Size = new System.Drawing.Size(256, 21);
            this.comboBoxSides.TabIndex = 42;
            this.comboBoxSides.SelectionChanged += new System.EventHandler(this.comboBoxSides_SelectionChanged);
            // 
            // groupLineFLVHeader
            // 
            this.groupLineFLVHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineFLVHeader.Location = new System.Drawing.Point(3, 13);
            this.groupLineFLVHeader.Name = "groupLineFLVHeader";
            this.groupLineFLVHeader.Size = new System.Drawing.Size(470, 14);
            this.groupLineFLVHeader.TabIndex = 43;
            this.groupLineFLVHeader.Text = "Column Header Appearance";
            // 
            // FLVHeaderAppearanceConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupLineFLVHeader);
            this.Controls.Add(this.comboBoxSides);
            this.Controls.Add(this.labelBorderSides);
            this.Controls.Add(this.labelBorder);
            this.Controls.Add(this.labelBackground);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelBorderType);
            this.Controls.Add(this.bscbColumnBorderStyle);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.cpColumnBackColor);
            this.Controls.Add(this.labelColumn);
            this.Controls.Add(this.cpColumnTextColor);
            this.Controls.Add(this.cpColumnBorder);
            this.Controls.Add(this.cpHeaderBackColor);
            this.Controls.Add(this.panelColumnTextColor);
            this.Name = "FLVHeaderAppearanceConfigPanel";
            this.Size = new System.Drawing.Size(476, 374);
            this.ResumeLayout(false);

        }

        #endregion

        private UIControls.Configuration.Controls.ColumnHeaderBorderStyleComboBox bscbColumnBorderStyle;
        private System.Windows.Forms.Label labelHeader;
        private BelbeFen.ColorPicker cpColumnBackColor;
        private System.Windows.Forms.Label labelColumn;
        private BelbeFen.ColorPicker cpColumnTextColor;
        private BelbeFen.ColorPicker cpColumnBorder;
        private BelbeFen.ColorPicker cpHeaderBackColor;
        private System.Windows.Forms.Label labelBorderType;
        private System.Windows.Forms.Label labelBorder;
        private System.Windows.Forms.Label labelBackground;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Panel panelColumnTextColor;
        private System.Windows.Forms.Label labelBorderSides;
        private UIControls.Configuration.Controls.ColumnHeaderBorderSidesComboBox comboBoxSides;
        private UIControls.Controls.GroupLine groupLineFLVHeader;
    }
}
