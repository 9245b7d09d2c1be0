using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using UIControls.Controls;

namespace UIControls.Operation.UI
{
	/// <summary>
	/// One row of a progress window: the name of the item being processed (the control's Text)
	/// above a bar showing how far it is done, in percent.
	/// </summary>
	public class ItemProgress : UserControl
	{
		private readonly Label lName;
		private readonly MultiProgressBar progressBar;
		private readonly MultiProgressBar.ProgressItem progress;

		public ItemProgress()
		{
			lName = new Label { Dock = DockStyle.Top, Height = 16, AutoEllipsis = true };
			progressBar = new MultiProgressBar { Dock = DockStyle.Top, Height = 16 };
			progress = new MultiProgressBar.ProgressItem(0, 100);
			progress.TextTopPadding = -2;
			progress.HAlign = HorizontalAlignment.Left;
			progressBar.AddProgress(progress);

			// Docked controls are laid out in reverse order of adding, so the name ends up on top.
			Controls.Add(progressBar);
			Controls.Add(lName);
			Height = 34;
		}

		/// <summary>
		/// Gets or sets the name of the item shown above the bar.
		/// </summary>
		[Browsable(true)]
		public override string Text
		{
			get { return lName.Text; }
			set { lName.Text = value; }
		}

		/// <summary>
		/// Gets or sets how far the item is done, from 0 to 100 (the bar keeps it in that range).
		/// </summary>
		public long CurrentValue
		{
			get { return progress.Value; }
			set { progress.Value = value; }
		}
	}
}
