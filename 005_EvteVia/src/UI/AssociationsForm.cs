/*
 * Shows a small floating window of handler icons for one item and runs the handler the user picks,
 * by mouse click, arrow keys plus Space/Return, or a single-key shortcut. The item and two
 * association folders are set from outside; each of those setters, and OnLoad, rebuild both icon
 * panels and resize the form to fit them. The upper panel lists handlers from the Zen folder and
 * the lower panel lists those from the Win folder, each capped at ten entries laid out five per
 * row. Keyboard navigation treats the panel whose SelectedIndex is non-negative as active.
 * Choosing a handler turns it into a command line, starts it through the operation service and
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Resources;
using UIControls;
using Engine.DataItems;
using Engine.Bookmark;
using Engine;
using Engine.Operations;
using EO = Engine.Operations;

namespace EvteVia.UI
{
    public class AssociationsForm : TransparentFloatingForm, ITranslatable
    {
        private Label lStatusLabel;
        private AssociationFlowPanel flpZenAssociations;
        private Label lSeparator;
        private AssociationFlowPanel flpWinAssociations;
        PictureBox pbZenLogo;
        PictureBox pbWinLogo;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lStatusLabel = new System.Windows.Forms.Label();
            this.flpZenAssociations = new UIControls.AssociationFlowPanel();
            this.lSeparator = new System.Windows.Forms.Label();
            this.flpWinAssociations = new UIControls.AssociationFlowPanel();
            this.pbWinLogo = new System.Windows.Forms.PictureBox();
            this.pbZenLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbWinLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZenLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lStatusLabel
            // 
            this.lStatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.lStatusLabel.Location = new System.Drawing.Point(5, 238);
            this.lStatusLabel.Name = "lStatusLabel";
            this.lStatusLabel.Size = new System.Drawing.Size(224, 23);
            this.lStatusLabel.TabIndex = 1;
            this.lStatusLabel.Text = "Please choose from the associations.";
            this.lStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpZenAssociations
            // 
            this.flpZenAssociations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpZenAssociations.BackColor = System.Drawing.Color.Transparent;
            this.flpZenAssociations.Location = new System.Drawing.Point(40, 28);
            this.flpZenAssociations.Name = "flpZenAssociations";
            this.flpZenAssociations.Size = new System.Drawing.Size(189, 101);
            this.flpZenAssociations.TabIndex = 2;
            // 
            // lSeparator
            // 
            this.lSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lSeparator.Location = new System.Drawing.Point(0, 131);
            this.lSeparator.Name = "lSeparator";
            this.lSeparator.Size = new System.Drawing.Size(234, 1);
            this.lSeparator.TabIndex = 3;
            // 
            // flpWinAssociations
            // 
            this.flpWinAssociations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpWinAssociations.BackColor = System.Drawing.Color.Transparent;
            this.flpWinAssociations.Location = new System.Drawing.Point(40, 134);
            this.flpWinAssociations.Name = "flpWinAssociations";
            this.flpWinAssociations.Size = new System.Drawing.Size(189, 101);
            this.flpWinAssociations.TabIndex = 3;
            // 
            // pbWinLogo
            // 
            this.pbWinLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbWinLogo.Location = new System.Drawing.Point(4, 134);
            this.pbWinLogo.Name = "pbWinLogo";
            this.pbWinLogo.Size = new System.Drawing.Size(32, 32);
            this.pbWinLogo.TabIndex = 5;
            this.pbWinLogo.TabStop = false;
            // 
            // pbZenLogo
            // 
            this.pbZenLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbZenLogo.Location = new System.Drawing.Point(4, 97);
            this.pbZenLogo.Name = "pbZenLogo";
            this.pbZenLogo.Size = new System.Drawing.Size(32, 32);
            this.pbZenLogo.TabIndex = 4;
            this.pbZenLogo.TabStop = false;
            // 
            // AssociationsForm
            // 
            this.AllowResize = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(234, 266);
            this.Controls.Add(this.pbWinLogo);
            this.Controls.Add(this.pbZenLogo);
            this.Controls.Add(this.flpWinAssociations);
            this.Controls.Add(this.lSeparator);
            this.Controls.Add(this.flpZenAssociations);
            this.Controls.Add(this.lStatusLabel);
            this.DrawTitleBar = true;
            this.Name = "AssociationsForm";
            this.Text = "Associations";
            ((System.ComponentModel.ISupportInitialize)(this.pbWinLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZenLogo)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Pixel size of one icon cell. It sets the form width, 40 + 5 * 46 + 5 = 275, and each
        /// panel's height, one cell per row.
        /// </summary>
        const int ASSOCIATION_ITEM_SIZE = 46;

        private IContainer components = null;

        /// <summary>
        /// The item whose handlers are listed. While it is null, both panels stay empty and clicks
        /// start nothing.
        /// </summary>
        IZenItem item = null;
        AssociationFolder zenAssociationFolder = null;
        AssociationFolder winAssociationFolder = null;

        public IZenItem Item
        {
            get { return item; }
            set
            {
                item = value;
                RebuildAssociationList();
            }
        }

        #region Constructor
        /// <summary>
        /// The same three handlers serve both panels, so click, hover and leave behave the same in
        /// each panel.
        /// </summary>
        public AssociationsForm()
        {
            // Call IDE based code
            InitializeComponent();

            pbWinLogo.Image = Images.WinLogo_32;
            pbZenLogo.Image = Images.EvteViaLogo_32;

            // Runs after InitializeComponent so the localized title and status text replace the
            // designer's default strings.
            Translate();

            flpZenAssociations.AssociationClick += new EventHandler(AssociationPicBox_Click);
            flpZenAssociations.AssociationMouseEnter += new EventHandler(AssociationPicBox_MouseEnter);
            flpZenAssociations.AssociationMouseLeave += new EventHandler(AssociationPicBox_MouseLeave);
            flpWinAssociations.AssociationClick += new EventHandler(AssociationPicBox_Click);
            flpWinAssociations.AssociationMouseEnter += new EventHandler(AssociationPicBox_MouseEnter);
            flpWinAssociations.AssociationMouseLeave += new EventHandler(AssociationPicBox_MouseLeave);
        }
        #endregion
        #region Form Events
        /// <summary>
        /// Registers the form with the window service, which OnFormClosed undoes, and rebuilds the
        /// lists once the form is loaded.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            IWindowService windows = Services.Get<IWindowService>();
            windows.AddWindow(this);

            RebuildAssociationList();
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            IWindowService windows = Services.Get<IWindowService>();
            windows.RemoveWindow(this);
        }
        #region KeyDown event
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            AssociationItem selectedItem = null;

            // Space or Return runs the selected handler and closes the form. The key is marked
            // handled even when nothing is selected.
            if ((e.KeyCode == Keys.Space) || (e.KeyCode == Keys.Return))
            {
                selectedItem = GetSelected();
                if (selectedItem != null)
                {
                    StartAssociation(selectedItem);
                    this.Close();
                }
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right) ||
                     (e.KeyCode == Keys.Home) || (e.KeyCode == Keys.End))
            {
                // The Win panel counts as active only while it holds a selection. Otherwise the
                // Zen panel is used, including when neither panel has a selection.
                AssociationFlowPanel flowPanel = (flpWinAssociations.SelectedIndex >= 0) ? flpWinAssociations : flpZenAssociations;
                SelectHorizontally(flowPanel, e.KeyCode);
                RefreshMessage(GetSelected());
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
            {
                AssociationFlowPanel flowPanel, flowPanel2;
                if (flpWinAssociations.SelectedIndex >= 0) { flowPanel = flpWinAssociations; flowPanel2 = flpZenAssociations; }
                else { flowPanel = flpZenAssociations; flowPanel2 = flpWinAssociations; }
                SelectVertically(flowPanel, flowPanel2, e.KeyCode);
                RefreshMessage(GetSelected());
                e.Handled = true;
            }
            else
            {
                // Any other key is looked up as a shortcut, first in the Zen panel and then in the
                // Win panel. A match runs that handler and closes the form; a miss leaves the key
                // unhandled.
                selectedItem = flpZenAssociations.GetAssociationByShortCut(e.KeyCode);
                if (selectedItem != null)
                {
                    StartAssociation(selectedItem);
                    this.Close();
                    e.Handled = true;
                }
                else
                {
                    selectedItem = flpWinAssociations.GetAssociationByShortCut(e.KeyCode);
                    if (selectedItem != null)
                    {
                        StartAssociation(selectedItem);
                        this.Close();
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Routes every command key through OnKeyDown, so arrows and Return reach the form's own
        /// handling. The return value is OnKeyDown's Handled flag, not the base result.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool returnValue = base.ProcessCmdKey(ref msg, keyData);

            KeyEventArgs ke = new KeyEventArgs(keyData);
            OnKeyDown(ke);
            returnValue = ke.Handled;

            return returnValue;
        }
        #endregion
        #endregion
        #region AssociationsForm
        #region Methods
        /// <summary>
        /// Hides the minimize button of the floating form's title bar.
        /// </summary>
        protected override void SetupControlButtons()
        {
            SetControlButtonVisibility(ControlButtonType.Minimize, false);
            SetControlButtonVisibility(ControlButtonType.Minimize, false);
        }
        #region Events
        private void AssociationPicBox_Click(object sender, EventArgs e)
        {
            // A click with no item set is ignored, and so is one whose sender is not an
            // AssociationPicBox.
            if (item == null) return;
            var picBox = sender as AssociationPicBox;
            if (picBox == null) return;
            StartAssociation( picBox.Association );
            this.Close();
        }
        /// <summary>
        /// While hovering, the status label shows the hovered handler's title. On leave it goes
        /// back to the title of the current selection.
        /// </summary>
        private void AssociationPicBox_MouseEnter(object sender, EventArgs e)
        {
            AssociationItem message = null;
            AssociationPicBox picBox = sender as AssociationPicBox;

            if (picBox == null) message = GetSelected();
            else message = picBox.Association;

            RefreshMessage(message);
        }
        private void AssociationPicBox_MouseLeave(object sender, EventArgs e)
        {
            RefreshMessage(GetSelected());
        }
        #endregion
        #region Private Helpers
        private void RebuildAssociationList()
        {
            // Shortcut keys by position: the Zen panel uses the first list and the Win panel the
            // second. Because each list has ten keys, at most ten handlers per panel are shown,
            // which is two rows of five.
            Keys[] keysRow1 = new Keys[] { Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5, Keys.Q, Keys.W, Keys.E, Keys.R, Keys.T };
            Keys[] keysRow2 = new Keys[] { Keys.A, Keys.S, Keys.D, Keys.F, Keys.G, Keys.Z, Keys.X, Keys.C, Keys.V, Keys.B };

            AssociationItem[] zenAssociations = null;
            AssociationItem[] winAssociations = null;

            // Both panels are cleared first, so a rebuild with a null item or a null folder leaves
            // that panel empty.
            flpZenAssociations.Clear();
            flpWinAssociations.Clear();


            if (zenAssociationFolder != null && item != null)
            {
                zenAssociations = zenAssociationFolder.GetHandlers(item, true);
                if (zenAssociations.Length > 0)
                {
                    for (int i = 0; i < Math.Min(keysRow1.Length, zenAssociations.Length); i++)
                    {
                        flpZenAssociations.Add(zenAssociations[i], keysRow1[i]);
                    }
                }
            }

            if (winAssociationFolder != null && item != null)
            {
                winAssociations = winAssociationFolder.GetHandlers(item, true);
                if (winAssociations.Length > 0)
                {
                    for (int i = 0; i < Math.Min(keysRow2.Length, winAssociations.Length); i++)
                    {
                        flpWinAssociations.Add(winAssociations[i], keysRow2[i]);
                    }
                }
            }

            // calc layout
            int itemSize = ASSOCIATION_ITEM_SIZE;

            // calc form size
            Width = 40 + 5 * itemSize + 5;

            // Panels are stacked from just below the title bar, and yPos accumulates each
            // element's height to become the form height.
            int yPos = TitleBarHeight + 3;

            // calc zen panel size
            flpZenAssociations.Top = yPos;
            if ((zenAssociations == null) || (zenAssociations.Length < 1))
            {
                flpZenAssociations.Height = 0;
                // hide ZEN logo
                pbZenLogo.Visible = false;
            }
            else
            {
                // Rows are computed as Length / 5 + 1. For example, 3 handlers give 3 / 5 + 1 = 1
                // row of 46 px, and 7 handlers give 2 rows, 92 px.
                flpZenAssociations.Height = (zenAssociations.Length / 5 + 1) * itemSize;
                pbZenLogo.Visible = true;
            }
            yPos += flpZenAssociations.Height;
            yPos += 2;
            // place separator
            lSeparator.Top = yPos;

            // Sets the 32 px Zen logo so its bottom lies 2 px above the separator, at the lower
            // edge of the Zen panel.
            pbZenLogo.Top = yPos - 34;

            yPos += 3;

            pbWinLogo.Top = yPos;

            // calc win panel size
            flpWinAssociations.Top = yPos;
            if ((winAssociations==null) || (winAssociations.Length < 1))
            {
                flpWinAssociations.Height = 0;
                // hide WIN logo
                pbWinLogo.Visible = false;
            }
            else
            {
                flpWinAssociations.Height = (winAssociations.Length / 5 + 1) * itemSize;
                pbWinLogo.Visible = pbWinLogo.Visible = true;
            }
            yPos += flpWinAssociations.Height;
            yPos += 4;

            yPos += lStatusLabel.Height + 2;

            // calc window size
            Height = yPos;

            // The separator appears only when both panels have handlers.
            lSeparator.Visible = pbZenLogo.Visible && pbWinLogo.Visible;

            // manage selection (select the first button)
            if (flpZenAssociations.Count > 0) flpZenAssociations.Select(0);
            else if (flpWinAssociations.Count > 0) flpWinAssociations.Select(0);
            // After the first available icon is selected, the Zen panel first, the status label
            // shows that handler's title, or the default text when both panels are empty.
            RefreshMessage(GetSelected());
        }
        /// <summary>
        /// Does nothing if the item or handler is missing or the handler yields an empty command
        /// line. Otherwise it wraps the command line in a CommandRunnerOperation and hands it to
        /// the operation service.
        /// </summary>
        private void StartAssociation(AssociationItem association)
        {
            if (item == null || association == null)  return;
            string commandLine = association.GetCommandLine(item);
            if (String.IsNullOrEmpty(commandLine)) return;
            EO.CommandRunnerOperation associationCommand = new EO.CommandRunnerOperation(commandLine);
            IOperationService operationService = Services.Get<IOperationService>();
            operationService.StartOperation(associationCommand);
        }
        private void RefreshMessage(AssociationItem association)
        {
            if (association == null)
            {
                lStatusLabel.Text = Strings.AssociationsForm.StatusLabel;
            }
            else lStatusLabel.Text = association.Title;
          }
        /// <summary>
        /// The Zen panel's selection takes priority, and the Win panel is consulted only when the
        /// Zen panel has none.
        /// </summary>
        private AssociationItem GetSelected()
        {
            AssociationItem selected = flpZenAssociations.GetSelected();
            if (selected != null) return selected;
            selected = flpWinAssociations.GetSelected();
            return selected;
        }
        /// <summary>
        /// Moves between rows. A panel holds at most two rows of five, so the column is index % 5,
        /// and crossing to the other panel keeps that column where possible.
        /// </summary>
        private void SelectVertically(AssociationFlowPanel panel, AssociationFlowPanel panel2, Keys key)
        {
            AssociationItem selected = GetSelected();
            if (selected == null)
            {
                // With no selection anywhere, Up or Down only selects the first Zen icon, if there
                // is one.
                if (flpZenAssociations.Count > 0) flpZenAssociations.Select(0);
                return;
            }

            int destColumn = 0;
            int currentIndex = panel.SelectedIndex;
            if (currentIndex < 0) return;
            destColumn = currentIndex % 5;

            if (key == Keys.Down)
            {
                // From the second row, or from a panel with only one row, Down moves to panel2 at
                // the same column, clamped to panel2's last item. The current panel is passed -1
                // first, matching the SelectedIndex < 0 checks used to tell which panel is active.
                if ((currentIndex > 4) || (panel.Count < 6))
                {
                    // second row of the upper panel
                    if (panel2.Count <= destColumn) destColumn = panel2.Count - 1;
                    if (destColumn < 0) return;
                    panel.Select(-1);
                    panel2.Select(destColumn);
                }
                else
                {
                    // first row of the upper panel
                    currentIndex += 5;
                    // A short second row clamps the target. For example, with 7 items, index 3
                    // plus 5 gives 8, which becomes 6.
                    if (currentIndex >= panel.Count) currentIndex = panel.Count - 1;
                    panel.Select(currentIndex);
                }
            }
            else if (key == Keys.Up)
            {
                if (currentIndex > 4)
                {
                    panel.Select(currentIndex - 5);
                    return;
                }

                if (panel2.Count <= 0) return;
                panel.Select(-1);

                // extra is the item count of panel2's last row. For example, with 8 items extra =
                // 7 % 5 + 1 = 3, so that row starts at 5. Column 1 then maps to 6, and column 4
                // maps to 9, which is clamped to 7.
                int extra = (panel2.Count - 1) % 5 + 1;
                currentIndex = panel2.Count - extra + destColumn;
                if (currentIndex >= panel2.Count) currentIndex = panel2.Count - 1;
                panel2.Select(currentIndex);
            }
        }
        /// <summary>
        /// Moves within the current row and wraps at the row ends. With no selection, it just
        /// selects the first icon of the panel.
        /// </summary>
        private void SelectHorizontally(AssociationFlowPanel flowPanel, Keys key)
        {
            int currentIndex = flowPanel.SelectedIndex;
            
            int destIndex;
            int destColumn;

            if (currentIndex < 0)
            {
                if (flowPanel.Count > 0) flowPanel.Select(0);
                return;
            }

            destColumn = currentIndex % 5;

            if (key == Keys.Right)
            {
                // Right from column 4, or past the last item, wraps to the row start. For example,
                // with 7 items at index 6, the target 7 is out of range, so selection goes to 5.
                destIndex = (destColumn == 4) ? (currentIndex - destColumn) : (currentIndex + 1);
                if (destIndex >= flowPanel.Count) destIndex = currentIndex - destColumn;
                flowPanel.Select(destIndex);
            }
            else if (key == Keys.Left)
            {
                // Left from column 0 wraps to the row end, clamped to the last item. For example,
                // with 7 items at index 5, the target 9 becomes 6.
                destIndex = (destColumn == 0) ? (currentIndex + 4) : (currentIndex - 1);
                if (destIndex >= flowPanel.Count) destIndex = flowPanel.Count - 1;
                flowPanel.Select(destIndex);
            }
            else if (key == Keys.Home)
            {
                destIndex = currentIndex - destColumn;
                flowPanel.Select(destIndex);
            }
            else if (key == Keys.End)
            {
                // End targets column 4 of the current row, clamped when the row is short.
                destIndex = currentIndex - destColumn + 4;
                if (destIndex >= flowPanel.Count) destIndex = flowPanel.Count - 1;
                flowPanel.Select(destIndex);
            }
        }
        #endregion
        #endregion
        #endregion
        #region Association Folders
        /// <summary>
        /// Setting either folder rebuilds both panels at once, so assigning the item and both
        /// folders triggers three rebuilds.
        /// </summary>
        public AssociationFolder ZenAssociationFolder
        {
            get { return zenAssociationFolder; }
            set { zenAssociationFolder = value; RebuildAssociationList(); }
        }
        public AssociationFolder WinAssociationFolder
        {
            get { return winAssociationFolder; }
            set { winAssociationFolder = value; RebuildAssociationList(); }
        }
        #endregion
        /// <summary>
        /// Resets the status label to the default prompt as well, so any handler title shown there
        /// is replaced.
        /// </summary>
        public void Translate()
        {
            this.Text = Strings.AssociationsForm.FormTitle;
            lStatusLabel.Text = Strings.AssociationsForm.StatusLabel;
        }
    }
}
