/*
 * Shows the selected items' texts plus a count on a button face and opens a MultiSelectDropDown
 * popup to change the selection. Items live in ItemCollection, whose changes call
 * NotifyItemsChanged to drop selected values that no longer have an item and to pass the item list
 * to the popup. The popup is built on first open, is given the current Selection each time it is
 * shown, and on SelectionAccepted writes back through the Selection setter, which raises
 * SelectionChanged. Mode decides whether a click opens the popup, only presses the button, or
 * depends on which side of splitPos was hit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resources;

namespace UIControls.Controls
{
	/// <summary>
	/// Provides a multiselect dropdown menu.
	/// </summary>
	public class MultiSelectComboBox<TItem> : Control, ITranslatable
		where TItem : IComparable
	{
		/// <summary>
		/// The getter returns a new array each time; the setter replaces the whole list, treats
		/// null as empty and raises SelectionChanged even when nothing changed.
		/// </summary>
		[Browsable(false)]
		public virtual TItem[] Selection
		{
			get
			{
				return selection.ToArray();
			}
			set
			{
				selection.Clear();

				if (value != null) selection.AddRange(value);

				if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Values are matched to items by CompareTo in FindComboItemByItem, so a value counts as
		/// selected only while some item compares equal to it.
		/// </summary>
		private List<TItem> selection = new List<TItem>();

		[Description("Determines the appearance and behavior of this control.")]
		[DefaultValue(ComboModes.DropDown)]
		public ComboModes Mode
		{
			get { return mode; }
			set
			{
				mode = value;
				Invalidate();
			}
		}
		private ComboModes mode = ComboModes.DropDown;

		protected Form OwnerForm
		{
			get
			{
				// A null result is not cached, so the lookup is retried on the next access.
				if (ownerFormCache == null) ownerFormCache = Helper.GetOwnerForm(this);
				return ownerFormCache;
			}
		}
		private Form ownerFormCache = null;

		public event EventHandler SelectionChanged;

		public ItemCollection Items
		{
			get { return items; }
		}
		private ItemCollection items;

		public sealed class ComboBoxItem
		{
			private readonly Image image;
			public Image Image
			{
				get { return image; }
			}

			private readonly string text;
			public string Text
			{
				get { return text; }
			}

			private readonly TItem value;
			public TItem Value
			{
				get { return value; }
			}

			public ComboBoxItem(string text, TItem value)
				: this(null, text, value)
			{
			}

			public ComboBoxItem(Image image, string text, TItem value)
			{
				this.image = image;
				this.text = text;
				this.value = value;
			}
		}

		/// <summary>
		/// Each mutating member calls back into the owner so the selection and popup stay in step
		/// with the list.
		/// </summary>
		public sealed class ItemCollection : IList<ComboBoxItem>
		{
			private MultiSelectComboBox<TItem> owner;
			private List<ComboBoxItem> innerList = new List<ComboBoxItem>();
			public ItemCollection(MultiSelectComboBox<TItem> owner)
			{
				this.owner = owner;
			}

			#region IList<ComboBoxItem> Members

			public void Add(ComboBoxItem item)
			{
				innerList.Add(item);
				owner.NotifyItemsChanged();
			}

			public void Insert(int index, ComboBoxItem item)
			{
				innerList.Insert(index, item);
				owner.NotifyItemsChanged();
			}

			public bool Remove(ComboBoxItem item)
			{
				bool res = innerList.Remove(item);
				owner.NotifyItemsChanged();
				return res;
			}

			public void RemoveAt(int index)
			{
				innerList.RemoveAt(index);
				owner.NotifyItemsChanged();
			}

			/// <summary>
			/// Unlike Remove, which notifies even when nothing was found, Clear notifies only when
			/// the list held items.
			/// </summary>
			public void Clear()
			{
				if (Count > 0)
				{
					innerList.Clear();
					owner.NotifyItemsChanged();
				}
			}

			public bool Contains(ComboBoxItem item)
			{
				return innerList.Contains(item);
			}

			public int IndexOf(ComboBoxItem item)
			{
				return innerList.IndexOf(item);
			}

			public void CopyTo(ComboBoxItem[] array, int arrayIndex)
			{
				innerList.CopyTo(array, arrayIndex);
			}

			public ComboBoxItem[] ToArray()
			{
				return innerList.ToArray();
			}

			public int Count
			{
				get { return innerList.Count; }
			}

			public bool IsReadOnly
			{
				get { return false; }
			}

			public ComboBoxItem this[int index]
			{
				get { return innerList[index]; }
				set
				{
					innerList[index] = value;
					owner.NotifyItemsChanged();
				}
			}

			#endregion

			#region IEnumerable<ComboBoxItem> Members

			public IEnumerator<ComboBoxItem> GetEnumerator()
			{
				return innerList.GetEnumerator();
			}

			#endregion

			#region IEnumerable Members

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return innerList.GetEnumerator();
			}

			#endregion

			/// <summary>
			/// Linear search for the first item whose Value compares equal; returns null when there
			/// is none.
			/// </summary>
			public ComboBoxItem FindComboItemByItem(TItem item)
			{
				for (int i = 0; i < Count; i++)
				{
					if (innerList[i].Value.CompareTo(item) == 0) return innerList[i];
				}
				
				return null;
			}
		}

		protected void NotifyItemsChanged()
		{
			// A selected value whose item is gone leaves the selection.
			if (selection.RemoveAll(value => items.FindComboItemByItem(value) == null) > 0)
			{
				Invalidate();
				if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
			}
			// Keeps an already built popup in sync; before the first open nothing is needed, since
			// DoAction builds the popup from the current items.
			if (dropDown != null) dropDown.Panel.Items = items.ToArray();
		}

		public MultiSelectComboBox()
		{
			// Created here because the collection needs its owner for change notifications.
			items = new ItemCollection(this);

			SetStyle(ControlStyles.Selectable, true);
			mousePress = false;
		}

		/// <summary>
		/// Releases the owner form's KeepActive and repaints to drop the pressed look.
		/// </summary>
		private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			SetKeepActiveOnOwnerForm(false);
			Invalidate();
		}

		private void MultiSelectPanel_SelectionAccepted(object sender, EventArgs e)
		{
			Selection = dropDown.Panel.Selection;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			// Update the split position & margins.
			margins = Math.Min(Math.Min(ClientSize.Width, ClientSize.Height) / 4, 8);
			splitPos = Width - Math.Max(margins, 3) * 3;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			System.Windows.Forms.VisualStyles.PushButtonState state;
			if (dropDown != null && dropDown.Visible)
				state = System.Windows.Forms.VisualStyles.PushButtonState.Pressed;
			else
			{
				// Bounds is in parent coordinates, so the cursor is converted into the parent's
				// space before the hot or pressed test.
				Point point = Parent.PointToClient(Cursor.Position);
				if (Bounds.Contains(point))
					state = (mousePress ? System.Windows.Forms.VisualStyles.PushButtonState.Pressed : System.Windows.Forms.VisualStyles.PushButtonState.Hot);
				else state = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
			}

			ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, Focused, state);

			Rectangle textBounds = ClientRectangle;
			// In DropDown mode no divider is drawn, so text may run margins past splitPos; Split
			// stops at the divider; other modes use the full width.
			if (Mode == ComboModes.DropDown)
				textBounds.Width = splitPos + margins;
			else if (Mode == ComboModes.Split)
				textBounds.Width = splitPos;
			textBounds.Inflate(-2, -2);
			textBounds.Width -= 1;
			textBounds.Height -= 1;
			TItem[] selectedItems = Selection;
			// Example: two of five items selected gives "(2/5 selected)".
			string suffix = string.Format("({0}/{1} selected)", selectedItems.Length, items.Count);
			string names = string.Empty;
			for (int i = 0; i < selectedItems.Length; i++)
			{
				TItem selectedItem = selectedItems[i];
				// Every selected value has a matching item, because NotifyItemsChanged drops the
				// others.
				ComboBoxItem comboBoxItem = items.FindComboItemByItem(selectedItem);
				names += comboBoxItem.Text;
				if (i < selectedItems.Length - 1)
					names += ", ";
			}
			string text = names + " " + suffix;
			if (selectedItems.Length < 1)
			{
				// With an empty selection the fixed text replaces both parts, so only it can be
				// trimmed below.
				names = text = "Nothing selected";
				suffix = string.Empty;
			}
			SizeF textSize = e.Graphics.MeasureString(text, Font);
			// Drops one character at a time from the names and puts "... " before the suffix,
			// which is never trimmed. Example: "Alpha, Beta (2/3 selected)" becomes "Alpha, Bet...
			// (2/3 selected)" and so on until it fits or the names are empty.
			while (textSize.Width > textBounds.Width && names.Length > 0)
			{
				names = names.Substring(0, names.Length - 1);
				text = names + "... " + suffix;
				textSize = e.Graphics.MeasureString(text, Font);
			}

			Rectangle rect = new Rectangle(
				textBounds.X,
				textBounds.Y + (textBounds.Height - (int)textSize.Height) / 2,
				textBounds.Width,
				(int)textSize.Height);
			using (Brush brush = new SolidBrush(ForeColor))
				e.Graphics.DrawString(text, Font, brush, rect);

			if (Mode == ComboModes.DropDown)
			{
				textBounds.X = splitPos;
				textBounds.Width = ClientRectangle.Width - textBounds.X - margins;
				DrawArrow(e.Graphics, SystemColors.ControlText, textBounds);
			}
			else if (Mode == ComboModes.Split)
			{
				// A dark line next to a light one draws an etched divider at splitPos.
				e.Graphics.DrawLine(SystemPens.ControlDark, splitPos - 1, textBounds.Top, splitPos - 1, textBounds.Bottom);
				e.Graphics.DrawLine(SystemPens.ControlLightLight, splitPos, textBounds.Top, splitPos, textBounds.Bottom);
				textBounds.X = splitPos;
				textBounds.Width = ClientRectangle.Width - textBounds.X - margins;
				DrawArrow(e.Graphics, SystemColors.ControlText, textBounds);
			}

			base.OnPaint(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
				DoAction(e.X >= splitPos);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Clears the pressed look that DoAction set for a press that opened no popup.
			mousePress = false;
			Invalidate();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Space and Return act on the left part and Down on the arrow part, so in Split mode
			// only Down opens the popup.
			if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return) DoAction(false);
			if (e.KeyCode == Keys.Down) DoAction(true);
		}

		/// <summary>
		/// Draws a down-pointing arrow centered in rect: rows 7, 5 and 3 pixels wide, then a
		/// single-pixel tip.
		/// </summary>
		protected void DrawArrow(Graphics g, Color color, Rectangle rect)
		{
			using (Brush brush = new SolidBrush(color))
			{
				int x = rect.Left + rect.Width / 2;
				int y = rect.Top + rect.Height / 2;
				using (Pen pen = new Pen(brush))
				{
					g.DrawLine(pen, x - 3, y - 1, x + 3, y - 1);
					g.DrawLine(pen, x - 2, y - 0, x + 2, y - 0);
					g.DrawLine(pen, x - 1, y + 1, x + 1, y + 1);
				}
				g.FillRectangle(brush, x, y + 2, 1, 1);
			}
		}

		/// <summary>
		/// ButtonOnly never opens the popup, DropDown always does, and Split does only when isSplit
		/// is true. A visible popup is closed, so repeated presses toggle it.
		/// </summary>
		private void DoAction(bool isSplit)
		{
			bool showDropDown;
			if (Mode == ComboModes.ButtonOnly)
				showDropDown = false;
			else if (Mode == ComboModes.DropDown)
				showDropDown = true;
			else showDropDown = isSplit;

			if (showDropDown)
			{
				if (dropDown == null)
				{
					// Built once from a snapshot of the items; later item changes reach it through
					// NotifyItemsChanged.
					dropDown = new MultiSelectDropDown<TItem>(items.ToArray());
					dropDown.Panel.Selection = Selection;
					dropDown.Closed += DropDown_Closed;
					dropDown.Panel.SelectionAccepted += MultiSelectPanel_SelectionAccepted;
				}

				if (dropDown.Visible)
					dropDown.Close();
				else
				{
					SetKeepActiveOnOwnerForm(true);
					// Reseeded on every open so choices left unaccepted in an earlier session are
					// not shown again.
					dropDown.Panel.Selection = Selection;
					// Aligns the popup's right edge with this control's right edge, just below it.
					dropDown.Show(this, Width - dropDown.Panel.Width, Height);
				}
			}
			else mousePress = true;

			Invalidate();
		}
		private MultiSelectDropDown<TItem> dropDown;

		private void SetKeepActiveOnOwnerForm(bool keepActive)
		{
			// Only a FloatingFormBase owner is affected; any other owner, or none, is left alone.
			FloatingFormBase ownerFloatingForm = OwnerForm as FloatingFormBase;
			if (ownerFloatingForm != null) ownerFloatingForm.KeepActive = keepActive;
		}

		int margins;
		int splitPos;
		bool mousePress;

		public virtual void Translate()
		{
			if (dropDown != null) dropDown.Panel.Translate();
		}
	}
}
