/*
 * Shows a list of values as a vertical column of check boxes and reports which are checked.
 * Setting Items rebuilds the boxes, stores each item's Value in the box's Tag and resizes the
 * panel to fit. Selection reads the checked Tags back. When it is set, every box is cleared and
 * the boxes whose Tag compares equal to a given value are checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UIControls.Controls
{
   internal class MultiSelectPanelT<TItem> : MultiSelectPanel where TItem : IComparable
   {
      private MultiSelectComboBox<TItem>.ComboBoxItem[] items;

      public MultiSelectComboBox<TItem>.ComboBoxItem[] Items
      {
         get { return items; }
         set
         {
            items = value;
            // Assigning Items discards all existing boxes, so any current selection is lost.
            RebuildPanel();
         }
      }

      public TItem[] Selection{
         get
         {
            List<TItem> result = new List<TItem>();

            for (int a = 0; a < pItems.Controls.Count; a++)
            {
               CheckBox cb = pItems.Controls[a] as CheckBox;

               // Boxes are read in the order they were added, so the result follows the Items
               // order; Tags of another type are ignored.
               if(null!=cb && null!=cb.Tag && cb.Tag is TItem && cb.Checked)
                  result.Add((TItem)cb.Tag);
            }

            return result.ToArray();
         }
         set
         {
            SetSelection(value);
         }
      }

      public MultiSelectPanelT()
      {
         InitializeComponent();
         SizeChanged += MultiSelectPanelT_SizeChanged;

         Translate();
      }

      private void MultiSelectPanelT_SizeChanged(object sender, EventArgs e)
      {
         Invalidate();
      }

      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // MultiSelectPanel
         // 
         this.Name = "MultiSelectPanel";
         this.Size = new System.Drawing.Size(155, 240);
         this.ResumeLayout(false);

      }

      private void SetSelection(TItem[] value)
      {
         if (null == value)
         {
            for (int a = 0; a < pItems.Controls.Count; a++)
            {
               CheckBox cb = pItems.Controls[a] as CheckBox;
               if (null != cb)
                  cb.Checked = false;
            }
         }
         else
         {
            // Clears all boxes, then checks the boxes whose values are in the array.
            for (int a = 0; a < pItems.Controls.Count; a++)
            {
               CheckBox cb = pItems.Controls[a] as CheckBox;
               if (null != cb)
                  cb.Checked = false;
            }

            // Values with no matching box are ignored, and a duplicate value just checks the same
            // box again.
            for (int a = 0; a < value.Length; a++)
            {
               TItem item = value[a];

               CheckBox cb = GetCheckBox(item);

               if (null != cb)
                  cb.Checked = true;
            }
         }
      }

      private CheckBox GetCheckBox(TItem item)
      {
         for (int a = 0; a < pItems.Controls.Count; a++)
         {
            CheckBox cb = pItems.Controls[a] as CheckBox;

            if (null == cb)
               continue;

            TItem data;
            if(cb.Tag is TItem)
               data = (TItem)cb.Tag;
            else
               continue;

            // Matching uses CompareTo rather than Equals, and the first box whose Tag compares as
            // zero is returned.
            if (item.CompareTo(data) == 0)
               return cb;
         }

         return null;
      }

      private void RebuildPanel()
      {
         pItems.Controls.Clear();

         int maxLen = 0;
         int lastTop = pItems.Padding.Top;

         foreach (MultiSelectComboBox<TItem>.ComboBoxItem item in items)
         {
            CheckBox cb = new CheckBox();
            cb.Text = item.Text;
            cb.Location = new System.Drawing.Point(pItems.Padding.Left, lastTop);
            cb.Tag = item.Value;
            cb.AutoSize = true;

            pItems.Controls.Add(cb);

            // Each box is placed one pixel below the previous one, and the widest box sets the
            // panel width.
            lastTop += cb.Height + 1;
            if (maxLen < cb.Width)
               maxLen = cb.Width;
         }

         maxLen += pItems.Padding.Horizontal + pItems.Margin.Horizontal + Margin.Horizontal;

         // The extra 25 pixels of width are added only when the boxes are taller than the items
         // area.
         if(lastTop> pItems.Height)
            maxLen += 25;

         Width = maxLen;

         // When the boxes end above the area's bottom, the panel shrinks by the gap minus one; for
         // example, area height 200 and lastTop 150 shrink it by 49. When the boxes overflow, the
         // panel grows by the overflow, capped at MaximumSize.Height.
         if (lastTop < pItems.Height)
            Height -= (pItems.Height - lastTop) - 1;
         else
            if(lastTop>pItems.Height && Height<MaximumSize.Height)
               Height = Math.Min(MaximumSize.Height, Height + (lastTop-pItems.Height));
      }

      public override void Translate()
      {
         base.Translate();
      }
   }
}
