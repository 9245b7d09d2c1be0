/*
 * Shows a row of clickable picture boxes, one per AssociationItem, and lets callers find, select
 * and remove them by position, shortcut key or item. Add builds each AssociationPicBox, applies
 * the image rule in HackImage, and wires the box's click and mouse enter/leave events to private
 * handlers. Those handlers forward to the panel's public events with the box as sender. Every
 * lookup walks the Controls collection in order, so an item's index is its position in the layout.
 * Selection is kept in each box's IsSelected flag, not in the panel.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Engine.Bookmark;

namespace UIControls
{
    public class AssociationFlowPanel : System.Windows.Forms.FlowLayoutPanel
    {
        
        public AssociationItem GetAssociationAt(int index)
        {
            // An out-of-range index, or a control that is not an AssociationPicBox, gives null
            // rather than an exception.
            if (index < 0 || index >= Controls.Count)
                return null;

            var apb = Controls[index] as AssociationPicBox;
            if (apb != null)
                return apb.Association;
            return null;
        }

        /// <summary>
        /// Scans the boxes in display order and returns the association of the first box whose
        /// Shortcut equals key, so with duplicate shortcuts the earliest-added box wins; null when
        /// none match.
        /// </summary>
        public AssociationItem GetAssociationByShortCut(Keys key)
        {
            AssociationPicBox apb;
            foreach (Control control in Controls)
            {
                apb = control as AssociationPicBox;
                if (apb.Shortcut == key)
                    return apb.Association;
            }
            return null;
        }

        public bool IsSelectedAt(int index)
        {
            if (index < 0 || index >= Controls.Count)
                return false;

            var apb = Controls[index] as AssociationPicBox;
            if (apb != null)
                return apb.IsSelected;
            return false;
        }

        /// <summary>
        /// Makes index the only selected box by clearing every other one, so an out-of-range index
        /// such as -1 clears the whole selection.
        /// </summary>
        public void Select(int index)
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                var apb = Controls[i] as AssociationPicBox;
                if (apb != null)
                    apb.IsSelected = i == index;
            }
        }

        /// <summary>
        /// Returns the first flagged box in order; Select leaves at most one box selected, but if
        /// several were flagged directly, the earliest one wins.
        /// </summary>
        public AssociationItem GetSelected()
        {
            AssociationPicBox apb;
            foreach (Control control in Controls)
            {
                apb = control as AssociationPicBox;
                if (apb.IsSelected)
                    return apb.Association;
            }
            return null;
        }

        /// <summary>
        /// Gives the same position that Select and GetAssociationAt use, or -1 when no box is
        /// selected.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Controls.Count; i++)
                {
                    var apb = Controls[i] as AssociationPicBox;
                    if (apb.IsSelected)
                        return i;
                }
                return -1;
            }
        }

        /// <summary>
        /// Each box is 38x38 with a 4-pixel margin on every side, so it takes 46x46 of layout space
        /// in the flow.
        /// </summary>
        public void Add(AssociationItem item, Keys shortCut)
        {
            var picBox = new AssociationPicBox();
            // HackImage runs before Association is assigned because it reads the item directly and
            // only sets Image and KeepImage.
            HackImage(picBox, item);
            
            picBox.Association = item;
            picBox.ForeColor = System.Drawing.Color.White;
            picBox.Size = new System.Drawing.Size(38, 38);
            picBox.Margin = new Padding(4);
            picBox.Shortcut = shortCut;
            picBox.Cursor = Cursors.Hand;
            
            picBox.Click += AssociationPicBox_Click;
            picBox.MouseEnter += AssociationPicBox_MouseEnter;
            picBox.MouseLeave += AssociationPicBox_MouseLeave;

            // The box is appended, so its index equals the Count before this call.
            Controls.Add(picBox);
        }

        /// <summary>
        /// An item not in the panel makes IndexOf return -1, which RemoveAt ignores, so removing an
        /// absent item does nothing.
        /// </summary>
        public void Remove(AssociationItem item)
        {
            if (item != null)
                RemoveAt(IndexOf(item));
        }

        /// <summary>
        /// An out-of-range index is ignored. Removing shifts every later box down by one, so any
        /// index a caller kept becomes stale.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index < 0 || index >= Controls.Count)
                return;
            Controls.RemoveAt(index);
        }

        public void Clear()
        {
            Controls.Clear();
        }

        public int Count
        {
            get { return Controls.Count; }
        }

        /// <summary>
        /// Matching uses ==, which compares references unless AssociationItem overloads the
        /// operator. The first matching position is returned.
        /// </summary>
        public int IndexOf(AssociationItem item)
        {
            if (item == null)
                return -1;
            for (int i = 0; i < Controls.Count; i++)
            {
                var apb = Controls[i] as AssociationPicBox;
                if (apb.Association == item)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Only an item whose CommandLineFormat contains both "rundll32.exe" and "PhotoViewer.dll"
        /// gets the WindowsPhotoLoader_32 resource image with KeepImage set. The Contains checks
        /// are case-sensitive, and any other item leaves the box's image unchanged.
        /// </summary>
        private void HackImage(AssociationPicBox newBox, AssociationItem associationItem)
        {
            if (associationItem == null)
                return;

            if (associationItem.CommandLineFormat.Contains("rundll32.exe") && associationItem.CommandLineFormat.Contains("PhotoViewer.dll"))
            {
                newBox.Image = Resources.Images.WindowsPhotoLoader_32;
                newBox.KeepImage = true;
            }
        }

        #region Event Registrations

        /// <summary>
        /// These are the backing delegates for the three public events; the custom add/remove
        /// accessors combine handlers into these fields.
        /// </summary>
        private EventHandler associationClick;
        private EventHandler associationMouseEnter;
        private EventHandler associationMouseLeave;

        /// <summary>
        /// Event raised when an association item is clicked.
        /// </summary>
        public event EventHandler AssociationClick
        {
            add { associationClick += value; }
            remove { associationClick -= value; }
        }

        /// <summary>
        /// Event raised when an association item is mouse enter.
        /// </summary>
        public event EventHandler AssociationMouseEnter
        {
            add { associationMouseEnter += value; }
            remove { associationMouseEnter -= value; }
        }

        /// <summary>
        /// Event raised when an association item is mouse leave.
        /// </summary>
        public event EventHandler AssociationMouseLeave
        {
            add { associationMouseLeave += value; }
            remove { associationMouseLeave -= value; }
        }

        #endregion

        #region Event Handlers

        void AssociationPicBox_Click(object sender, EventArgs args)
        {
            // The sender passed on is the AssociationPicBox that was clicked, which lets
            // subscribers reach its Association. Nothing is raised when no handler is attached.
            if (associationClick != null)
                associationClick(sender, args);
        }

        void AssociationPicBox_MouseEnter(object sender, EventArgs e)
        {
            if (associationMouseEnter != null)
                associationMouseEnter(sender, e);
        }

        void AssociationPicBox_MouseLeave(object sender, EventArgs e)
        {
            if (associationMouseLeave != null)
                associationMouseLeave(sender, e);
        }

        #endregion

    }

}
