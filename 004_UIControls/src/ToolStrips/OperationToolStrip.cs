/*
 * Tool strip that lists engine operations as ToolStripOperationItem entries placed after two
 * pause/restart buttons and a separator. Items come from operations already active at construction
 * and from the service's Started event, while StateChanged and Finished only repaint the matching
 * item. A 250 ms timer repaints items and removes those whose operation finished longer ago than
 * the item's timeout, and it stops itself when no operation items remain. Service events can
 * arrive off the UI thread, so each handler re-invokes itself through Invoke. NotifyRemoved stops
 * the timer and detaches the service handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Engine.Operations;
using UIControls.OperationUI;
using UIControls.Operation.Options;

namespace UIControls.ToolStrips
{
	public class OperationToolStrip: ToolStrip
	{
		/// <summary>
		/// A Windows Forms timer, so Tick runs on the UI thread and can change Items directly. It
		/// is started only by Operation_Started and stopped by its own tick or by NotifyRemoved.
		/// </summary>
		private Timer operationStateRefreshTimer = new Timer();

		/// <summary>
		/// When true, every operation item gets ownTimeout; when false, ResetTimeouts uses each
		/// operation's WaitTimeAfterOperationFinish_ToolItem. Changing the value reapplies the rule
		/// to items already on the strip.
		/// </summary>
		bool overrideTimeout = true;
		public bool OverrideTimeout
		{
			get { return overrideTimeout; }
			set
			{
				overrideTimeout = value;
				ResetTimeouts();
			}
		}

		/// <summary>
		/// Five seconds by default; setting it reapplies timeouts to existing items.
		/// </summary>
		TimeSpan ownTimeout = new TimeSpan(0, 0, 5);
		public TimeSpan OwnTimeout
		{
			get { return ownTimeout; }
			set
			{
				ownTimeout = value;
				ResetTimeouts();
			}
		}

		public OperationToolStrip():base()
		{
			// Default buttons are added first so they stay ahead of any operation items.
			FillDefaultButtons();
			FillExistingOperations();

			IOperationService opService = Engine.Services.Get<IOperationService>();
			opService.Started += new OperationResultEventHandler(Operation_Started);
			opService.StateChanged += new OperationResultEventHandler(Operation_StateChanged);
			opService.Finished += new OperationResultEventHandler(Operation_Finished);

			// The timer is only configured here; it starts once an operation appears.
			operationStateRefreshTimer.Interval = 250;
			operationStateRefreshTimer.Tick += new EventHandler(operationStateRefreshTimer_Tick);
		}

		private void Operation_Started(OperationBase operation, OperationResultEventArgs arg)
		{
			// While the strip is hidden, started operations get no item here.
			if (!Visible)
				return;
			if (this.InvokeRequired)
			{
				// Invoke blocks the calling thread until the handler runs again on the UI thread,
				// where InvokeRequired is false.
				this.Invoke((System.Windows.Forms.MethodInvoker)delegate()
				{
					Operation_Started(operation, arg);
				});
			}
			else
			{
				// проверяем видимость ToolStripOperationUI
				UIControls.Operation.Options.OperationAppearanceBase appearance =
					operation.Options.Get<UIControls.Operation.Options.OperationAppearanceBase>();
				if (appearance == null)
					return;
				// Operations without an OperationAppearanceBase option, or whose appearance hides
				// them from the operation list, get no item.
				if (!appearance.GetShowInOperationList(operation))
					return;

				ToolStripOperationItem toolItem = new ToolStripOperationItem(operation);
				if (overrideTimeout)
					toolItem.TimeOutLength = ownTimeout;
				Items.Add(toolItem);

				operationStateRefreshTimer.Start();
			}
		}

		private void Operation_StateChanged(OperationBase operation, OperationResultEventArgs arg)
		{
			if (!Visible)
				return;
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate()
				{
					Operation_StateChanged(operation, arg);
				});
			}
			else
			{
				ToolStripOperationItem uiItem = GetItemByOperation(operation);
				if (uiItem != null)
					uiItem.Invalidate();
			}
		}
		
		private void Operation_Finished(OperationBase operation, OperationResultEventArgs arg)
		{
			// Operations cancelled at exit finish after the window is gone, while Visible is
			// still true.
			if (!Visible || !IsHandleCreated)
				return;
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)delegate()
				{
					Operation_Finished(operation, arg);
				});
			}
			else
			{
				ToolStripOperationItem uiItem = GetItemByOperation(operation);
				if (uiItem != null)
					uiItem.Invalidate();
			}
		}
		
		private void operationStateRefreshTimer_Tick(object sender, EventArgs e)
		{
			if (!Visible)
				return;
			int i, j;
			// i walks all items and j counts the operation items kept. i is not advanced after
			// RemoveAt because the next item shifts into slot i.
			for (i = 0, j = 0; i < Items.Count; )
			{
				ToolStripOperationItem item = Items[i] as ToolStripOperationItem;
				if (item == null)
				{
					i++;
					continue;
				}

				// Expiry check: with a 5 s TimeOutLength, an operation that finished 6 s ago has a
				// FinishTime earlier than now minus 5 s and is removed. One that finished 3 s ago
				// is repainted and kept.
				if (item.Operation.FinishTime < DateTime.Now - item.TimeOutLength)
				{
					Items.RemoveAt(i);
					continue;
				}

				item.Invalidate();
				j++;
				i++;
			}
			// With no operation items left, the timer stays stopped until the next
			// Operation_Started.
			if (j < 1)
				operationStateRefreshTimer.Stop();
		}

		ToolStripOperationItem GetItemByOperation(OperationBase operation)
		{
			if (operation == null)
				return null;

			// Matches by reference and returns the first item for that operation; buttons and
			// separators are skipped.
			foreach (ToolStripItem item in Items)
			{
				ToolStripOperationItem foundItem = item as ToolStripOperationItem;
				if (foundItem == null)
					continue;
				if (foundItem.Operation == operation)
					return foundItem;
			}
			return null;
		}

		private void FillDefaultButtons()
		{
			ToolStripButton tsbRestartAll = new ToolStripButton();
			tsbRestartAll.AutoSize = false;
			tsbRestartAll.ToolTipText = "Restart paused";
			tsbRestartAll.Size = new Size(30, 30);
			tsbRestartAll.Image = Resources.Images.PlayAll_20;
			tsbRestartAll.Click += tsbRestartAll_Click;
			Items.Add(tsbRestartAll);

			ToolStripButton tsbPauseAll = new ToolStripButton();
			tsbPauseAll.AutoSize = false;
			tsbPauseAll.ToolTipText = "Pause all";
			tsbPauseAll.Size = new Size(30, 30);
			tsbPauseAll.Image = Resources.Images.PauseAll_20;
			tsbPauseAll.Click += tsbPauseAll_Click;
			Items.Add(tsbPauseAll);

			ToolStripSeparator tss = new ToolStripSeparator();
			Items.Add(tss);
		}

		private void tsbRestartAll_Click(object sender, EventArgs e)
		{
			SetPauseAll(false);
		}

		private void tsbPauseAll_Click(object sender, EventArgs e)
		{
			SetPauseAll(true);
		}

		private void SetPauseAll(bool pause)
		{
			// Sends the same pause state to every listed operation, including finished ones still
			// waiting to expire.
			foreach (ToolStripItem item in Items)
			{
				if (!(item is ToolStripOperationItem))
					continue;
				ToolStripOperationItem toolItem = (ToolStripOperationItem)item;
				toolItem.Operation.SetPause(pause);
			}
		}

		private void FillExistingOperations()
		{
			IOperationService service = Engine.Services.Get<IOperationService>();
			OperationBase[] operations = service.GetActiveOperations();
			foreach (OperationBase operation in operations)
			{
				UIControls.Operation.Options.OperationAppearanceBase appearance =
					operation.Options.Get<UIControls.Operation.Options.OperationAppearanceBase>();
				if (appearance == null)
					continue;
				if (!appearance.GetShowInOperationList(operation))
					continue;
				ToolStripOperationItem toolItem = new ToolStripOperationItem(operation);
				if (overrideTimeout)
					toolItem.TimeOutLength = ownTimeout;
				Items.Add(toolItem);
			}
		}

		private void ResetTimeouts()
		{
			foreach (ToolStripItem item in Items)
			{
				ToolStripOperationItem toolItem = item as ToolStripOperationItem;
				if (toolItem == null)
					continue;

				// Same rule as when items are created, applied to items already on the strip.
				if (overrideTimeout)
					toolItem.TimeOutLength = ownTimeout;
				else
					toolItem.TimeOutLength = toolItem.Operation.Options.Get<OperationPresentationOptions>().WaitTimeAfterOperationFinish_ToolItem;
			}
		}

		internal void NotifyRemoved()
		{
			// New delegate instances still remove the handlers, because delegate equality compares
			// target and method, so these match the ones added in the constructor.
			operationStateRefreshTimer.Stop();
			IOperationService opService = Engine.Services.Get<IOperationService>();
			opService.Started -= new OperationResultEventHandler(Operation_Started);
			opService.StateChanged -= new OperationResultEventHandler(Operation_StateChanged);
			opService.Finished -= new OperationResultEventHandler(Operation_Finished);
		}
	}
}
