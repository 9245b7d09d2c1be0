using System;
using System.Windows.Forms;
using System.Drawing;

namespace UIControls.ToolStrips {
	/// <summary>
	/// Контекстное меню, которое содержит в себе элемент управления другого типа
	/// </summary>
	public class ToolStripMenuControlHost : ToolStripMenuItem
	{
		/// <summary>
		/// Элемент управления, который содержит в себе контролл
		/// </summary>
		private Control control;
		public Control Control
		{
			get { return control; }
		}
		#region Padding
		/// <summary>
		/// Сколько пустой области оставить перед контроллом...
		/// </summary>
		private Padding controlPadding = new Padding(0, 4, 0, 4);
		public Padding ControlPadding
		{
			get { return controlPadding; }
			set 
			{
				controlPadding = value;
				SetControlLocation();
				this.Invalidate();
			}
		}
		#endregion Padding

		/// <summary>
		/// c must not be null. It is made visible and placed at the padding offset.
		/// </summary>
		public ToolStripMenuControlHost(Control c):base()
		{
			control = c;
			c.Visible = true;
			SetControlLocation();
				
	    }

		/// <summary>
		/// Убираем контрол с одного родителя, чтобы можно было отобразить на втором
		/// </summary>
		protected override void OnParentChanged(ToolStrip oldParent, ToolStrip newParent)
		{
			// The hosted control is moved between tool strips through the non-public
			// RemoveInternal and AddInternal methods of the Controls collection; where they are
			// missing (Mono), through its public Remove and Add.
			if (control != null)
			{
				// The control is removed only when the item is fully detached: no owner and no new
				// parent.
				if (oldParent != null && this.Owner == null && newParent == null)
				{
					System.Reflection.MethodInfo mi = oldParent.Controls.GetType().GetMethod("RemoveInternal", 
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance); 
					if (mi != null) 
						mi.Invoke(oldParent.Controls, new object[] { control });
					else
						oldParent.Controls.Remove(control);

				}
				else if (newParent != null)
				{
					System.Reflection.MethodInfo mi1 = newParent.Controls.GetType().GetMethod("AddInternal", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance); 
					if (mi1 != null) 
						mi1.Invoke(newParent.Controls, new object[] { control });
					else
						newParent.Controls.Add(control);
				}
			}
			
			base.OnParentChanged(oldParent, newParent);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			// Selecting on hover makes the menu draw this item highlighted.
			Select();
			this.Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			// Focuses the hosted control without calling the base handler, so a click does not act
			// like a normal menu item.
			control.Focus();
		}
		/// <summary>
		/// Заглушка, нужна, чтобы клавиатура со стрелками "вверх", "вниз" не закрывала окно
		/// </summary>
		protected override bool ProcessCmdKey(ref Message m, Keys keyData)
		{
			return false;
		}
		/// <summary>
		/// Заглушка, нужна, чтобы клавиатура со стрелками "вверх", "вниз" не закрывала окно
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			return false;
		}

		public override Size GetPreferredSize(Size constrainingSize)
		{
			if (control == null)
				return base.GetPreferredSize(constrainingSize);
			// For example, a 120x20 control with the default padding of 4 top and bottom gives
			// 120x28.
			return new Size(control.Width + controlPadding.Horizontal, control.Height + controlPadding.Vertical);
		}

		/// <summary>
		/// focus is an issue here. The focus will constantly move around via using the keyboard,
		/// the Menu checks if (item.Selected || item.Pressed) when drawing
		/// </summary>
		public override bool Selected
		{
			get
			{
				// The item counts as selected while hovered, even after focus has moved into the
				// hosted control.
				return base.Selected || IsMoseOver();
			}
		}

		private bool IsMoseOver()
		{
			if (this.Parent == null)
				return false;

			Point mousePoint = this.Parent.PointToClient(Control.MousePosition);
			return this.Bounds.Contains(mousePoint);
		}
		/// <summary>
		/// Выравнивает позицию встроенного контроля
		/// </summary>
		protected virtual void SetControlLocation()
		{
			if (control == null)
				return;
			control.Location = new Point(controlPadding.Left, controlPadding.Top);
		}
	}
}
