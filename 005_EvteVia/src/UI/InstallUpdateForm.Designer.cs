namespace EvteVia.UI
{
    partial class InstallUpdateForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInstallLaterDescription = new System.Windows.Forms.Label();
            this.labelInstallLater = new System.Windows.Forms.Label();
            this.lBullet3 = new System.Windows.Forms.Label();
            this.labelInstallExitDescription = new System.Windows.Forms.Label();
            this.labelInstallExit = new System.Windows.Forms.Label();
            this.lBullet2 = new System.Windows.Forms.Label();
            this.labelInstallNowDescription = new System.Windows.Forms.Label();
            this.labelInstallNow = new System.Windows.Forms.Label();
            this.lBullet1 = new System.Windows.Forms.Label();
            this.btnInstallLater = new System.Windows.Forms.Button();
            this.btnInstallAtExit = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.btnInstallNow = new System.Windows.Forms.Button();
            this.labelDetails = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelRelDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelInstallLaterDescription
            // 
            this.labelInstallLaterDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelInstallLaterDescription.Location = new System.Drawing.Point(119, 205);
            this.labelInstallLaterDescription.Name = "labelInstallLaterDescription";
            this.labelInstallLaterDescription.Size = new System.Drawing.Size(299, 40);
            this.labelInstallLaterDescription.TabIndex = 9;
            this.labelInstallLaterDescription.Text = "The update will not be installed in this session, no more nagging. However, the flag will stay on the statusbar, you can install the update any time.";
            // 
            // labelInstallLater
            // 
            this.labelInstallLater.AutoSize = true;
            this.labelInstallLater.BackColor = System.Drawing.Color.Transparent;
            this.labelInstallLater.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstallLater.Location = new System.Drawing.Point(21, 205);
            this.labelInstallLater.Name = "labelInstallLater";
            this.labelInstallLater.Size = new System.Drawing.Size(74, 13);
            this.labelInstallLater.TabIndex = 8;
            this.labelInstallLater.Text = "Install later:";
            // 
            // lBullet3
            // 
            this.lBullet3.AutoSize = true;
            this.lBullet3.BackColor = System.Drawing.Color.Transparent;
            this.lBullet3.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lBullet3.Location = new System.Drawing.Point(12, 204);
            this.lBullet3.Name = "lBullet3";
            this.lBullet3.Size = new System.Drawing.Size(13, 15);
            this.lBullet3.TabIndex = 7;
            this.lBullet3.Text = "Ÿ";
            // 
            // labelInstallExitDescription
            // 
            this.labelInstallExitDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelInstallExitDescription.Location = new System.Drawing.Point(130, 165);
            this.labelInstallExitDescription.Name = "labelInstallExitDescription";
            this.labelInstallExitDescription.Size = new System.Drawing.Size(288, 29);
            this.labelInstallExitDescription.TabIndex = 6;
            this.labelInstallExitDescription.Text = "Starts the installer when you exit the application. (Default)";
            // 
            // labelInstallExit
            // 
            this.labelInstallExit.AutoSize = true;
            this.labelInstallExit.BackColor = System.Drawing.Color.Transparent;
            this.labelInstallExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstallExit.Location = new System.Drawing.Point(21, 165);
            this.labelInstallExit.Name = "labelInstallExit";
            this.labelInstallExit.Size = new System.Drawing.Size(103, 13);
            this.labelInstallExit.TabIndex = 5;
            this.labelInstallExit.Text = "Install when exit:";
            // 
            // lBullet2
            // 
            this.lBullet2.AutoSize = true;
            this.lBullet2.BackColor = System.Drawing.Color.Transparent;
            this.lBullet2.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lBullet2.Location = new System.Drawing.Point(12, 164);
            this.lBullet2.Name = "lBullet2";
            this.lBullet2.Size = new System.Drawing.Size(13, 15);
            this.lBullet2.TabIndex = 4;
            this.lBullet2.Text = "Ÿ";
            // 
            // labelInstallNowDescription
            // 
            this.labelInstallNowDescription.BackColor = System.Drawing.Color.Transparent;
            this.labelInstallNowDescription.Location = new System.Drawing.Point(122, 124);
            this.labelInstallNowDescription.Name = "labelInstallNowDescription";
            this.labelInstallNowDescription.Size = new System.Drawing.Size(296, 32);
            this.labelInstallNowDescription.TabIndex = 3;
            this.labelInstallNowDescription.Text = "Starts the update installer right away. You should exit Zen Commander immediately, since it might conflict with the installer.";
            // 
            // labelInstallNow
            // 
            this.labelInstallNow.AutoSize = true;
            this.labelInstallNow.BackColor = System.Drawing.Color.Transparent;
            this.labelInstallNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstallNow.Location = new System.Drawing.Point(21, 124);
            this.labelInstallNow.Name = "labelInstallNow";
            this.labelInstallNow.Size = new System.Drawing.Size(72, 13);
            this.labelInstallNow.TabIndex = 2;
            this.labelInstallNow.Text = "Install now:";
            // 
            // lBullet1
            // 
            this.lBullet1.AutoSize = true;
            this.lBullet1.BackColor = System.Drawing.Color.Transparent;
            this.lBullet1.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lBullet1.Location = new System.Drawing.Point(12, 123);
            this.lBullet1.Name = "lBullet1";
            this.lBullet1.Size = new System.Drawing.Size(13, 15);
            this.lBullet1.TabIndex = 1;
            this.lBullet1.Text = "Ÿ";
            // 
            // btnInstallLater
            // 
            this.btnInstallLater.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnInstallLater.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnInstallLater.Location = new System.Drawing.Point(274, 263);
            this.btnInstallLater.Name = "btnInstallLater";
            this.btnInstallLater.Size = new System.Drawing.Size(75, 23);
            this.btnInstallLater.TabIndex = 12;
            this.btnInstallLater.Text = "Install later";
            this.btnInstallLater.UseVisualStyleBackColor = true;
            this.btnInstallLater.Click += new System.EventHandler(this.btnInstallLater_Click);
            // 
            // btnInstallAtExit
            // 
            this.btnInstallAtExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnInstallAtExit.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnInstallAtExit.Location = new System.Drawing.Point(162, 263);
            this.btnInstallAtExit.Name = "btnInstallAtExit";
            this.btnInstallAtExit.Size = new System.Drawing.Size(106, 23);
            this.btnInstallAtExit.TabIndex = 11;
            this.btnInstallAtExit.Text = "Install when exit";
            this.btnInstallAtExit.UseVisualStyleBackColor = true;
            this.btnInstallAtExit.Click += new System.EventHandler(this.btnInstallAtExit_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.BackColor = System.Drawing.Color.Transparent;
            this.labelMessage.Location = new System.Drawing.Point(12, 35);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(406, 27);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "There is an update downloaded to your system. What would you like to do with it?";
            // 
            // btnInstallNow
            // 
            this.btnInstallNow.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnInstallNow.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnInstallNow.Location = new System.Drawing.Point(81, 263);
            this.btnInstallNow.Name = "btnInstallNow";
            this.btnInstallNow.Size = new System.Drawing.Size(75, 23);
            this.btnInstallNow.TabIndex = 10;
            this.btnInstallNow.Text = "Install now";
            this.btnInstallNow.UseVisualStyleBackColor = true;
            this.btnInstallNow.Click += new System.EventHandler(this.btnInstallNow_Click);
            // 
            // labelDetails
            // 
            this.labelDetails.BackColor = System.Drawing.Color.Transparent;
            this.labelDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDetails.Location = new System.Drawing.Point(12, 62);
            this.labelDetails.Name = "labelDetails";
            this.labelDetails.Size = new System.Drawing.Size(175, 20);
            this.labelDetails.TabIndex = 13;
            this.labelDetails.Text = "Details of the update:";
            this.labelDetails.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelVersion
            // 
            this.labelVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.Location = new System.Drawing.Point(193, 67);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(225, 20);
            this.labelVersion.TabIndex = 14;
            this.labelVersion.Text = "Version: 0.88";
            // 
            // labelRelDate
            // 
            this.labelRelDate.BackColor = System.Drawing.Color.Transparent;
            this.labelRelDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelDate.Location = new System.Drawing.Point(193, 90);
            this.labelRelDate.Name = "labelRelDate";
            this.labelRelDate.Size = new System.Drawing.Size(225, 20);
            this.labelRelDate.TabIndex = 15;
            this.labelRelDate.Text = "Release date: 2013-08-03";
            // 
            // InstallUpdateForm
            // 
            this.AcceptButton = this.btnInstallNow;
            this.AllowResize = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BottomBarHeight = 30;
            this.CancelButton = this.btnInstallAtExit;
            this.ClientSize = new System.Drawing.Size(430, 290);
            this.Controls.Add(this.labelRelDate);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelDetails);
            this.Controls.Add(this.labelInstallLaterDescription);
            this.Controls.Add(this.labelInstallLater);
            this.Controls.Add(this.lBullet3);
            this.Controls.Add(this.labelInstallExitDescription);
            this.Controls.Add(this.labelInstallExit);
            this.Controls.Add(this.lBullet2);
            this.Controls.Add(this.labelInstallNowDescription);
            this.Controls.Add(this.labelInstallNow);
            this.Controls.Add(this.lBullet1);
            this.Controls.Add(this.btnInstallLater);
            this.Controls.Add(this.btnInstallAtExit);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.btnInstallNow);
            this.DrawBottomBar = true;
            this.DrawTitleBar = true;
            this.Name = "InstallUpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update manager";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelInstallLaterDescription;
        private System.Windows.Forms.Label labelInstallLater;
        private System.Windows.Forms.Label lBullet3;
        private System.Windows.Forms.Label labelInstallExitDescription;
        private System.Windows.Forms.Label labelInstallExit;
        private System.Windows.Forms.Label lBullet2;
        private System.Windows.Forms.Label labelInstallNowDescription;
        private System.Windows.Forms.Label labelInstallNow;
        private System.Windows.Forms.Label lBullet1;
        private System.Windows.Forms.Button btnInstallLater;
        private System.Windows.Forms.Button btnInstallAtExit;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button btnInstallNow;
        private System.Windows.Forms.Label labelDetails;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelRelDate;
    }
}
