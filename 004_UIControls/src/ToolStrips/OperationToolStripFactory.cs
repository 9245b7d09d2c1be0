/*
 * Creates an OperationToolStrip when the settings' TypeID equals that class's full type name. It
 * also creates a menu item titled with the operations bar string, whose check state is taken from
 * the settings' visibility. Destroy tells the strip it is being removed.
 */
using System.Windows.Forms;

using Engine;

using Resources;

namespace UIControls.ToolStrips
{
	public class OperationToolStripFactory : IToolStripFactory
	{
		#region Constants

		public const string ToolStripID = @"785FB5C2-468E-4844-AFC6-FD442085FD0A";

		#endregion

		#region IToolStripFactory Members

		public ToolStrip CreateToolStrip(ToolStripSettings settings)
		{
			if (settings == null) return null;
			if (settings.TypeID != typeof(OperationToolStrip).FullName) return null;

			OperationToolStrip ts = new OperationToolStrip();
			ts.Tag = settings;

			settings.ToolStrip = ts;
			return ts;
		}

		public ToolStripMenuItem CreateMenuItem(ToolStripSettings settings)
		{
			if (settings == null) return null;

			ToolStripMenuItem item = new ToolStripMenuItem();
			item.Tag = settings;
			item.Text = Strings.MainForm.OperationsBarTitle;
			// Checked copies Visible once at creation; the item does not follow later visibility
			// changes by itself.
			item.Checked = settings.Visible;
			item.Enabled = true;
			return item;
		}

		public void NotifyInstalled(ToolStripSettings settings, Form form) { }
		public void Destroy(ToolStripSettings settings)
		{
			// Returns without doing anything when no strip was created or the strip is of another
			// type.
			if (settings == null) return;
			if (settings.ToolStrip == null) return;
			OperationToolStrip ts = settings.ToolStrip as OperationToolStrip;
			if (ts == null) return;
			ts.NotifyRemoved();
		}

		#endregion
	}
}
