/*
 * Hosts a set of SpecPanelBase panels and switches between them through a strip of text tabs drawn
 * along its bottom edge. Only the selected panel is kept in Controls, docked at the top and sized
 * to leave room for the strip. OnPaint measures each tab's text and stores its rectangle in
 * TabBounds, and mouse hover and click selection rely on those stored rectangles, so hit-testing
 * follows the last paint. The Panel reference is passed on to every tab. When enabled, the
 * background image of a FileListView panel is copied behind the strip, and the owner form's Move
 * event is watched while visible so screen-fixed images stay aligned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Engine;
using Resources;
using UIControls.FilePanelControl.Settings;

namespace UIControls.SpecialPanel
{
    /// <summary>
    /// A user-control (panel) which should belong to the Controls container of another one.
    /// </summary>
    public class SpecTabPanel : System.Windows.Forms.UserControl, ITranslatable
    {
        #region Private members

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created on first read of Appearance, so code that reads this field directly must run
        /// after that property has been read at least once.
        /// </summary>
        protected SpecialPanelAppearance appearance = null;
        #endregion

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code

        /// <summary>
        /// The control's Name is taken from the TabID constant, which is also the default id.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // SpecTabPanel
            //
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = TabID;
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.Size = new System.Drawing.Size(183, 60);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Hidden from the designer's property grid; setting it passes the same control to every
        /// tab already added.
        /// </summary>
        [Browsable(false)]
        public Control Panel
        {
            get { return panel; }
            set 
            {
                panel = value;
                for (int i = 0; i < tabs.Count; i++) tabs[i].Panel = value;                
            }
        }
        Control panel;
        #endregion

        public SpecialPanelAppearance Appearance
        {
            get
            {
                // Lazily creates default settings so a caller never gets null.
                if (appearance == null) appearance = new SpecialPanelAppearance();
                return appearance;
            }
            set { appearance = value; Invalidate(); }
        }

        /// <summary>
        /// Returned by SelectedID when no tab is selected.
        /// </summary>
        protected string id;
        public const string TabID = "SpecTabPanel";
        public string ID { get { return id; } }

        public SpecTabPanel()
        {
            InitializeComponent();
            DoubleBuffered = true;
            TabStop = false;
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);
            id = TabID;
        }

        /// <summary>
        /// Only the field is set here because no tabs exist yet to receive the reference.
        /// </summary>
        public SpecTabPanel(FileListView listView): this()
        {
            panel = listView;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;            
            // The strip spans tabHeight pixels and ends at the bottom padding; the selected panel
            // fills the area above it.
            int tabBottom = this.Height - this.Padding.Bottom;
            int tabTop = tabBottom - tabHeight;
            // Tabs start 5 pixels after the left padding; with Padding.Left 1 the first tab begins
            // at x 6.
            int pos = this.Padding.Left + 5;

            Pen pen = new Pen(Appearance.BorderColor);
            Font font = Appearance.SmallFont;
            Brush backBr = new SolidBrush(appearance.TabBackColor);

            g.DrawLine(pen, this.Padding.Left, tabTop, pos - 1, tabTop);
            // Fills the strip area to the left of the first tab.
            g.FillRectangle(backBr, 1, tabTop + 1, pos - 1, tabHeight - 1);
            for (int i = 0; i < tabs.Count; i++)
            {
                SpecPanelBase tab = tabs[i];
                bool isSelected = tab == selectedTab;
                bool isPointed = tab == mouseOverTab;
                Size textSize = TextRenderer.MeasureText(g, tab.Text, font);
                int x = textSize.Width;
                // Each tab is its text width plus 6 pixels; a 40-pixel label starting at 6 ends at
                // 52, where the next tab begins.
                int newPos = pos + 6 + x;

                // The selected tab leaves its top edge open, drawing only left, bottom and right
                // lines so it joins the panel above; other tabs draw only the top line that
                // separates them from the panel.
                if (isSelected)
                    g.DrawLines(pen, 
                        new Point[]{
                            new Point(pos, tabTop),
                            new Point(pos, tabBottom - 1),
                            new Point(newPos - 1, tabBottom - 1),
                            new Point(newPos - 1, tabTop)});
                else g.DrawLine(pen, pos, tabTop, newPos - 1, tabTop);

                Color tabTextColor = appearance.TabTextColor;
                if (isPointed)
                {
                    tabTextColor = appearance.TabMouseOverTextColor;
                    using (Brush br = new SolidBrush(appearance.TabMouseOverBackColor))
                    {
                        // A selected tab is filled 1 pixel in on each side so its side borders
                        // stay visible; an unselected tab fills its full width below the top line.
                        if(isSelected) g.FillRectangle(br, pos + 1, tabTop, x + 4, tabHeight - 1);
                        else g.FillRectangle(br, pos, tabTop + 1, x + 6, tabHeight - 1);
                    }
                }
                else if (isSelected)
                {
                    tabTextColor = appearance.TextColor;
                    using (Brush br = new SolidBrush(appearance.BackColor))
                    {
                        g.FillRectangle(br, pos + 1, tabTop, x + 4, tabHeight - 1);
                    }
                }
                else
                {
                    g.FillRectangle(backBr, pos, tabTop + 1, x + 6, tabHeight - 1);
                }
                // Stored for OnMouseMove hit-testing; unselected tabs are shifted down one pixel
                // below their top border line.
                tab.TabBounds = new Rectangle(pos, tabTop + (isSelected ? 0 : 1), x + 6, tabHeight);
                TextRenderer.DrawText(g, tab.Text, font, tab.TabBounds, tabTextColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                pos = newPos;
            }
            // Extends the top line and background fill from the last tab to the right padding.
            g.DrawLine(pen, pos, tabTop, Width - this.Padding.Right - 1, tabTop);
            g.FillRectangle(backBr, pos, tabTop + 1, Width - pos - this.Padding.Right, tabHeight - 1);
            pen.Dispose();
            backBr.Dispose();
        }

        /// <summary>
        /// Does not call the base method; the optional image and a border on the left, bottom and
        /// right edges make up the whole background, and the top edge is left open toward the
        /// panel.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (Appearance.UsePanelBackgroundImage && panel != null)
            {
                if (panel is FileListView)
                {
                    FileListViewAppearance flvApp = ((FileListView)panel).Appearance;
                    if (flvApp.BackgroundImage != null) PaintBGImage(g, flvApp);
                }
            }
            using (Pen pen = new Pen(Appearance.BorderColor))
            {
                g.DrawLines(pen, new Point[]
                     {
                        new Point(0, 0), 
                        new Point(0, this.Height - 1),
                        new Point(this.Width - 1, this.Height - 1),
                        new Point(this.Width - 1, 0)
                     });
            }
        }

        private void PaintBGImage(Graphics g, FileListViewAppearance flvApp)
        {
            // Both points add the same reference point, so their difference equals the offset
            // between this control's and the panel's client origins.
            Point pPanel = panel.PointToScreen(flvApp.BackgroundImageRefPoint);
            Point pThis = this.PointToScreen(flvApp.BackgroundImageRefPoint);
            int imgWidth = flvApp.BackgroundImage.Width;
            int imgHeight = flvApp.BackgroundImage.Height;
            Rectangle dest = new Rectangle(0, 0, this.Width, this.Height);
            Rectangle src = new Rectangle(0, 0, this.Width, this.Height);
            switch (flvApp.BackgroundImageLayout)
            {
                case BackgroundImageLayoutStyle.ControlFixed:
                    // Offset of this control from the panel, so the image looks continuous across
                    // the panel and the strip.
                    dest = new Rectangle(pThis.X - pPanel.X, pThis.Y - pPanel.Y, this.Width, this.Height);
                    break;
                case BackgroundImageLayoutStyle.FormFixed:
                    Form f = this.FindForm();
                    // Without a form this falls back to the panel-relative offset used by
                    // ControlFixed.
                    if (f == null)
                    {
                        dest = new Rectangle(pThis.X - pPanel.X, pThis.Y - pPanel.Y, this.Width, this.Height);
                        break;
                    }
                    Point pForm = f.PointToScreen(flvApp.BackgroundImageRefPoint);
                    dest = new Rectangle(pThis.X - pForm.X, pThis.Y - pForm.Y, this.Width, this.Height);
                    break;
                case BackgroundImageLayoutStyle.ScreenFixed:
                    // Depends on this control's screen position, which is why
                    // MainForm_LocationChanged repaints only for this layout.
                    Point pScreen = this.PointToClient(flvApp.BackgroundImageRefPoint);
                    dest = new Rectangle(-pScreen.X, -pScreen.Y, this.Width, this.Height);
                    break;
                case BackgroundImageLayoutStyle.Tile:
                    int startX = pThis.X - pPanel.X;
                    int startY = pThis.Y - pPanel.Y;
                    // Omit what overlaps the image width/height:
                    int modX = startX / imgWidth;
                    startX -= modX * imgWidth;
                    modX = startY / imgHeight;
                    startY -= modX * imgHeight;
                    src = new Rectangle(-startX, -startY, this.Width, this.Height);
                    break;
            }

            IntPtr imgPtr = flvApp.BackgroundHImage;
            if (flvApp.BackgroundImageLayout == BackgroundImageLayoutStyle.Tile)
            {
                // Tiles cover the control from the reduced offset until they pass its width and
                // height.
                for (int x = src.X; x < this.Width; x += imgWidth)
                    for (int y = src.Y; y < this.Height; y += imgHeight)
                        WinAPI.DrawImageFast(g, imgPtr, 0, 0, new Rectangle(x, y, imgWidth, imgHeight));
            }
            else
            {
                // Copies the image pixels without blending, then restores SourceOver so later
                // drawing blends normally.
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                WinAPI.DrawImageFast(g, imgPtr, dest.X, dest.Y, src);
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            }
        }

        #region Panels handling

        /// <summary>
        /// Null is ignored and duplicates are not checked; the tab is not added to Controls until
        /// it is selected, and the first tab added becomes selected.
        /// </summary>
        public void AddPanel(SpecPanelBase tab)
        {
            if (tab == null) return;
            tabs.Add(tab);
            tab.Panel = panel;
            tab.Dock = DockStyle.Top;
            // Leaves room for the padding and the tab strip below the panel.
            tab.Height = this.Height - this.Padding.Vertical - tabHeight;
            if (tabs.Count == 1) SelectedTab = tab;
        }

        public void RemovePanel(SpecPanelBase tab)
        {
            // Index is taken before removal so the tab that moves into the same slot becomes
            // selected; with tabs A, B, C and B selected, removing B selects C, and removing the
            // last tab selects the new last one.
            int idx = tabs.IndexOf(tab);
            tabs.Remove(tab);
            this.Controls.Remove(tab);
            if (selectedTab == tab)
            {
                // Cleared first so that, when no tabs remain, no removed tab is still referenced
                // as selected.
                selectedTab = null;
                if (tabs.Count > 0) SelectedIndex = idx < tabs.Count ? idx : tabs.Count - 1;
            }
        }

        public int IndexOf(SpecPanelBase tab)
        {
            return tabs.IndexOf(tab);
        }

        public SpecPanelBase SelectedTab
        {
            get { return selectedTab; }
            // Null or a tab not in the list is ignored; otherwise the selected tab becomes the
            // only child control, the strip is repainted, and the tab refreshes its data after
            // layout resumes.
            set
            {
                if (value == null) return;
                if (!tabs.Contains(value)) return;
                SuspendLayout();
                this.Controls.Clear();
                this.Controls.Add(value);
                selectedTab = value;
                ResumeLayout();
                Invalidate();
                selectedTab.RefreshData(); 
            }
        }

        public int SelectedIndex
        {
            get { return selectedTab == null ? -1 : tabs.IndexOf(selectedTab); }
            // Out-of-range values leave the selection unchanged.
            set { if (value >= 0 && value < tabs.Count) SelectedTab = tabs[value]; }
        }

        public string SelectedID
        {
            // Falls back to this control's own id when nothing is selected.
            get { return selectedTab == null ? id : selectedTab.ID; }
            set
            {
                // The first tab with a matching ID is selected; with no match the selection is
                // unchanged.
                for (int i = 0; i < tabs.Count; i++)
                {
                    SpecPanelBase tab = tabs[i];
                    if (tab.ID == value)
                    {
                        SelectedTab = tab;
                        return;
                    }
                }
            }
        }

        public SpecPanelBase FindTabByID(string id)
        {
            // Null or empty IDs return null without searching.
            if (string.IsNullOrEmpty(id)) return null;
            for (int i = 0; i < tabs.Count; i++)
            {
                SpecPanelBase tab = tabs[i];
                if (tab.ID == id) return tab;
            }
            return null;
        }

        #endregion

        List<SpecPanelBase> tabs = new List<SpecPanelBase>();
        SpecPanelBase selectedTab = null;
        int tabHeight = 10;
        public int TabHeight
        {
            get { return tabHeight; }
            set
            {
                // All tabs are resized to keep filling the area above the new strip height, and
                // children are repainted too.
                if (tabHeight != value)
                {
                    tabHeight = value;
                    for (int i = 0; i < tabs.Count; i++)
                        tabs[i].Height = this.Height - value - this.Padding.Vertical;
                    this.Invalidate(true);
                }                
            }
        }
        SpecPanelBase mouseOverTab = null;
        /// <summary>
        /// The form whose Move event is subscribed while this control is visible; null when hidden.
        /// </summary>
        Form ownerForm = null;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Above the strip the hover is cleared, so OnClick does nothing there.
            if (e.Y < this.Height - this.Padding.Bottom - tabHeight)
            {
                if (mouseOverTab != null)
                {
                    mouseOverTab = null;
                    Invalidate();
                }
                return;
            }
            SpecPanelBase newTab = null;
            for (int i = 0; i < tabs.Count; i++)
            {
                SpecPanelBase tab = tabs[i];
                Rectangle rect = tab.TabBounds;
                // Only X is checked, because Y is already known to be inside the strip; bounds
                // come from the last paint.
                if (rect.Left <= e.X && rect.Right >= e.X)
                {
                    newTab = tab;
                    break;
                }
            }
            if (mouseOverTab != newTab)
            {
                mouseOverTab = newTab;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (mouseOverTab != null)
            {
                mouseOverTab = null;
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Uses the hover state from OnMouseMove instead of the click coordinates; clicking the
            // selected tab is a no-op.
            if (mouseOverTab == null || mouseOverTab == selectedTab) return;
            SelectedTab = mouseOverTab;
        }        

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Repaints children as well, since background image offsets depend on this control's
            // position.
            this.Invalidate(true);
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Attaches to or detaches from the owner form's Move event to match the new
            // visibility.
            HandleVisibilityChangedForBackgroundImage();
            if(selectedTab != null) selectedTab.RefreshData();
        }

        public bool IsFocusRequired
        {
            // False when no tab is selected; otherwise the selected tab decides.
            get { return selectedTab != null && selectedTab.IsFocusRequired; }
        }

        #region Theme handling

        internal void ThemeChanged()
        {
            for (int i = 0; i < tabs.Count; i++) tabs[i].ThemeChanged();
        }
        #endregion

        #region Translation

        public void Translate()
        {
            for (int i = 0; i < tabs.Count; i++) tabs[i].Translate();
            Invalidate();
        }
        #endregion
        #region Background image handling

        private void HandleVisibilityChangedForBackgroundImage()
        {
            if (!this.Visible)
            {
                if (ownerForm != null)
                {
                    // Unsubscribing when hidden stops the form from keeping this handler after the
                    // control is no longer shown.
                    ownerForm.Move -= new EventHandler(MainForm_LocationChanged);
                    ownerForm = null;
                }
            }
            else
            {
                ownerForm = this.FindForm();
                if (ownerForm != null)
                {
                    ownerForm.Move += new EventHandler(MainForm_LocationChanged);
                }
            }
        }

        private void MainForm_LocationChanged(Object sender, EventArgs args)
        {
            if (Appearance.UsePanelBackgroundImage && panel is FileListView)
            {
                FileListViewAppearance flvApp = ((FileListView)panel).Appearance;
                // ControlFixed, FormFixed and Tile offsets do not change when the form moves, so
                // only ScreenFixed needs a repaint.
                if (flvApp.BackgroundImage != null && flvApp.BackgroundImageLayout == BackgroundImageLayoutStyle.ScreenFixed) Invalidate();
            }
        }

        #endregion        
    }
}
