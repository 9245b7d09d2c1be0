/*
 * Confirmation dialog for closing while background work is pending. Cancel closes only this
 * dialog, Wait calls the main form's CloseWait, and Quit calls its CloseForce. The form registers
 * itself with the window service on load and removes itself when closed, so GetWindow can find it
 * meanwhile. Translate fills every text from the string resources, then lays out the description
 * column against the widest caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UIControls;
using Resources;

namespace EvteVia.UI
{
    public class CloseForm : TransparentFloatingForm, ITranslatable
    {
        public CloseForm()
        {
            InitializeComponent();
            
            FormImage = Images.EvteViaLogo_20;
            Translate();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Manually add it to the window service
            UIControls.IWindowService windowService = Engine.Services.Get<IWindowService>();
            windowService.AddWindow(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            IWindowService windowService = Engine.Services.Get<IWindowService>();
            // Mirrors the registration in OnLoad, so GetWindow stops returning this closed form.
            windowService.RemoveWindow(this);
        }

        protected override void SetupControlButtons()
        {
            // Hides only the Help control button; the others keep their base visibility.
            base.SetControlButtonVisibility(ControlButtonType.Help, false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnWait_Click(object sender, EventArgs e)
        {
            IWindowService windowService = Engine.Services.Get<IWindowService>();
            // Requires a MainForm registered with the window service, since the result is used
            // without a null check.
            MainForm main = windowService.GetWindow<MainForm>();
            main.CloseWait();
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            IWindowService windowService = Engine.Services.Get<IWindowService>();
            MainForm main = windowService.GetWindow<MainForm>();
            main.CloseForce();
        }

        public void Translate()
        {
            this.Text = Strings.CloseForm.FormTitle;

            btnCancel.Text = Strings.Forms.CancelButton;

            lMessage.Text = Strings.CloseForm.MessageLabel;
            
            btnWait.Text = Strings.CloseForm.WaitButton;
            btnQuit.Text = Strings.CloseForm.QuitButton;


            // Description labels
            lCancel.Text = Strings.CloseForm.CancelLabel;
            label1.Text = Strings.CloseForm.CancelDescription;

            lWait.Text = Strings.CloseForm.WaitLabel;
            label2.Text = Strings.CloseForm.WaitDescription;

            lQuit.Text = Strings.CloseForm.QuitLabel;
            label3.Text = Strings.CloseForm.QuitDescription;

            // Calculate max width for each label
            int maxWidth = lCancel.Right;
            maxWidth = Math.Max(maxWidth, lWait.Right);
            maxWidth = Math.Max(maxWidth, lQuit.Right);

            // Descriptions start at the right edge of the widest caption and end 10 px short of
            // the form's width. For example, with lCancel.Right at 71 and Width at 366, the labels
            // sit at X 71 and are 285 wide. This is recomputed after translation because
            // auto-sized captions change width with their text.
            int newWidth = this.Width - maxWidth - 10;
            label1.Width = label2.Width = label3.Width = newWidth;
            label1.Left = label2.Left = label3.Left = maxWidth;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lMessage;
        private System.Windows.Forms.Button btnWait;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Label lBullet1;
        private System.Windows.Forms.Label lCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lWait;
        private System.Windows.Forms.Label lBullet2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lQuit;
        private System.Windows.Forms.Label lBullet3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when disposing from managed code.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Enter maps to btnWait and Escape to btnCancel. The buttons carry OK,
        /// Cancel and Abort dialog results, and btnWait starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.lMessage = new System.Windows.Forms.Label();
            this.btnWait = new System.Windows.Forms.Button();
            this.btnQuit = new System.Windows.Forms.Button();
            this.lBullet1 = new System.Windows.Forms.Label();
            this.lCancel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lWait = new System.Windows.Forms.Label();
            this.lBullet2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lQuit = new System.Windows.Forms.Label();
            this.lBullet3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(65, 169);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lMessage
            // 
            this.lMessage.BackColor = System.Drawing.Color.Transparent;
            this.lMessage.Location = new System.Drawing.Point(12, 30);
            this.lMessage.Name = "lMessage";
            this.lMessage.Size = new System.Drawing.Size(342, 28);
            this.lMessage.TabIndex = 1;
            this.lMessage.Text = "There are unfinished operations in the background. Do you want to finish, or exit" +
    " at once?";
            // 
            // btnWait
            // 
            this.btnWait.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnWait.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnWait.Enabled = false;
            this.btnWait.Location = new System.Drawing.Point(146, 169);
            this.btnWait.Name = "btnWait";
            this.btnWait.Size = new System.Drawing.Size(75, 23);
            this.btnWait.TabIndex = 2;
            this.btnWait.Text = "Wait";
            this.btnWait.UseVisualStyleBackColor = true;
            this.btnWait.Click += new System.EventHandler(this.btnWait_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnQuit.Location = new System.Drawing.Point(227, 169);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(75, 23);
            this.btnQuit.TabIndex = 3;
            this.btnQuit.Text = "Quit";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // lBullet1
            // 
            this.lBullet1.AutoSize = true;
            this.lBullet1.BackColor = System.Drawing.Color.Transparent;
            this.lBullet1.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lBullet1.Location = new System.Drawing.Point(12, 63);
            this.lBullet1.Name = "lBullet1";
            this.lBullet1.Size = new System.Drawing.Size(13, 15);
            this.lBullet1.TabIndex = 4;
            this.lBullet1.Text = "Ÿ";
            // 
            // lCancel
            // 
            this.lCancel.AutoSize = true;
            this.lCancel.BackColor = System.Drawing.Color.Transparent;
            this.lCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCancel.Location = new System.Drawing.Point(21, 64);
            this.lCancel.Name = "lCancel";
            this.lCancel.Size = new System.Drawing.Size(50, 13);
            this.lCancel.TabIndex = 5;
            this.lCancel.Text = "Cancel:";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(97, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 29);
            this.label1.TabIndex = 6;
            this.label1.Text = "Cancels the close command, keeps EvteVia running.";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(97, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(257, 29);
            this.label2.TabIndex = 9;
            this.label2.Text = "Closes the main window, but keeps the application running till it finishes its pe" +
    "nding operations.";
            // 
            // lWait
            // 
            this.lWait.AutoSize = true;
            this.lWait.BackColor = System.Drawing.Color.Transparent;
            this.lWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lWait.Location = new System.Drawing.Point(21, 92);
            this.lWait.Name = "lWait";
            this.lWait.Size = new System.Drawing.Size(37, 13);
            this.lWait.TabIndex = 8;
            this.lWait.Text = "Wait:";
            // 
            // lBullet2
            // 
            this.lBullet2.AutoSize = true;
            this.lBullet2.BackColor = System.Drawing.Color.Transparent;
            this.lBullet2.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lBullet2.Location = new System.Drawing.Point(12, 91);
            this.lBullet2.Name = "lBullet2";
            this.lBullet2.Size = new System.Drawing.Size(13, 15);
            this.lBullet2.TabIndex = 7;
            this.lBullet2.Text = "Ÿ";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(97, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(257, 40);
            this.label3.TabIndex = 12;
            this.label3.Text = "Quits EvteVia. Kills the operations without waiting for them to finish their" +
    " work. \r\nNOT RECOMMENDED.";
            // 
            // lQuit
            // 
            this.lQuit.AutoSize = true;
            this.lQuit.BackColor = System.Drawing.Color.Transparent;
            this.lQuit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lQuit.Location = new System.Drawing.Point(21, 119);
            this.lQuit.Name = "lQuit";
            this.lQuit.Size = new System.Drawing.Size(34, 13);
            this.lQuit.TabIndex = 11;
            this.lQuit.Text = "Quit:";
            // 
            // lBullet3
            // 
            this.lBullet3.AutoSize = true;
            this.lBullet3.BackColor = System.Drawing.Color.Transparent;
            this.lBullet3.Font = new System.Drawing.Font("Wingdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lBullet3.Location = new System.Drawing.Point(12, 118);
            this.lBullet3.Name = "lBullet3";
            this.lBullet3.Size = new System.Drawing.Size(13, 15);
            this.lBullet3.TabIndex = 10;
            this.lBullet3.Text = "Ÿ";
            // 
            // CloseForm
            // 
            this.AcceptButton = this.btnWait;
            this.AllowResize = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BottomBarHeight = 30;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(366, 196);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lQuit);
            this.Controls.Add(this.lBullet3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lWait);
            this.Controls.Add(this.lBullet2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lCancel);
            this.Controls.Add(this.lBullet1);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.btnWait);
            this.Controls.Add(this.lMessage);
            this.Controls.Add(this.btnCancel);
            this.DrawBottomBar = true;
            this.DrawTitleBar = true;
            this.Name = "CloseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Closing Confirmation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
