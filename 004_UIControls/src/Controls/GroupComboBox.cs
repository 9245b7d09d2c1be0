using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace UIControls.Controls {
	using Engine;
	
	using Resources;

	/// <summary>
	/// Drop-down selector over TItem values. Items are value items or group headers, and only value
	/// items can be selected. TItem must be IComparable because matching a value to an item uses
	/// CompareTo.
	/// </summary>
	public class GroupComboBox<TItem>
		: Control, ITranslatable
		where TItem : IComparable {

		/// <summary>
		/// Base class for combo items.
		/// </summary>
		public abstract class ComboBoxItemBase {
			protected Image image;
			protected string text;

			public virtual Image Image { get { return image; } }

			public string Text { get { return text; } set { text = value; } }

			public ComboBoxItemBase() { }

			/// <param name="image">Image used for item in the drop down list.</param>
			/// <param name="text">Text of the item used both in the drop down list and
			/// selection.</param>
			public ComboBoxItemBase(Image image, string text) {
				this.image = image;
				this.text = text;
			}
		} // ComboBoxItemBase

		/// <summary>
		/// Item contains value.
		/// </summary>
		public sealed class ComboBoxValueItem
			: ComboBoxItemBase {

			/// <summary>
			/// Value of the list item.
			/// </summary>
			private readonly TItem value;

			/// <summary>
			/// Group of the list item.
			/// </summary>
			private ComboBoxGroupItem group;

			/// <summary>
			/// Value of the list item.
			/// </summary>
			public TItem Value { get { return value; } }

			/// <summary>
			/// Changing Group sends no notification, so an open drop-down does not reflect it.
			/// </summary>
			public ComboBoxGroupItem Group {
				get { return group; }
				set {
					if (group != value) {
						group = value;
					}
				}
			}
			/// <summary>
			/// Initializes a new instance of the <see cref="ComboBoxValueItem" /> class with
			/// the specified value and label.
			/// </summary>
			/// <param name="value">Strongly-typed value of the combo item.</param>
			/// <param name="text">Text of the item used both in the drop down list and
			/// selection.</param>
			public ComboBoxValueItem(string text, TItem value)
				: base(null, text) {
				this.value = value;
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="ComboBoxValueItem" /> class with
			/// the specified value and image.
			/// </summary>
			/// <param name="image">Image used for item in the drop down list.</param>
			/// <param name="text">Text of the item used both in the drop down list and
			/// selection.</param>
			/// <param name="value">Strongly-typed value of the combo item.</param>
			public ComboBoxValueItem(Image image, string text, TItem value)
				: base(image, text) {
				this.value = value;
			}
		} // ComboBoxValueItem

		/// <summary>
		/// Item do not have value, only label and image. Used for grouping.
		/// Is grouped by group.value
		/// </summary>
		public sealed class ComboBoxGroupItem
			: ComboBoxItemBase {

			private int order = 0;
			public int Order { get { return order; } set { order = value; } }

			/// <summary>
			/// Initializes a new instance of the <see cref="ComboBoxGroupItem" /> class
			/// with the specified label.
			/// </summary>
			/// <param name="text">Text of the item used both in the drop
			/// down list and selection.</param>
			public ComboBoxGroupItem(string text)
				: base(null, text) { }

			/// <summary>
			/// Initializes a new instance of the <see cref="ComboBoxGroupItem" /> class
			/// with the specified image and label.
			/// </summary>
			/// <param name="image">Image used for item in the drop down
			/// list.</param>
			/// <param name="text">Text of the item used both in the drop
			/// down list and selection.</param>
			public ComboBoxGroupItem(Image image, string text)
				: base(image, text) { }
		} // ComboBoxGroupItem

		/// <summary>
		/// Stores all items of the combo box.
		/// It is intended to be used like List(&lt;ComboBoxItemBase>) object but
		/// with better behaviour by raising NotifyItemsChanged(). Also, FindComboItemByItem
		/// </summary>
		public sealed class ItemCollection
			: IList<ComboBoxItemBase> {

			private readonly GroupComboBox<TItem> owner;

			private readonly List<ComboBoxItemBase> innerList = new List<ComboBoxItemBase>();

			public ItemCollection(GroupComboBox<TItem> owner) {
				this.owner = owner;
			}

			public void Add(ComboBoxItemBase item) {
				innerList.Add(item);
				owner.NotifyItemsChanged();
			}

			public void Insert(int index, ComboBoxItemBase item) {
				innerList.Insert(index, item);
				owner.NotifyItemsChanged();
			}

			public bool Remove(ComboBoxItemBase item) {
				// Notifies the owner even when nothing was removed.
				bool result = innerList.Remove(item);
				owner.NotifyItemsChanged();
				return result;
			}

			public void RemoveAt(int index) {
				innerList.RemoveAt(index);
				owner.NotifyItemsChanged();
			}

			public void Clear() {
				// Clearing an empty collection sends no change notification.
				if (Count > 0) {
					innerList.Clear();
					owner.NotifyItemsChanged();
				}
			}

			public bool Contains(ComboBoxItemBase item) { return innerList.Contains(item); }

			public int IndexOf(ComboBoxItemBase item) { return innerList.IndexOf(item); }

			public void CopyTo(ComboBoxItemBase[] array, int arrayIndex) {
                innerList.CopyTo(array, arrayIndex);
			}

			public ComboBoxItemBase[] ToArray() {
				return innerList.ToArray();
			}

			public int Count { get { return innerList.Count; } }

			public bool IsReadOnly { get { return false; } }

			public ComboBoxItemBase this[int index] {
				get { return innerList[index]; }
				set {
					innerList[index] = value;
					owner.NotifyItemsChanged();
				}
			}

			public IEnumerator<ComboBoxItemBase> GetEnumerator() {
				return innerList.GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return innerList.GetEnumerator(); }

			/// <summary>
			/// Find item by item
			/// </summary>
			/// <param name="item">item to search</param>
			/// <returns>a ComboBoxValueItem that contains item.Value.CompareTo(item) == 0</returns>
			public ComboBoxItemBase FindComboItemByItem(TItem item) {
				for (int i = 0; i < this.Count; i++) {
					ComboBoxValueItem cbvItem = this[i] as ComboBoxValueItem;
					if (cbvItem == null)
						continue;
					// A null item value cannot call CompareTo, so it only matches a null item.
					if (cbvItem.Value == null) {
						if (item == null)
							return this[i];
						continue;
					}
					if (cbvItem.Value.CompareTo(item) == 0)
						return this[i];
				}

				return null;
			}

		} // ItemsCollection

		/// <summary>
		/// Holds the selected value item, or null when nothing is selected.
		/// </summary>
		protected ComboBoxValueItem selectedItem;

		/// <summary>
		/// Get and sets currently selected item value
		/// </summary>
		[Browsable(false)]
		public virtual TItem SelectedItem {
			get {
				if (selectedItem != null) {
					// We have the exact item already, return it.
					return selectedItem.Value;
				} else {
					// Might be an instance with the same value.
					// Or no instance at all. Return null or 0.
					return default(TItem);
				}
			}
			set {
				ComboBoxValueItem oldSelectedItem = selectedItem;
				ComboBoxValueItem newSelectedItem;

				// Matching is by value, not by instance. Assigning a value equal to the current
				// one finds the same item and raises no event.
				if (TryFindItemByValue(value, out newSelectedItem)) {
					// Item found.
					if (!ReferenceEquals(newSelectedItem, oldSelectedItem)) {
						// Silently change the instance - only when it is another one.
						// Instances with the same value are equal.
						selectedItem = newSelectedItem;

						Invalidate();
						FireSelectionChanged();
					}
				} else {
					// No item found.
					if (value == null && allowEmpty) {
						// Allow empty selection if no items found.
						if (selectedItem != null) {
							selectedItem = null;
							
							Invalidate();
							FireSelectionChanged();
						}
					}
				}
			}
		}

		/// <summary>
		/// Raised, when SelectedItem (or Text) is changed. This event is suppressed,
		/// when the value cannot be matched to any item.
		/// </summary>
		public event EventHandler SelectionChanged;

		/// <summary>
		/// An utility method to raise SelectionChanged event in a thread-safe manner.
		/// </summary>
		protected void FireSelectionChanged() {
			EventHandler sent = SelectionChanged;
			if ((sent != null))
				sent(this, EventArgs.Empty);
		}

		private ItemCollection items;

		[Browsable(false)]
		public ItemCollection Items {
			get {
				return this.items;
			}
		}

		/// <summary>
		/// Before the first drop-down opens, nothing is built yet, so changes only take effect when
		/// it is created.
		/// </summary>
		protected void NotifyItemsChanged() {
			if (selectedItem != null && !items.Contains(selectedItem)) {
				selectedItem = null;
				Invalidate();
				FireSelectionChanged();
			}
			if (dropDown != null) dropDown.Panel.NotifyItemsChanged();
		}

		[Browsable(false)]
		public int SelectedItemIndex {
			get { return (selectedItem == null ? -1 : items.IndexOf(selectedItem)); }
			set {
				// Any negative index clears the selection when AllowEmpty is set. Unlike the other
				// paths, this raises no SelectionChanged and does not repaint.
				if (value < 0) {
					// 'Remove' selection.
					if (allowEmpty)
						selectedItem = null;
				} else {
					// An index at or beyond Items.Count throws from the list indexer.
					ComboBoxItemBase comboItem = items[value];
					ComboBoxValueItem comboValueItem;

					if (comboItem is ComboBoxGroupItem) {
						// Do not allow to select a group item. Silently ignore.
						return;
					}

					comboValueItem = comboItem as ComboBoxValueItem;

					// An event is raised only when the instance actually changes, so reselecting
					// the same item is silent.
					if (!ReferenceEquals(selectedItem, comboValueItem)) {
						selectedItem = comboValueItem;
						Invalidate();
						FireSelectionChanged();
					}
				}
			}
		}

		private ComboModes mode = ComboModes.DropDown;

		/// <summary>
		/// Determines the appearance and behavior of this control.
		/// </summary>
		[Description("Determines the appearance and behavior of this control.")]
		[DefaultValue(ComboModes.DropDown)]
		public ComboModes Mode {
			get {
				return mode;
			}
			set {
				if (mode != value) {
					mode = value;
					Invalidate();
				}
			}
		}

		private int imageWidth = 20;

		[DefaultValue(20)]
		public int ImageWidth {
			get {
				return imageWidth;
			}
			set {
				if (imageWidth != value) {
					imageWidth = value;
					Invalidate();
				}
			}
		}

		private bool showGroups = true;

		[DefaultValue(true)]
		public bool ShowGroups {
			get {
				return showGroups;
			}
			set {
				if (showGroups != value) {
					showGroups = value;
					NotifyItemsChanged();
				}
			}
		}

		private bool showEmptyGroup = true;

		[DefaultValue(true)]
		public bool ShowEmptyGroup {
			get {
				return showEmptyGroup;
			}
			set {
				if (showEmptyGroup != value) {
					showEmptyGroup = value;
					NotifyItemsChanged();
				}
			}
		}

		private bool showEmptyGroupString = true;

		[DefaultValue(true)]
		public bool ShowEmptyGroupString {
			get {
				return showEmptyGroupString;
			}
			set {
				if (showEmptyGroupString != value) {
					showEmptyGroupString = value;
					NotifyItemsChanged();
				}
			}
		}

		private Color groupItemBackgroundColor = Color.LightGray;

		public Color GroupItemBackgroundColor {
			get {
				return groupItemBackgroundColor;
			}
			set {
				if (groupItemBackgroundColor != value) {
					groupItemBackgroundColor = value;
					InvalidatePanel();
				}
			}
		}

		private int groupItemHeight = 20;

		[DefaultValue(20)]
		public int GroupItemHeight {
			get {
				return groupItemHeight;
			}
			set {
				if (groupItemHeight != value) {
					groupItemHeight = value;
					NotifyItemsChanged();
				}
			}
		}

		private int normalItemHeight = 20;

		[DefaultValue(20)]
		public int NormalItemHeight {
			get {
				return normalItemHeight;
			}
			set {
				if (normalItemHeight != value) {
					normalItemHeight = value;
					NotifyItemsChanged();
				}
			}
		}

		private Size maxDropDownSize = new Size(200, 170);

		public Size MaxDropDownSize {
			get {
				return maxDropDownSize;
			}
			set {
				if (maxDropDownSize != value) {
					maxDropDownSize = value;
					NotifyItemsChanged();
				}
			}
		}

		private Color selectedItemBackgroundColor = Color.FromArgb(51, 153, 255);

		public Color SelectedItemBackgroundColor {
			get {
				return selectedItemBackgroundColor;
			}
			set {
				if (selectedItemBackgroundColor != value) {
					selectedItemBackgroundColor = value;
					InvalidatePanel();
				}
			}
		}

		private Color selectedItemTextColor = Color.White;

		public Color SelectedItemTextColor {
			get {
				return selectedItemTextColor;
			}
			set {
				if (selectedItemTextColor != value) {
					selectedItemTextColor = value;
					InvalidatePanel();
				}
			}
		}

		private int groupImageWidth = 20;

		[DefaultValue(20)]
		public int GroupImageWidth {
			get {
				return groupImageWidth;
			}
			set {
				if (groupImageWidth != value) {
					groupImageWidth = value;
					InvalidatePanel();
				}
			}
		}

		private bool allowEmpty = false;

		public bool AllowEmpty {
			get {
				return allowEmpty;
			}
			set {
				allowEmpty = value;
			}
		}

		private string emptyText;

		public string EmptyText {
			get {
				return emptyText;
			}
			set {
				if (emptyText != value) {
					emptyText = value;
					Invalidate();
				}
			}
		}

		public GroupComboBox() {
			this.items = new ItemCollection(this);
			
			SetStyle(ControlStyles.Selectable, true);
			
			mousePress = false;
		}

		private GroupDropDown<TItem> dropDown;

		private Form ownerFormCache = null;

		protected Form OwnerForm {
			get {
				// Cached on first use, so reparenting the control to another form afterwards is
				// not reflected.
				if (ownerFormCache == null) ownerFormCache = UIControls.Helper.GetOwnerForm(this);
				return ownerFormCache;
			}
		}

		void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
			// When the drop down is closed, we want to let MainForm know that it ca hide itself
			// if someone else takes the focus.
			// Why? If we did not so, the container (MainForm) loses the focus, which means
			// we would have to hide() it - but we need it visible!
			SetKeepActiveOnOwnerForm(false);
			
			Invalidate();
		}

		void MultiSelectPanel_SelectionAccepted(object sender, EventArgs e) {
		}

		#region Overrides

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			Invalidate();
		}
		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);
			Invalidate();
		}

		int margins;
		int splitPos;
		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			// The margin is a quarter of the smaller client side, capped at 8. For example, a
			// 100x23 control gives min(23/4, 8) = 5.
			this.margins = Math.Min(Math.Min(ClientSize.Width, ClientSize.Height) / 4, 8);
			// The arrow area is three margins wide, with the margin floored at 3. For example,
			// width 100 and margin 5 give splitPos 85.
			this.splitPos = this.Width - Math.Max(margins, 3)*3;
		}

		protected override void OnPaint(PaintEventArgs e) {
			Graphics g = e.Graphics;
			
			PushButtonState state;
			if (dropDown != null && dropDown.Visible) {
				state = PushButtonState.Pressed;
			} else {
				// Compared against Bounds, which is in parent coordinates, so the cursor is
				// converted relative to Parent. This throws if the control has no parent.
				Point mousePos = Parent.PointToClient(Cursor.Position);
				if (Bounds.Contains(mousePos)) {
					state = mousePress ? PushButtonState.Pressed : PushButtonState.Hot;
				} else {
					state = PushButtonState.Normal;
				}
			}
			if (!Enabled) state = PushButtonState.Disabled;

			ButtonRenderer.DrawButton(e.Graphics, this.ClientRectangle, Focused, state);

			
			Rectangle inner = this.ClientRectangle;
			
			// In DropDown mode the text may extend one margin past splitPos. In Split mode it
			// stops at the divider line. ButtonOnly uses the full width.
			if (Mode == ComboModes.DropDown) inner.Width = splitPos + margins;
			else if (Mode == ComboModes.Split) inner.Width = splitPos;
			
			inner.Inflate(-2, -2);
			inner.Width -= 1;
			inner.Height -= 1;
			
			string txt = (selectedItem == null) ? emptyText : selectedItem.Text;
			if (!string.IsNullOrEmpty(txt)) {
				SizeF txtSize = g.MeasureString(txt, this.Font);
				Rectangle txtRect = new Rectangle(inner.X, inner.Y + (inner.Height - (int)txtSize.Height)/2, inner.Width, (int)txtSize.Height);
				using (Brush b = new SolidBrush(ForeColor))
					g.DrawString(txt, this.Font, b, txtRect);
			}

			if (Mode == ComboModes.DropDown) {
				inner.X = splitPos;
				inner.Width = this.ClientRectangle.Width - inner.X - margins;
				
				DrawArrow(e.Graphics, SystemColors.ControlText, inner);
			} else if (Mode == ComboModes.Split) {
				// A dark and a light line side by side give an etched divider at splitPos.
				e.Graphics.DrawLine(SystemPens.ControlDark, splitPos-1, inner.Top, splitPos-1, inner.Bottom);
				e.Graphics.DrawLine(SystemPens.ControlLightLight, splitPos, inner.Top, splitPos, inner.Bottom);
				
				inner.X = splitPos;
				inner.Width = this.ClientRectangle.Width - inner.X - margins;
				
				DrawArrow(e.Graphics, SystemColors.ControlText, inner);
			}
			
			
			
			
			base.OnPaint(e);
		}
		
		
		protected override void OnMouseEnter(EventArgs e) {
			base.OnMouseEnter(e);
			Invalidate();
		}
		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			Invalidate();
		}
		
		bool mousePress;
		/// <summary>
		/// Mouse-down does not call the base handler, so MouseDown subscribers are not raised. The
		/// same applies to OnMouseUp.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			Focus();
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
				DoAction(e.X >= splitPos);
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			mousePress = false;
			Invalidate();
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			// The keyboard press path never reaches the mouse-up handler, so mousePress stays true
			// until the next mouse-up.
			if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return) DoAction(false);
			if (e.KeyCode == Keys.Down) DoAction(true);
		}

		#endregion
		
		#region Utilities
		
		protected void DrawArrow(Graphics g, Color color, Rectangle rect) {
			using (Brush b = new SolidBrush(color))
			{
				// Draws a small downward triangle of 7, 5 and 3 pixels, plus a single tip pixel,
				// centred in rect.
				int x = rect.Left + rect.Width/2;
				int y = rect.Top + rect.Height/2;
				
				using (Pen p = new Pen(b)) {
					g.DrawLine(p, x-3, y-1, x+3, y-1);
					g.DrawLine(p, x-2, y  , x+2, y  );
					g.DrawLine(p, x-1, y+1, x+1, y+1);
				}
				g.FillRectangle(b, x, y+2, 1, 1);
			}
		}
		
		/// <summary>
		/// ButtonOnly always presses, DropDown always opens, and Split opens only when isSplit is
		/// true. The drop-down is created lazily, only once, and acts as a toggle.
		/// </summary>
		private void DoAction(bool isSplit) {
			bool dropdown;

			if (Mode == ComboModes.ButtonOnly) dropdown = false;
			else if (Mode == ComboModes.DropDown) dropdown = true;
			else dropdown = isSplit;
			
			if (dropdown) {
				if(dropDown == null) {
					dropDown = new GroupDropDown<TItem>(this);
					dropDown.Closed += new ToolStripDropDownClosedEventHandler(DropDown_Closed);
				}
				
				if (dropDown.Visible) dropDown.Close();
				else {
					// When the drop down is visible, we want to let MainForm know that it must remain visible
					// even if nobody is accessing it. Setting KeepActive to true will do the job.
					SetKeepActiveOnOwnerForm(true);

					
					// Right-aligns the popup with the control and overlaps its bottom edge by one
					// pixel.
					dropDown.Show(this, Width - dropDown.Panel.Width - Margin.Right, Height-1);
				}
			} else {
				mousePress = true;
			}
			
			Invalidate();
		}

		private void SetKeepActiveOnOwnerForm(bool keepActive) {
			if (OwnerForm is FloatingFormBase) ((FloatingFormBase)OwnerForm).KeepActive = keepActive;
		}

		/// <summary>
		/// Tries to obtain an item with given value by iterating over items.
		/// The item given by value is set to newSelectedItem parameter.
		/// </summary>
		private bool TryFindItemByValue(TItem value, out ComboBoxValueItem newSelectedItem) {
			newSelectedItem = null;	// Not found.

			for (int i = 0; i < items.Count; i++) {
				ComboBoxValueItem item = items[i] as ComboBoxValueItem;
				
				// Also ignore ComboItemLabels.
				if (item == null)
					continue;

				// A default-valued item (null for reference types) is compared with Equals instead
				// of CompareTo, because calling CompareTo on a null Value would throw. Only an
				// incoming default value can match it.
				if (Equals(item.Value, default(TItem))) {
					// The default value must be handled as a special case
					// because it would cause problems in CompareTo.
					if (Equals(value, default(TItem))) {
						newSelectedItem = item;
						return true;
					}
					
				} else if (item.Value.CompareTo(value) == 0) {
					// Item found.
					newSelectedItem = item;
					// The first match in list order wins when several items share a value.
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Determines whether a specific value has matching instance
		/// in the list of items.
		/// </summary>
		/// <param name="value">A value to check.</param>
		public bool ContainsValue(TItem value) {
			ComboBoxValueItem newSelectedItem = null;
			return TryFindItemByValue(value, out newSelectedItem);
		}

		#endregion

		#region ITranslatable

		public void CloseDropDown() {
			if (dropDown != null) dropDown.Close();
		}

		public virtual void Translate() {
			if (dropDown != null) dropDown.Panel.Translate();
		}

		#endregion

		#region Group handling

		[Browsable(false)]
		public IReadOnlyList<ComboBoxGroupItem> Groups {
			get {
				List<ComboBoxGroupItem> ret = new List<ComboBoxGroupItem>();
				
				for (int i = 0; i < Items.Count; i++) {
					ComboBoxGroupItem group = Items[i] as ComboBoxGroupItem;
					if (group != null) ret.Add(group);
				}
				
				ret.Sort (delegate(ComboBoxGroupItem a, ComboBoxGroupItem b) {
				              return a.Order.CompareTo(b.Order);
				          });
				
				return new ReadOnlyList<ComboBoxGroupItem>(ret);
			}
		}
		
		public IReadOnlyList<ComboBoxValueItem> GetItemsInGroup(ComboBoxGroupItem g) {
			List<ComboBoxValueItem> ret = new List<ComboBoxValueItem>();
			
			for (int i = 0; i < Items.Count; i++) {
				ComboBoxValueItem item = Items[i] as ComboBoxValueItem;
				// Matches by reference. Passing null returns the items that have no group.
				if (item != null && ReferenceEquals(g, item.Group)) ret.Add(item);
			}
			
			return new ReadOnlyList<ComboBoxValueItem>(ret);
		}

		#endregion

		protected void InvalidatePanel() {
			if (dropDown != null) dropDown.Panel.Invalidate();
		}
	}
}
