/*
 * Draws the drop-down list of a grouped combo box by reading the groups and their items from the
 * owning GroupComboBox and painting group headers, value items and an optional placeholder row for
 * empty groups from top to bottom. NotifyItemsChanged measures the content width and total height,
 * then SetSize picks the panel size and whether the vertical scroll bar shows. OnPaint and
 * GetItemUnderMouse walk the groups in the same order with the same row heights, shifted up by the
 * scroll bar value. Because of that, the row highlighted on hover is the row a click selects.
 */
using System;
using Resources;
using System.Windows.Forms;
using System.Drawing;
using Engine;

namespace UIControls.Controls
{
    internal class GroupPanel<T> : UserControl,ITranslatable
        where T : IComparable
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private VScrollBar vScrollBar1;

        /// <summary>
        /// Source of the groups, items, row heights, colors, fonts and display flags. Only the
        /// owner constructor sets it, and every layout, paint and hit-test method reads it.
        /// </summary>
        private readonly GroupComboBox<T> owner;

        /// <summary>
        /// Placeholder text for groups without items, filled in by Translate.
        /// </summary>
        private string emptyString = null;
        /// <summary>
        /// Widest measured row in pixels, computed by NotifyItemsChanged and used by SetSize.
        /// </summary>
        private int maxItemWidth = 0;
        /// <summary>
        /// Full content height including vertical margins; SetSize caps the panel height with it
        /// and CheckScrollBar uses it as the scroll maximum.
        /// </summary>
        private int maxHeight = 0;

        /// <summary>
        /// Row under the mouse at the last move. It can be a group header, a value item or null,
        /// but only value items are highlighted and accepted on click.
        /// </summary>
        private GroupComboBox<T>.ComboBoxItemBase selectedItem = null;

        public GroupPanel()
            : base()
        {
            this.InitializeComponent();
        }

        public GroupPanel(GroupComboBox<T> owner)
            : this()
        {
            // Translate runs first so the placeholder text exists before NotifyItemsChanged
            // measures it; NotifyItemsChanged in turn needs owner assigned.
            this.Translate();
            this.owner = owner;
            this.SizeChanged+=new EventHandler(GroupPanel_SizeChanged);
            this.NotifyItemsChanged();
        }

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
            this.vScrollBar1 = new VScrollBar();
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = DockStyle.Right;
            this.vScrollBar1.LargeChange = 99;
            this.vScrollBar1.Location = new Point(139, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new Size(16, 240);
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.Scroll += new ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // GroupPanel
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.vScrollBar1);
            this.Margin = new Padding(0);
            this.MaximumSize = new Size(1000, 240);
            this.MinimumSize = new Size(80, 60);
            this.Name = "GroupPanel";
            this.Size = new Size(155, 240);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rows span the full panel width, so a resize needs a repaint.
        /// </summary>
        private void GroupPanel_SizeChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Rows start at the top margin minus the scroll offset; with scroll value 30 and top
            // margin 0 the first row starts at -30, partly above the edge.
            int y = -vScrollBar1.Value + this.Margin.Top;
            IReadOnlyList<GroupComboBox<T>.ComboBoxGroupItem> items = this.owner.Groups;
            for (int i = 0; i < items.Count; i++)
            {
                // Once a group would start below the bottom edge, no later row can be visible.
                if (y > this.Height)
                    return;
                GroupComboBox<T>.ComboBoxGroupItem group = items[i];
                IReadOnlyList<GroupComboBox<T>.ComboBoxValueItem> toDraw = this.owner.GetItemsInGroup(group);
                if (toDraw.Count > 0)
                {
                    if (owner.ShowGroups)
                    {
                        this.DrawGroupItem(g, group, y);
                        y += this.owner.GroupItemHeight;
                    }
                    for (int x = 0; x < toDraw.Count; x++)
                    {
                        this.DrawNormalItem(g, toDraw[x], y );
                        y += this.owner.NormalItemHeight;
                    }
                }
                else 
                {
                    // An empty group gets a header only when ShowGroups and ShowEmptyGroup are
                    // both set, and a placeholder row only when ShowEmptyGroupString is set as
                    // well.
                    if (owner.ShowGroups)
                    {
                        if (owner.ShowEmptyGroup) 
                        {
                            this.DrawGroupItem(g, group, y);
                            y += this.owner.GroupItemHeight;
                            if (owner.ShowEmptyGroupString) 
                            {
                                this.DrawEmptyItem(g, y);
                                y += this.owner.NormalItemHeight;
                            }
                        }
                    }
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            GroupComboBox<T>.ComboBoxItemBase old = this.selectedItem;
            this.selectedItem = this.GetItemUnderMouse(e.Location);
            // Compared by reference, so the panel repaints only when the hovered row actually
            // changes.
            if (!object.ReferenceEquals(this.selectedItem, old))
                this.Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Clicks on a header, the placeholder or blank space give null here and are ignored.
            GroupComboBox<T>.ComboBoxValueItem item = this.selectedItem as GroupComboBox<T>.ComboBoxValueItem;
            if (item != null)
            {
                // Pushes the chosen value to the owner, then closes the drop-down.
                this.owner.SelectedItem = item.Value;
                this.owner.CloseDropDown();
            }
        }

        private void DrawGroupItem(Graphics g, GroupComboBox<T>.ComboBoxGroupItem group, int y)
        {
            // Skips rows lying wholly above the top edge; at y = -40 with height 20 the bottom is
            // at -20, so nothing is drawn.
            if (y + owner.GroupItemHeight < 0)
                return;
            int h = owner.GroupItemHeight;
            using (SolidBrush drawBrush = new SolidBrush(this.owner.GroupItemBackgroundColor))
                g.FillRectangle(drawBrush, new Rectangle(0, y, this.Width, h));
            using (Font drawFont = new Font(owner.Font, FontStyle.Bold))
                this.DrawItem(g, group.Image, group.Text, drawFont, this.owner.ForeColor, y, h, owner.GroupImageWidth);
        }

        private void DrawEmptyItem(Graphics g, int y) 
        {
            if (y + owner.NormalItemHeight < 0)
                return;
            // The placeholder row has no image but still indents its text by the group image
            // column.
            int h = owner.GroupItemHeight;
            this.DrawItem(g, null, this.emptyString, this.owner.Font, this.owner.GroupItemBackgroundColor, y, h, owner.GroupImageWidth);
        }

        private void DrawNormalItem(Graphics g, GroupComboBox<T>.ComboBoxValueItem item, int y)
        {
            if (y + owner.NormalItemHeight < 0)
                return;
            int h = owner.NormalItemHeight;
            // Highlight follows the hovered row, matched by reference.
            bool isSelected = object.ReferenceEquals(this.selectedItem, item);
            if (isSelected)
            {
                using (SolidBrush drawBrush = new SolidBrush(this.owner.SelectedItemBackgroundColor))
                    g.FillRectangle(drawBrush, new Rectangle(0, y, this.Width, h));
            }
            this.DrawItem(g, item.Image, item.Text, this.owner.Font, isSelected ? this.owner.SelectedItemTextColor : this.owner.ForeColor, y, h, owner.ImageWidth);
        }

        private void DrawItem(Graphics g, Image img, String text, Font font, Color textColor, int y, int h, int imageWidth)
        {
            int offset = this.Margin.Left;
            if (img != null)
            {
                int imgWidth = img.Width;
                int imgHeight = img.Height;
                // Images shorter than the row are centered vertically; with h = 24 and a 16-pixel
                // image the offset is 4, while taller images start at the row top.
                int imgY = y + (imgHeight > h ? 0 : (h - imgHeight) / 2);
                // The image is drawn into a box no wider than the image column and no taller than
                // the row.
                Rectangle r = new Rectangle(offset, imgY, imageWidth < imgWidth ? imageWidth : imgWidth, imgHeight < h ? imgHeight : h);
                g.DrawImage(img, r);
            }
            // The text always moves past the full image column, even without an image, so texts in
            // a list line up.
            offset += imageWidth;
            // Text width leaves room for both margins, the scroll bar when shown, and the owner's
            // ImageWidth.
            int w = this.Width - this.Margin.Horizontal - (vScrollBar1.Visible ? vScrollBar1.Width : 0) - owner.ImageWidth;
            int itemHeight = MeasureItemHeight(text, font);
            // Centers the measured text height in the row; h = 24 and text height 15 give an
            // offset of 4 after integer division.
            int itemY = y + (h - itemHeight) / 2;
            RectangleF textRect = new RectangleF(offset, itemY, w, h);
            using (SolidBrush drawBrush = new SolidBrush(textColor))
                g.DrawString(text, font, drawBrush, textRect);
        }

        /// <summary>
        /// Row width is margins plus image column plus text width, feeding maxItemWidth.
        /// </summary>
        private int MeasureItemWidth(String text, Font font, int imgW)
        {
            Size sz = TextRenderer.MeasureText(text, font);
            return this.Margin.Horizontal + imgW + sz.Width;
        }

        private int MeasureItemHeight(String text, Font font)
        {
            return TextRenderer.MeasureText(text, font).Height;
        }

        /// <summary>
        /// Hit test that repeats the OnPaint layout. Both row edges count as inside, so a pixel on
        /// a shared edge matches the earlier row.
        /// </summary>
        private GroupComboBox<T>.ComboBoxItemBase GetItemUnderMouse(Point mousePos)
        {
            int y = mousePos.Y;
            int gih = this.owner.GroupItemHeight;
            int nih = this.owner.NormalItemHeight;
            int TempY = -this.vScrollBar1.Value + this.Margin.Top;
            IReadOnlyList<GroupComboBox<T>.ComboBoxGroupItem> items = this.owner.Groups;
            for (int i = 0; i < items.Count; i++)
            {
                if (TempY > this.Height)
                    return null;
                GroupComboBox<T>.ComboBoxGroupItem group = items[i];
                IReadOnlyList<GroupComboBox<T>.ComboBoxValueItem> groupItems = this.owner.GetItemsInGroup(group);
                if (groupItems.Count > 0)
                {
                    if (owner.ShowGroups)
                    {
                        if (TempY <= y && TempY + gih >= y)
                            return group;
                        TempY += gih;
                    }
                    for (int x = 0; x < groupItems.Count; x++)
                    {
                        if (TempY <= y && TempY + nih >= y)
                            return groupItems[x];
                        TempY += nih;
                    }
                }
                else
                {
                    if (owner.ShowGroups)
                    {
                        if (owner.ShowEmptyGroup)
                        {
                            if (TempY <= y && TempY + gih >= y)
                                return group;
                            TempY += owner.GroupItemHeight;
                            if (owner.ShowEmptyGroupString)
                            {
                                // The placeholder row maps to null, so it can never be hovered or
                                // clicked.
                                if (TempY <= y && TempY + gih >= y)
                                    return null;
                                TempY += owner.NormalItemHeight;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Call after groups, items or display flags change to resize the panel. Height starts at
        /// the vertical margins; with group height 20, item height 18, zero margins and one shown
        /// group of 3 items it reaches 20 + 54 = 74.
        /// </summary>
        public void NotifyItemsChanged()
        {
            int height = this.Margin.Vertical;
            int imageW = owner.ImageWidth;
            int gImageW = owner.GroupImageWidth;
            Font groupF = this.owner.Font;
            int maxW = 0;
            IReadOnlyList<GroupComboBox<T>.ComboBoxGroupItem> groups = this.owner.Groups;
            for (int i = 0; i < groups.Count; i++)
            {
                GroupComboBox<T>.ComboBoxGroupItem grp = groups[i];
                IReadOnlyList<GroupComboBox<T>.ComboBoxValueItem> items = this.owner.GetItemsInGroup(grp);
                if (items.Count > 0)
                {
                    if (owner.ShowGroups)
                    {
                        // Headers and value items are all measured with the owner's regular font.
                        maxW = Math.Max(maxW, this.MeasureItemWidth(grp.Text, groupF, gImageW));
                        height += this.owner.GroupItemHeight;
                    }
                    for (int x = 0; x < items.Count; x++)
                        maxW = Math.Max(maxW, this.MeasureItemWidth(items[x].Text, groupF, imageW));
                    height += this.owner.NormalItemHeight * items.Count;
                }
                else 
                {
                    if (owner.ShowGroups)
                    {
                        if (owner.ShowEmptyGroup) { 
                            maxW = Math.Max(maxW, this.MeasureItemWidth(grp.Text, groupF, gImageW));
                            height += this.owner.GroupItemHeight;
                            if (owner.ShowEmptyGroupString) {
                                maxW = Math.Max(maxW, this.MeasureItemWidth(this.emptyString, groupF, gImageW));
                                height += this.owner.NormalItemHeight;
                            }
                        }
                    }
                }
            }
            this.maxItemWidth = maxW;
            this.maxHeight = height;
            this.SetSize();
        }

        /// <summary>
        /// Height is the smaller of MaxDropDownSize.Height and maxHeight. Width is content plus
        /// scroll bar plus 20, but at least the owner's width minus 4: maxItemWidth 120 with a
        /// 16-pixel bar gives 156, raised to 196 for an owner 200 wide.
        /// </summary>
        private void SetSize()
        {
            // Runs first so the width below can include the scroll bar when it becomes visible.
            this.CheckScrollBar();
            int height = owner.MaxDropDownSize.Height;
            if (owner.MaxDropDownSize.Height> maxHeight)
                height = maxHeight;
            int width = maxItemWidth + (this.vScrollBar1.Visible ? this.vScrollBar1.Width : 0)+20;
            if (owner.Width - 4 >width)
                width = owner.Width - 4;
            this.MinimumSize = new Size(width,
               height);
            // Size is set equal to the new minimum so the panel takes exactly the computed size.
            this.Size = this.MinimumSize;
            this.Invalidate();
        }

        private void CheckScrollBar()
        {
            // The bar appears only when the content is taller than the allowed drop-down height,
            // and its range then covers the whole content height.
            if (owner.MaxDropDownSize.Height < maxHeight)
            {
                vScrollBar1.Maximum = maxHeight;
                vScrollBar1.Visible = true;
            }
            else
                vScrollBar1.Visible = false;
        }

        /// <summary>
        /// OnPaint reads the bar's Value, so each scroll step repaints.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Loads the placeholder text from the string resources; derived controls may override it.
        /// </summary>
        public virtual void Translate()
        {
            this.emptyString = Strings.FileListViewAppearanceConfiguration.BGI_EmptyGroup;
        }
    }
}
