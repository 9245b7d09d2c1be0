using UIControls.Configuration.Controls;
using BelbeFen;

namespace UIControls.Configuration
{
    partial class FLVAppearanceConfigPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
        #region Component Designer generated code
        
        /// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lActiveItemNoFocusLabel = new System.Windows.Forms.Label();
            this.pbDragAndDrop = new System.Windows.Forms.PictureBox();
            this.lBorderLabel = new System.Windows.Forms.Label();
            this.comboBackgroundImageStyle = new BGImageLayoutComboBox();
            this.lBackgroundImageStyle = new System.Windows.Forms.Label();
            this.comboBackgroundImage = new BackgroundImageComboBox();
            this.lBackgroundImageLabel = new System.Windows.Forms.Label();
            this.lEvenLines = new System.Windows.Forms.Label();
            this.lOddLines = new System.Windows.Forms.Label();
            this.lBackgroundLabel1 = new System.Windows.Forms.Label();
            this.lItemTextLabel1 = new System.Windows.Forms.Label();
            this.lDragTargetItemLabel = new System.Windows.Forms.Label();
            this.lDraggedItemLabel = new System.Windows.Forms.Label();
            this.lSelectedItemLabel = new System.Windows.Forms.Label();
            this.lActiveItemLabel = new System.Windows.Forms.Label();
            this.lActivePanelLabel = new System.Windows.Forms.Label();
            this.lPassivePanelLabel = new System.Windows.Forms.Label();
            this.panelColumnTextColor = new System.Windows.Forms.Panel();
            this.panelColumnBorderColor = new System.Windows.Forms.Panel();
            this.lBorderStyleLabel = new System.Windows.Forms.Label();
            this.dscbDragTargetItemBorderStyle = new DashStyleComboBox();
            this.dscbPassiveItemBorderStyle = new DashStyleComboBox();
            this.dscbActiveItemBorderStyle = new DashStyleComboBox();
            this.cpPassiveItemBack = new BelbeFen.ColorPicker();
            this.cpPassiveItemText = new BelbeFen.ColorPicker();
            this.cpPassiveItemBorder = new BelbeFen.ColorPicker();
            this.cpDragTargetItemBorder = new BelbeFen.ColorPicker();
            this.cpDragTargetItemBack = new BelbeFen.ColorPicker();
            this.cpDraggedItemBack = new BelbeFen.ColorPicker();
            this.cpSelectededItemBack = new BelbeFen.ColorPicker();
            this.cpDragTargetItemText = new BelbeFen.ColorPicker();
            this.cpDraggedItemText = new BelbeFen.ColorPicker();
            this.cpSelectededItemText = new BelbeFen.ColorPicker();
            this.cpActiveItemBack = new BelbeFen.ColorPicker();
            this.cpActiveItemText = new BelbeFen.ColorPicker();
            this.cpActiveItemBorder = new BelbeFen.ColorPicker();
            this.cpPassiveText = new BelbeFen.ColorPicker();
            this.cpActiveText = new BelbeFen.ColorPicker();
            this.cpPassiveBack2 = new BelbeFen.ColorPicker();
            this.cpActiveBack2 = new BelbeFen.ColorPicker();
            this.cpPassiveBack1 = new BelbeFen.ColorPicker();
            this.cpActiveBack1 = new BelbeFen.ColorPicker();
            this.colorSample = new ColorSample();
            this.btnRemoveFromUserFolder = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbDragAndDrop)).BeginInit();
            this.SuspendLayout();
            // 
            // lActiveItemNoFocusLabel
            // 
            this.lActiveItemNoFocusLabel.Location = new System.Drawing.Point(2, 175);
            this.lActiveItemNoFocusLabel.Name = "lActiveItemNoFocusLabel";
            this.lActiveItemNoFocusLabel.Size = new System.Drawing.Size(129, 23);
            this.lActiveItemNoFocusLabel.TabIndex = 18;
            this.lActiveItemNoFocusLabel.Text = "Not focused active Item:";
            this.lActiveItemNoFocusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbDragAndDrop
            // 
            this.pbDragAndDrop.Location = new System.Drawing.Point(140, 319);
            this.pbDragAndDrop.Name = "pbDragAndDrop";
            this.pbDragAndDrop.Size = new System.Drawing.Size(20, 20);
            this.pbDragAndDrop.TabIndex = 53;
            this.pbDragAndDrop.TabStop = false;
            this.pbDragAndDrop.MouseEnter += new System.EventHandler(this.pbDragAndDrop_MouseEnter);
            // 
            // lBorderLabel
            // 
            this.lBorderLabel.Location = new System.Drawing.Point(187, 291);
            this.lBorderLabel.Name = "lBorderLabel";
            this.lBorderLabel.Size = new System.Drawing.Size(66, 17);
            this.lBorderLabel.TabIndex = 35;
            this.lBorderLabel.Text = "Border";
            this.lBorderLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBackgroundImageStyle
            // 
            this.comboBackgroundImageStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBackgroundImageStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBackgroundImageStyle.EmptyText = null;
            this.comboBackgroundImageStyle.FormattingEnabled = true;
            this.comboBackgroundImageStyle.ImageWidth = 0;
            this.comboBackgroundImageStyle.Location = new System.Drawing.Point(140, 348);
            this.comboBackgroundImageStyle.Name = "comboBackgroundImageStyle";
            this.comboBackgroundImageStyle.SelectedItem = UIControls.FilePanelControl.Settings.BackgroundImageLayoutStyle.ControlFixed;
            this.comboBackgroundImageStyle.Size = new System.Drawing.Size(186, 21);
            this.comboBackgroundImageStyle.TabIndex = 41;
            this.comboBackgroundImageStyle.SelectedIndexChanged += new System.EventHandler(this.comboBackgroundImageStyle_SelectedIndexChanged);
            // 
            // lBackgroundImageStyle
            // 
            this.lBackgroundImageStyle.Location = new System.Drawing.Point(3, 346);
            this.lBackgroundImageStyle.Name = "lBackgroundImageStyle";
            this.lBackgroundImageStyle.Size = new System.Drawing.Size(129, 23);
            this.lBackgroundImageStyle.TabIndex = 40;
            this.lBackgroundImageStyle.Text = "Background Style:";
            this.lBackgroundImageStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBackgroundImage
            // 
            this.comboBackgroundImage.AllowDrop = true;
            this.comboBackgroundImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBackgroundImage.EmptyText = null;
            this.comboBackgroundImage.GroupImageWidth = 10;
            this.comboBackgroundImage.GroupItemBackgroundColor = System.Drawing.Color.LightGray;
            this.comboBackgroundImage.ImageWidth = 64;
            this.comboBackgroundImage.Location = new System.Drawing.Point(166, 319);
            this.comboBackgroundImage.MaxDropDownSize = new System.Drawing.Size(200, 170);
            this.comboBackgroundImage.Name = "comboBackgroundImage";
            this.comboBackgroundImage.SelectedItem = null;
            this.comboBackgroundImage.SelectedItemBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.comboBackgroundImage.SelectedItemTextColor = System.Drawing.Color.White;
            this.comboBackgroundImage.ShowEmptyGroup = false;
            this.comboBackgroundImage.ShowEmptyGroupString = false;
            this.comboBackgroundImage.Size = new System.Drawing.Size(276, 21);
            this.comboBackgroundImage.TabIndex = 38;
            this.comboBackgroundImage.SelectionChanged += new System.EventHandler(this.comboBackgroundImage_SelectionChanged);
            this.comboBackgroundImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboTarget_DragDrop);
            this.comboBackgroundImage.DragOver += new System.Windows.Forms.DragEventHandler(this.comboTarget_DragOver);
            // 
            // lBackgroundImageLabel
            // 
            this.lBackgroundImageLabel.Location = new System.Drawing.Point(3, 319);
            this.lBackgroundImageLabel.Name = "lBackgroundImageLabel";
            this.lBackgroundImageLabel.Size = new System.Drawing.Size(129, 23);
            this.lBackgroundImageLabel.TabIndex = 37;
            this.lBackgroundImageLabel.Text = "Background Image:";
            this.lBackgroundImageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lEvenLines
            // 
            this.lEvenLines.Location = new System.Drawing.Point(217, 65);
            this.lEvenLines.Name = "lEvenLines";
            this.lEvenLines.Size = new System.Drawing.Size(91, 17);
            this.lEvenLines.TabIndex = 8;
            this.lEvenLines.Text = "Even lines";
            this.lEvenLines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lOddLines
            // 
            this.lOddLines.Location = new System.Drawing.Point(217, 39);
            this.lOddLines.Name = "lOddLines";
            this.lOddLines.Size = new System.Drawing.Size(91, 17);
            this.lOddLines.TabIndex = 7;
            this.lOddLines.Text = "Odd lines";
            this.lOddLines.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lBackgroundLabel1
            // 
            this.lBackgroundLabel1.Location = new System.Drawing.Point(174, 9);
            this.lBackgroundLabel1.Name = "lBackgroundLabel1";
            this.lBackgroundLabel1.Size = new System.Drawing.Size(101, 17);
            this.lBackgroundLabel1.TabIndex = 1;
            this.lBackgroundLabel1.Text = "Background";
            this.lBackgroundLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lItemTextLabel1
            // 
            this.lItemTextLabel1.Location = new System.Drawing.Point(72, 9);
            this.lItemTextLabel1.Name = "lItemTextLabel1";
            this.lItemTextLabel1.Size = new System.Drawing.Size(101, 17);
            this.lItemTextLabel1.TabIndex = 0;
            this.lItemTextLabel1.Text = "Item Text";
            this.lItemTextLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lDragTargetItemLabel
            // 
            this.lDragTargetItemLabel.Location = new System.Drawing.Point(4, 262);
            this.lDragTargetItemLabel.Name = "lDragTargetItemLabel";
            this.lDragTargetItemLabel.Size = new System.Drawing.Size(127, 23);
            this.lDragTargetItemLabel.TabIndex = 29;
            this.lDragTargetItemLabel.Text = "Drag Target Item:";
            this.lDragTargetItemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lDraggedItemLabel
            // 
            this.lDraggedItemLabel.Location = new System.Drawing.Point(30, 233);
            this.lDraggedItemLabel.Name = "lDraggedItemLabel";
            this.lDraggedItemLabel.Size = new System.Drawing.Size(101, 23);
            this.lDraggedItemLabel.TabIndex = 26;
            this.lDraggedItemLabel.Text = "Dragged Item:";
            this.lDraggedItemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lSelectedItemLabel
            // 
            this.lSelectedItemLabel.Location = new System.Drawing.Point(30, 204);
            this.lSelectedItemLabel.Name = "lSelectedItemLabel";
            this.lSelectedItemLabel.Size = new System.Drawing.Size(101, 23);
            this.lSelectedItemLabel.TabIndex = 23;
            this.lSelectedItemLabel.Text = "Selected Item:";
            this.lSelectedItemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lActiveItemLabel
            // 
            this.lActiveItemLabel.Location = new System.Drawing.Point(2, 146);
            this.lActiveItemLabel.Name = "lActiveItemLabel";
            this.lActiveItemLabel.Size = new System.Drawing.Size(129, 23);
            this.lActiveItemLabel.TabIndex = 13;
            this.lActiveItemLabel.Text = "Active Item:";
            this.lActiveItemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lActivePanelLabel
            // 
            this.lActivePanelLabel.Location = new System.Drawing.Point(1, 50);
            this.lActivePanelLabel.Name = "lActivePanelLabel";
            this.lActivePanelLabel.Size = new System.Drawing.Size(130, 23);
            this.lActivePanelLabel.TabIndex = 2;
            this.lActivePanelLabel.Text = "Active Panel:";
            this.lActivePanelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lPassivePanelLabel
            // 
            this.lPassivePanelLabel.Location = new System.Drawing.Point(4, 105);
            this.lPassivePanelLabel.Name = "lPassivePanelLabel";
            this.lPassivePanelLabel.Size = new System.Drawing.Size(127, 23);
            this.lPassivePanelLabel.TabIndex = 9;
            this.lPassivePanelLabel.Text = "Passive Panel:";
            this.lPassivePanelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelColumnTextColor
            // 
            this.panelColumnTextColor.Location = new System.Drawing.Point(135, 19);
            this.panelColumnTextColor.Name = "panelColumnTextColor";
            this.panelColumnTextColor.Size = new System.Drawing.Size(38, 269);
            this.panelColumnTextColor.TabIndex = 3;
            // 
            // panelColumnBorderColor
            // 
            this.panelColumnBorderColor.Location = new System.Drawing.Point(215, 143);
            this.panelColumnBorderColor.Name = "panelColumnBorderColor";
            this.panelColumnBorderColor.Size = new System.Drawing.Size(38, 148);
            this.panelColumnBorderColor.TabIndex = 34;
            // 
            // lBorderStyleLabel
            // 
            this.lBorderStyleLabel.Location = new System.Drawing.Point(260, 291);
            this.lBorderStyleLabel.Name = "lBorderStyleLabel";
            this.lBorderStyleLabel.Size = new System.Drawing.Size(66, 17);
            this.lBorderStyleLabel.TabIndex = 36;
            this.lBorderStyleLabel.Text = "Border Style";
            // 
            // dscbDragTargetItemBorderStyle
            // 
            this.dscbDragTargetItemBorderStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dscbDragTargetItemBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dscbDragTargetItemBorderStyle.DropDownWidth = 150;
            this.dscbDragTargetItemBorderStyle.EmptyText = null;
            this.dscbDragTargetItemBorderStyle.FormattingEnabled = true;
            this.dscbDragTargetItemBorderStyle.ImageWidth = 32;
            this.dscbDragTargetItemBorderStyle.ItemHeight = 16;
            this.dscbDragTargetItemBorderStyle.Location = new System.Drawing.Point(260, 262);
            this.dscbDragTargetItemBorderStyle.Name = "dscbDragTargetItemBorderStyle";
            this.dscbDragTargetItemBorderStyle.SelectedItem = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dscbDragTargetItemBorderStyle.Size = new System.Drawing.Size(55, 22);
            this.dscbDragTargetItemBorderStyle.TabIndex = 33;
            this.dscbDragTargetItemBorderStyle.SelectedIndexChanged += new System.EventHandler(this.BorderStyle_SelectedIndexChanged);
            // 
            // dscbPassiveItemBorderStyle
            // 
            this.dscbPassiveItemBorderStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dscbPassiveItemBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dscbPassiveItemBorderStyle.DropDownWidth = 150;
            this.dscbPassiveItemBorderStyle.EmptyText = null;
            this.dscbPassiveItemBorderStyle.FormattingEnabled = true;
            this.dscbPassiveItemBorderStyle.ImageWidth = 32;
            this.dscbPassiveItemBorderStyle.ItemHeight = 16;
            this.dscbPassiveItemBorderStyle.Location = new System.Drawing.Point(260, 175);
            this.dscbPassiveItemBorderStyle.Name = "dscbPassiveItemBorderStyle";
            this.dscbPassiveItemBorderStyle.SelectedItem = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dscbPassiveItemBorderStyle.Size = new System.Drawing.Size(55, 22);
            this.dscbPassiveItemBorderStyle.TabIndex = 22;
            this.dscbPassiveItemBorderStyle.SelectedIndexChanged += new System.EventHandler(this.BorderStyle_SelectedIndexChanged);
            // 
            // dscbActiveItemBorderStyle
            // 
            this.dscbActiveItemBorderStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dscbActiveItemBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dscbActiveItemBorderStyle.DropDownWidth = 150;
            this.dscbActiveItemBorderStyle.EmptyText = null;
            this.dscbActiveItemBorderStyle.FormattingEnabled = true;
            this.dscbActiveItemBorderStyle.ImageWidth = 32;
            this.dscbActiveItemBorderStyle.ItemHeight = 16;
            this.dscbActiveItemBorderStyle.Location = new System.Drawing.Point(260, 146);
            this.dscbActiveItemBorderStyle.Name = "dscbActiveItemBorderStyle";
            this.dscbActiveItemBorderStyle.SelectedItem = System.Drawing.Drawing2D.DashStyle.Solid;
            this.dscbActiveItemBorderStyle.Size = new System.Drawing.Size(55, 22);
            this.dscbActiveItemBorderStyle.TabIndex = 17;
            this.dscbActiveItemBorderStyle.SelectedIndexChanged += new System.EventHandler(this.BorderStyle_SelectedIndexChanged);
            // 
            // cpPassiveItemBack
            // 
            this.cpPassiveItemBack.Color = System.Drawing.SystemColors.ControlText;
            this.cpPassiveItemBack.Location = new System.Drawing.Point(177, 175);
            this.cpPassiveItemBack.Name = "cpPassiveItemBack";
            this.cpPassiveItemBack.Size = new System.Drawing.Size(34, 23);
            this.cpPassiveItemBack.TabIndex = 20;
            this.cpPassiveItemBack.Text = "cpBackColor";
            this.cpPassiveItemBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpPassiveItemText
            // 
            this.cpPassiveItemText.Color = System.Drawing.SystemColors.ControlText;
            this.cpPassiveItemText.Location = new System.Drawing.Point(137, 175);
            this.cpPassiveItemText.Name = "cpPassiveItemText";
            this.cpPassiveItemText.Size = new System.Drawing.Size(34, 23);
            this.cpPassiveItemText.TabIndex = 19;
            this.cpPassiveItemText.Text = "cpBackColor";
            this.cpPassiveItemText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpPassiveItemBorder
            // 
            this.cpPassiveItemBorder.Color = System.Drawing.SystemColors.ControlText;
            this.cpPassiveItemBorder.Location = new System.Drawing.Point(217, 175);
            this.cpPassiveItemBorder.Name = "cpPassiveItemBorder";
            this.cpPassiveItemBorder.Size = new System.Drawing.Size(34, 23);
            this.cpPassiveItemBorder.TabIndex = 21;
            this.cpPassiveItemBorder.Text = "cpBackColor";
            this.cpPassiveItemBorder.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpDragTargetItemBorder
            // 
            this.cpDragTargetItemBorder.Color = System.Drawing.SystemColors.ControlText;
            this.cpDragTargetItemBorder.Location = new System.Drawing.Point(217, 262);
            this.cpDragTargetItemBorder.Name = "cpDragTargetItemBorder";
            this.cpDragTargetItemBorder.Size = new System.Drawing.Size(34, 23);
            this.cpDragTargetItemBorder.TabIndex = 32;
            this.cpDragTargetItemBorder.Text = "cpBackColor";
            this.cpDragTargetItemBorder.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpDragTargetItemBack
            // 
            this.cpDragTargetItemBack.Color = System.Drawing.Color.Transparent;
            this.cpDragTargetItemBack.Location = new System.Drawing.Point(177, 262);
            this.cpDragTargetItemBack.Name = "cpDragTargetItemBack";
            this.cpDragTargetItemBack.Size = new System.Drawing.Size(34, 23);
            this.cpDragTargetItemBack.TabIndex = 31;
            this.cpDragTargetItemBack.Text = "cpBackColor";
            this.cpDragTargetItemBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpDraggedItemBack
            // 
            this.cpDraggedItemBack.Color = System.Drawing.Color.Transparent;
            this.cpDraggedItemBack.Location = new System.Drawing.Point(177, 233);
            this.cpDraggedItemBack.Name = "cpDraggedItemBack";
            this.cpDraggedItemBack.Size = new System.Drawing.Size(34, 23);
            this.cpDraggedItemBack.TabIndex = 28;
            this.cpDraggedItemBack.Text = "cpBackColor";
            this.cpDraggedItemBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpSelectededItemBack
            // 
            this.cpSelectededItemBack.Color = System.Drawing.Color.Transparent;
            this.cpSelectededItemBack.Location = new System.Drawing.Point(177, 204);
            this.cpSelectededItemBack.Name = "cpSelectededItemBack";
            this.cpSelectededItemBack.Size = new System.Drawing.Size(34, 23);
            this.cpSelectededItemBack.TabIndex = 25;
            this.cpSelectededItemBack.Text = "cpBackColor";
            this.cpSelectededItemBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpDragTargetItemText
            // 
            this.cpDragTargetItemText.Color = System.Drawing.SystemColors.ControlText;
            this.cpDragTargetItemText.Location = new System.Drawing.Point(137, 262);
            this.cpDragTargetItemText.Name = "cpDragTargetItemText";
            this.cpDragTargetItemText.Size = new System.Drawing.Size(34, 23);
            this.cpDragTargetItemText.TabIndex = 30;
            this.cpDragTargetItemText.Text = "cpBackColor";
            this.cpDragTargetItemText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpDraggedItemText
            // 
            this.cpDraggedItemText.Color = System.Drawing.SystemColors.ControlText;
            this.cpDraggedItemText.Location = new System.Drawing.Point(137, 233);
            this.cpDraggedItemText.Name = "cpDraggedItemText";
            this.cpDraggedItemText.Size = new System.Drawing.Size(34, 23);
            this.cpDraggedItemText.TabIndex = 27;
            this.cpDraggedItemText.Text = "cpBackColor";
            this.cpDraggedItemText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpSelectededItemText
            // 
            this.cpSelectededItemText.Color = System.Drawing.SystemColors.ControlText;
            this.cpSelectededItemText.Location = new System.Drawing.Point(137, 204);
            this.cpSelectededItemText.Name = "cpSelectededItemText";
            this.cpSelectededItemText.Size = new System.Drawing.Size(34, 23);
            this.cpSelectededItemText.TabIndex = 24;
            this.cpSelectededItemText.Text = "cpBackColor";
            this.cpSelectededItemText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpActiveItemBack
            // 
            this.cpActiveItemBack.Color = System.Drawing.SystemColors.ControlText;
            this.cpActiveItemBack.Location = new System.Drawing.Point(177, 146);
            this.cpActiveItemBack.Name = "cpActiveItemBack";
            this.cpActiveItemBack.Size = new System.Drawing.Size(34, 23);
            this.cpActiveItemBack.TabIndex = 15;
            this.cpActiveItemBack.Text = "cpBackColor";
            this.cpActiveItemBack.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpActiveItemText
            // 
            this.cpActiveItemText.Color = System.Drawing.SystemColors.ControlText;
            this.cpActiveItemText.Location = new System.Drawing.Point(137, 146);
            this.cpActiveItemText.Name = "cpActiveItemText";
            this.cpActiveItemText.Size = new System.Drawing.Size(34, 23);
            this.cpActiveItemText.TabIndex = 14;
            this.cpActiveItemText.Text = "cpBackColor";
            this.cpActiveItemText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpActiveItemBorder
            // 
            this.cpActiveItemBorder.Color = System.Drawing.SystemColors.ControlText;
            this.cpActiveItemBorder.Location = new System.Drawing.Point(217, 146);
            this.cpActiveItemBorder.Name = "cpActiveItemBorder";
            this.cpActiveItemBorder.Size = new System.Drawing.Size(34, 23);
            this.cpActiveItemBorder.TabIndex = 16;
            this.cpActiveItemBorder.Text = "cpBackColor";
            this.cpActiveItemBorder.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpPassiveText
            // 
            this.cpPassiveText.Color = System.Drawing.SystemColors.ControlText;
            this.cpPassiveText.Location = new System.Drawing.Point(137, 105);
            this.cpPassiveText.Name = "cpPassiveText";
            this.cpPassiveText.Size = new System.Drawing.Size(34, 23);
            this.cpPassiveText.TabIndex = 10;
            this.cpPassiveText.Text = "cpBackColor";
            this.cpPassiveText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpActiveText
            // 
            this.cpActiveText.Color = System.Drawing.SystemColors.ControlText;
            this.cpActiveText.Location = new System.Drawing.Point(137, 50);
            this.cpActiveText.Name = "cpActiveText";
            this.cpActiveText.Size = new System.Drawing.Size(34, 23);
            this.cpActiveText.TabIndex = 4;
            this.cpActiveText.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpPassiveBack2
            // 
            this.cpPassiveBack2.Color = System.Drawing.Color.Silver;
            this.cpPassiveBack2.Location = new System.Drawing.Point(177, 117);
            this.cpPassiveBack2.Name = "cpPassiveBack2";
            this.cpPassiveBack2.Size = new System.Drawing.Size(34, 23);
            this.cpPassiveBack2.TabIndex = 12;
            this.cpPassiveBack2.Text = "cpBackColor";
            this.cpPassiveBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpActiveBack2
            // 
            this.cpActiveBack2.Color = System.Drawing.Color.Silver;
            this.cpActiveBack2.Location = new System.Drawing.Point(177, 62);
            this.cpActiveBack2.Name = "cpActiveBack2";
            this.cpActiveBack2.Size = new System.Drawing.Size(34, 23);
            this.cpActiveBack2.TabIndex = 6;
            this.cpActiveBack2.Text = "cpBackColor";
            this.cpActiveBack2.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpPassiveBack1
            // 
            this.cpPassiveBack1.Color = System.Drawing.Color.Silver;
            this.cpPassiveBack1.Location = new System.Drawing.Point(177, 91);
            this.cpPassiveBack1.Name = "cpPassiveBack1";
            this.cpPassiveBack1.Size = new System.Drawing.Size(34, 23);
            this.cpPassiveBack1.TabIndex = 11;
            this.cpPassiveBack1.Text = "cpBackColor";
            this.cpPassiveBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // cpActiveBack1
            // 
            this.cpActiveBack1.Color = System.Drawing.Color.Silver;
            this.cpActiveBack1.Location = new System.Drawing.Point(177, 36);
            this.cpActiveBack1.Name = "cpActiveBack1";
            this.cpActiveBack1.Size = new System.Drawing.Size(34, 23);
            this.cpActiveBack1.TabIndex = 5;
            this.cpActiveBack1.Text = "cpBackColor";
            this.cpActiveBack1.ColorChanged += new System.EventHandler<BelbeFen.ColorEventArgs>(this.colorPicker_ColorChanged);
            // 
            // colorSample
            // 
            this.colorSample.ActiveBackColor1 = System.Drawing.Color.Transparent;
            this.colorSample.ActiveBackColor2 = System.Drawing.Color.Transparent;
            this.colorSample.ActiveItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorSample.ActiveItemBorderColor = System.Drawing.Color.Black;
            this.colorSample.ActiveItemBorderStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.colorSample.ActiveItemTextColor = System.Drawing.Color.Black;
            this.colorSample.ActiveTextColor = System.Drawing.Color.Yellow;
            this.colorSample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.colorSample.DraggedBackColor = System.Drawing.Color.Empty;
            this.colorSample.DraggedTextColor = System.Drawing.Color.Empty;
            this.colorSample.DragTargetBackColor = System.Drawing.Color.Empty;
            this.colorSample.DragTargetBorderColor = System.Drawing.Color.Black;
            this.colorSample.DragTargetBorderStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.colorSample.DragTargetTextColor = System.Drawing.Color.Empty;
            this.colorSample.Location = new System.Drawing.Point(322, 62);
            this.colorSample.Name = "colorSample";
            this.colorSample.PassiveBackColor1 = System.Drawing.Color.Transparent;
            this.colorSample.PassiveBackColor2 = System.Drawing.Color.Transparent;
            this.colorSample.PassiveItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colorSample.PassiveItemBorderColor = System.Drawing.Color.Black;
            this.colorSample.PassiveItemBorderStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.colorSample.PassiveItemTextColor = System.Drawing.Color.Black;
            this.colorSample.PassiveTextColor = System.Drawing.Color.Yellow;
            this.colorSample.SelectedBackColor = System.Drawing.Color.Transparent;
            this.colorSample.SelectedTextColor = System.Drawing.Color.Empty;
            this.colorSample.Size = new System.Drawing.Size(144, 186);
            this.colorSample.TabIndex = 42;
            // 
            // btnRemoveFromUserFolder
            // 
            this.btnRemoveFromUserFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveFromUserFolder.Location = new System.Drawing.Point(445, 319);
            this.btnRemoveFromUserFolder.Name = "btnRemoveFromUserFolder";
            this.btnRemoveFromUserFolder.Size = new System.Drawing.Size(23, 21);
            this.btnRemoveFromUserFolder.TabIndex = 55;
            this.btnRemoveFromUserFolder.UseVisualStyleBackColor = true;
            this.btnRemoveFromUserFolder.Click += new System.EventHandler(this.btnRemoveFromUserFolder_Click);
            this.btnRemoveFromUserFolder.MouseEnter += new System.EventHandler(this.btnRemoveFromUserFolder_MouseEnter);
            // 
            // FLVAppearanceConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRemoveFromUserFolder);
            this.Controls.Add(this.lBorderStyleLabel);
            this.Controls.Add(this.dscbDragTargetItemBorderStyle);
            this.Controls.Add(this.dscbPassiveItemBorderStyle);
            this.Controls.Add(this.dscbActiveItemBorderStyle);
            this.Controls.Add(this.lPassivePanelLabel);
            this.Controls.Add(this.cpPassiveItemBack);
            this.Controls.Add(this.lActiveItemNoFocusLabel);
            this.Controls.Add(this.cpPassiveItemText);
            this.Controls.Add(this.cpPassiveItemBorder);
            this.Controls.Add(this.pbDragAndDrop);
            this.Controls.Add(this.lBorderLabel);
            this.Controls.Add(this.cpDragTargetItemBorder);
            this.Controls.Add(this.comboBackgroundImageStyle);
            this.Controls.Add(this.lBackgroundImageStyle);
            this.Controls.Add(this.comboBackgroundImage);
            this.Controls.Add(this.lBackgroundImageLabel);
            this.Controls.Add(this.lEvenLines);
            this.Controls.Add(this.lOddLines);
            this.Controls.Add(this.lBackgroundLabel1);
            this.Controls.Add(this.lItemTextLabel1);
            this.Controls.Add(this.cpDragTargetItemBack);
            this.Controls.Add(this.cpDraggedItemBack);
            this.Controls.Add(this.cpSelectededItemBack);
            this.Controls.Add(this.lDragTargetItemLabel);
            this.Controls.Add(this.cpDragTargetItemText);
            this.Controls.Add(this.lDraggedItemLabel);
            this.Controls.Add(this.cpDraggedItemText);
            this.Controls.Add(this.lSelectedItemLabel);
            this.Controls.Add(this.cpSelectededItemText);
            this.Controls.Add(this.cpActiveItemBack);
            this.Controls.Add(this.lActiveItemLabel);
            this.Controls.Add(this.cpActiveItemText);
            this.Controls.Add(this.cpActiveItemBorder);
            this.Controls.Add(this.cpPassiveText);
            this.Controls.Add(this.cpActiveText);
            this.Controls.Add(this.cpPassiveBack2);
            this.Controls.Add(this.cpActiveBack2);
            this.Controls.Add(this.cpPassiveBack1);
            this.Controls.Add(this.cpActiveBack1);
            this.Controls.Add(this.lActivePanelLabel);
            this.Controls.Add(this.colorSample);
            this.Controls.Add(this.panelColumnTextColor);
            this.Controls.Add(this.panelColumnBorderColor);
            this.Name = "FLVAppearanceConfigPanel";
            this.Size = new System.Drawing.Size(476, 374);
            ((System.ComponentModel.ISupportInitialize)(this.pbDragAndDrop)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        private System.Windows.Forms.Label lActivePanelLabel;
        private BelbeFen.ColorPicker cpActiveBack1;
        private BelbeFen.ColorPicker cpPassiveBack1;
        private BelbeFen.ColorPicker cpPassiveBack2;
        private BelbeFen.ColorPicker cpActiveBack2;
        private BelbeFen.ColorPicker cpPassiveText;
        private BelbeFen.ColorPicker cpActiveText;
        private BelbeFen.ColorPicker cpActiveItemBorder;
        private System.Windows.Forms.Label lActiveItemLabel;
        private BelbeFen.ColorPicker cpActiveItemText;
        private BelbeFen.ColorPicker cpActiveItemBack;
        private System.Windows.Forms.Label lSelectedItemLabel;
        private BelbeFen.ColorPicker cpSelectededItemText;
        private System.Windows.Forms.Label lDraggedItemLabel;
        private BelbeFen.ColorPicker cpDraggedItemText;
        private System.Windows.Forms.Label lDragTargetItemLabel;
        private BelbeFen.ColorPicker cpDragTargetItemText;
        private BelbeFen.ColorPicker cpDragTargetItemBack;
        private BelbeFen.ColorPicker cpDraggedItemBack;
        private BelbeFen.ColorPicker cpSelectededItemBack;
        private System.Windows.Forms.Label lItemTextLabel1;
        private System.Windows.Forms.Label lBackgroundLabel1;
        private System.Windows.Forms.Label lOddLines;
        private System.Windows.Forms.Label lEvenLines;
        private System.Windows.Forms.Label lBackgroundImageLabel;
        private BackgroundImageComboBox comboBackgroundImage;
        private System.Windows.Forms.Label lBackgroundImageStyle;
        private BGImageLayoutComboBox comboBackgroundImageStyle;
        private ColorSample colorSample;
        private BelbeFen.ColorPicker cpDragTargetItemBorder;
        private System.Windows.Forms.Label lBorderLabel;
        private System.Windows.Forms.PictureBox pbDragAndDrop;
        private BelbeFen.ColorPicker cpPassiveItemBack;
        private System.Windows.Forms.Label lActiveItemNoFocusLabel;
        private BelbeFen.ColorPicker cpPassiveItemText;
        private BelbeFen.ColorPicker cpPassiveItemBorder;
        private System.Windows.Forms.Label lPassivePanelLabel;
        private UIControls.Tooltip.TextTooltipItem tooltip = new UIControls.Tooltip.TextTooltipItem();
        private System.Windows.Forms.Panel panelColumnTextColor;
        private System.Windows.Forms.Panel panelColumnBorderColor;
        private DashStyleComboBox dscbActiveItemBorderStyle;
        private DashStyleComboBox dscbPassiveItemBorderStyle;
        private DashStyleComboBox dscbDragTargetItemBorderStyle;
        private System.Windows.Forms.Label lBorderStyleLabel;
        private System.Windows.Forms.Button btnRemoveFromUserFolder;
    }
}
