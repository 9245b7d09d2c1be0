namespace UIControls.Operation
{
    partial class ImageProcessorUI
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
            this.cbChangeImageType = new System.Windows.Forms.CheckBox();
            this.cbChangeResolution = new System.Windows.Forms.CheckBox();
            this.labelX = new System.Windows.Forms.Label();
            this.lPixels = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.cbKeepAspect = new System.Windows.Forms.CheckBox();
            this.cbChangeToBlackAndWhite = new System.Windows.Forms.CheckBox();
            this.nudDetails = new System.Windows.Forms.NumericUpDown();
            this.lDetailLevel = new System.Windows.Forms.Label();
            this.cbImageType = new UIControls.Operations.Controls.ImageHandlerComboBox();
            this.cbDoNotEnlarge = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // cbChangeImageType
            // 
            this.cbChangeImageType.AutoSize = true;
            this.cbChangeImageType.Location = new System.Drawing.Point(24, 19);
            this.cbChangeImageType.Name = "cbChangeImageType";
            this.cbChangeImageType.Size = new System.Drawing.Size(132, 17);
            this.cbChangeImageType.TabIndex = 15;
            this.cbChangeImageType.Text = "Change image type to:";
            this.cbChangeImageType.UseVisualStyleBackColor = true;
            this.cbChangeImageType.CheckedChanged += new System.EventHandler(this.cbChangeImageType_CheckedChanged);
            // 
            // cbChangeResolution
            // 
            this.cbChangeResolution.AutoSize = true;
            this.cbChangeResolution.Location = new System.Drawing.Point(24, 83);
            this.cbChangeResolution.Name = "cbChangeResolution";
            this.cbChangeResolution.Size = new System.Drawing.Size(157, 17);
            this.cbChangeResolution.TabIndex = 16;
            this.cbChangeResolution.Text = "Change image resolution to:";
            this.cbChangeResolution.UseVisualStyleBackColor = true;
            this.cbChangeResolution.CheckedChanged += new System.EventHandler(this.cbChangeResolution_CheckedChanged);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Enabled = false;
            this.labelX.Location = new System.Drawing.Point(275, 84);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(14, 13);
            this.labelX.TabIndex = 17;
            this.labelX.Text = "X";
            // 
            // lPixels
            // 
            this.lPixels.AutoSize = true;
            this.lPixels.Enabled = false;
            this.lPixels.Location = new System.Drawing.Point(367, 84);
            this.lPixels.Name = "lPixels";
            this.lPixels.Size = new System.Drawing.Size(33, 13);
            this.lPixels.TabIndex = 18;
            this.lPixels.Text = "pixels";
            // 
            // nudWidth
            // 
            this.nudWidth.Enabled = false;
            this.nudWidth.Location = new System.Drawing.Point(203, 82);
            this.nudWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(66, 20);
            this.nudWidth.TabIndex = 19;
            this.nudWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudWidth.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // nudHeight
            // 
            this.nudHeight.Enabled = false;
            this.nudHeight.Location = new System.Drawing.Point(295, 82);
            this.nudHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(66, 20);
            this.nudHeight.TabIndex = 20;
            this.nudHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudHeight.Value = new decimal(new int[] {
            768,
            0,
            0,
            0});
            // 
            // cbKeepAspect
            // 
            this.cbKeepAspect.AutoSize = true;
            this.cbKeepAspect.Enabled = false;
            this.cbKeepAspect.Location = new System.Drawing.Point(203, 108);
            this.cbKeepAspect.Name = "cbKeepAspect";
            this.cbKeepAspect.Size = new System.Drawing.Size(109, 17);
            this.cbKeepAspect.TabIndex = 21;
            this.cbKeepAspect.Text = "Keep aspect ratio";
            this.cbKeepAspect.UseVisualStyleBackColor = true;
            // 
            // cbChangeToBlackAndWhite
            // 
            this.cbChangeToBlackAndWhite.AutoSize = true;
            this.cbChangeToBlackAndWhite.Location = new System.Drawing.Point(24, 157);
            this.cbChangeToBlackAndWhite.Name = "cbChangeToBlackAndWhite";
            this.cbChangeToBlackAndWhite.Size = new System.Drawing.Size(157, 17);
            this.cbChangeToBlackAndWhite.TabIndex = 22;
            this.cbChangeToBlackAndWhite.Text = "Convert to Black and White";
            this.cbChangeToBlackAndWhite.UseVisualStyleBackColor = true;
            // 
            // nudDetails
            // 
            this.nudDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDetails.Location = new System.Drawing.Point(313, 44);
            this.nudDetails.Name = "nudDetails";
            this.nudDetails.Size = new System.Drawing.Size(48, 20);
            this.nudDetails.TabIndex = 23;
            this.nudDetails.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDetails.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lDetailLevel
            // 
            this.lDetailLevel.Enabled = false;
            this.lDetailLevel.Location = new System.Drawing.Point(105, 41);
            this.lDetailLevel.Name = "lDetailLevel";
            this.lDetailLevel.Size = new System.Drawing.Size(100, 23);
            this.lDetailLevel.TabIndex = 24;
            this.lDetailLevel.Text = "Detail level:";
            this.lDetailLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbImageType
            // 
            this.cbImageType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbImageType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbImageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImageType.Enabled = false;
            this.cbImageType.Location = new System.Drawing.Point(176, 16);
            this.cbImageType.Name = "cbImageType";
            this.cbImageType.SelectedItem = null;
            this.cbImageType.Size = new System.Drawing.Size(185, 21);
            this.cbImageType.TabIndex = 25;
            // 
            // cbDoNotEnlarge
            // 
            this.cbDoNotEnlarge.AutoSize = true;
            this.cbDoNotEnlarge.Checked = true;
            this.cbDoNotEnlarge.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDoNotEnlarge.Enabled = false;
            this.cbDoNotEnlarge.Location = new System.Drawing.Point(203, 131);
            this.cbDoNotEnlarge.Name = "cbDoNotEnlarge";
            this.cbDoNotEnlarge.Size = new System.Drawing.Size(196, 17);
            this.cbDoNotEnlarge.TabIndex = 26;
            this.cbDoNotEnlarge.Text = "Do not enlarge, if the original smaller";
            this.cbDoNotEnlarge.UseVisualStyleBackColor = true;
            // 
            // ImageProcessorUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbDoNotEnlarge);
            this.Controls.Add(this.cbImageType);
            this.Controls.Add(this.lDetailLevel);
            this.Controls.Add(this.nudDetails);
            this.Controls.Add(this.cbChangeToBlackAndWhite);
            this.Controls.Add(this.cbKeepAspect);
            this.Controls.Add(this.nudHeight);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.lPixels);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.cbChangeResolution);
            this.Controls.Add(this.cbChangeImageType);
            this.Name = "ImageProcessorUI";
            this.Size = new System.Drawing.Size(419, 198);
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbChangeImageType;
        private System.Windows.Forms.CheckBox cbChangeResolution;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label lPixels;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.CheckBox cbKeepAspect;
        private System.Windows.Forms.CheckBox cbChangeToBlackAndWhite;
        private System.Windows.Forms.NumericUpDown nudDetails;
        private System.Windows.Forms.Label lDetailLevel;
        private Operations.Controls.ImageHandlerComboBox cbImageType;
        private System.Windows.Forms.CheckBox cbDoNotEnlarge;


    }
}
