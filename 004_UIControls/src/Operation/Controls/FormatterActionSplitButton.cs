/*
 * Builds a split button whose context menu holds four items for new, duplicate, edit and remove
 * actions, and exposes each item both as a property and through an event. The events attach
 * handlers directly to the matching menu item's Click, so the button keeps no handler list of its
 * own. Callers can drop items with RemoveMenuItem, and Translate fills in the item captions from
 * the string resources.
 */
using System;
using System.Windows.Forms;

using Engine;
using Engine.Plugins;

using Resources;

using UIControls.Operation;
using UIControls.Operation.ProblemHandling;
using UIControls.Controls;
using UIControls.Operation.Controls;

namespace UIControls.Operation.Controls {
	public class FormatterActionSplitButton : SplitButton, ITranslatable {
		private ToolStripMenuItem tsmiNew;
		private ToolStripMenuItem tsmiDuplicate;
		private ToolStripMenuItem tsmiEdit;
		private ToolStripMenuItem tsmiRemove;
		
		//------------------------------
        public ToolStripMenuItem ToolStripMenuItem_New {
			get { return tsmiNew; }
		}

		//------------------------------
		public ToolStripMenuItem ToolStripMenuItem_Duplicate
		{
			get { return tsmiDuplicate; }
		}

		//------------------------------
		public ToolStripMenuItem ToolStripMenuItem_Edit
		{
			get { return tsmiEdit; }
		}

		//------------------------------
		public ToolStripMenuItem ToolStripMenuItem_Remove
		{
			get { return tsmiRemove; }
		}
		
		//------------------------------
		public event EventHandler ClickedNew {
			// Subscribing here is the same as subscribing to tsmiNew.Click, and the other three
			// events follow the same pattern for their items.
			add { this.tsmiNew.Click += value; }
			remove { this.tsmiNew.Click -= value; }
		}

		//------------------------------
		public event EventHandler ClickedDuplicate
		{
			add { this.tsmiDuplicate.Click += value; }
			remove { this.tsmiDuplicate.Click -= value; }
		}

		//------------------------------
		public event EventHandler ClickedEdit
		{
			add { this.tsmiEdit.Click += value; }
			remove { this.tsmiEdit.Click -= value; }
		}

		//------------------------------
		public event EventHandler ClickedRemove
		{
			add { this.tsmiRemove.Click += value; }
			remove { this.tsmiRemove.Click -= value; }
		}

		//------------------------------
		public FormatterActionSplitButton() {
			// Any context menu assigned before is replaced by this new strip.
			this.ContextMenuStrip = new ContextMenuStrip();
			this.tsmiNew = new ToolStripMenuItem();
			this.tsmiDuplicate = new ToolStripMenuItem();
			this.tsmiEdit = new ToolStripMenuItem();
			this.tsmiRemove = new ToolStripMenuItem();

			ContextMenuStrip.Items.AddRange(new ToolStripItem[] { tsmiNew, tsmiDuplicate, tsmiEdit, tsmiRemove});
			
			// Translate runs last because it writes the Text of the four items created above.
			Translate();
		}

		//------------------------------
		public void RemoveMenuItem(ToolStripMenuItem menuItem) {
			// A null item is ignored, and an item not in the menu is left alone. The field,
			// property and event of a removed item still point to it, so its handlers stay
			// attached even though the menu no longer shows it.
			if(menuItem == null)
				return;
			if(ContextMenuStrip.Items.Contains(menuItem))
				ContextMenuStrip.Items.Remove(menuItem);
		}

		//------------------------------
		public void Translate() {
			// In design mode the resources are skipped, so the items keep their default text.
			if(ResourceHQ.DesignMode)
				return;
			tsmiNew.Text = Strings.FileListProcessor.MenuItem_New;
			tsmiDuplicate.Text = Strings.FileListProcessor.MenuItem_Duplicate;
			tsmiEdit.Text = Strings.FileListProcessor.MenuItem_Edit;
			tsmiRemove.Text = Strings.FileListProcessor.MenuItem_Remove;
		}
	}
}
