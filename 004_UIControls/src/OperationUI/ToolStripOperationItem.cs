/*
 * A ToolStripItem that owner-draws one operation from left to right: an optional progress bar, the
 * small image, the title, a state image and, while the operation works, a play/pause toggle.
 * OnPaint records the toggle's rectangle in playButtonBounds. OnMouseMove compares the pointer
 * against that rectangle to set the hover flag, and OnClick uses the flag to flip the pause state.
 * After the operation finishes, a timeout animation frame is chosen from the time elapsed since
 * FinishTime.
 */
using Engine.Operations;
using UIControls.Operation.Options;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UIControls.OperationUI
{
	public class ToolStripOperationItem : ToolStripItem
	{
		private readonly OperationAppearanceBase operationAppearance;
		private readonly OperationBase operation;

		public OperationBase Operation
		{
			get { return this.operation; }
		}

		public OperationAppearanceBase OperationAppearance
		{
			get { return this.operationAppearance; }
		}

		/// <summary>
		/// Unknown when the item was built without an operation.
		/// </summary>
		public OperationResult OperationResult
		{
			get
			{
				if (operation == null)
					return OperationResult.Unknown;
				else
					return operation.Result;
			}
		}

		/// <summary>
		/// 30 seconds by default; the operation constructor replaces it with the presentation
		/// option when the operation has an appearance.
		/// </summary>
		private TimeSpan timeOutLength = new TimeSpan(0, 0, 30);

		public TimeSpan TimeOutLength
		{
			get { return timeOutLength; }
			set { timeOutLength = value; }
		}

		private Image[] timeOutImages = null;

		public Image[] TimeOutImages
		{
			get { return timeOutImages; }
			// Repaints only when the operation has already finished, because only then can a
			// timeout frame be on screen.
			set
			{
				timeOutImages = value;
				if (operation == null)
					return;

				if (operation.FinishTime < DateTime.Now)
					Invalidate();
			}
		}

		/// <summary>
		/// AutoSize is off, so the item keeps this fixed 150x30 size regardless of its Image or
		/// Text.
		/// </summary>
		public ToolStripOperationItem()
		{
			this.AutoSize = false;
			this.Size = new Size(150, 30);
			this.BackColor = Color.White;

			// default Images
			timeOutImages = Resources.Animations.Clock;
		}

		/// <summary>
		/// Without an OperationAppearanceBase option, the item keeps no image and the 30 second
		/// default timeout.
		/// </summary>
		public ToolStripOperationItem(OperationBase operation)
			: this()
		{
			this.operation = operation;
			this.operationAppearance = operation.Options.Get<OperationAppearanceBase>();

			if (operationAppearance == null)
				return;

			this.Image = operationAppearance.GetSmallImage(operation);
			this.timeOutLength = operation.Options.Get<OperationPresentationOptions>().WaitTimeAfterOperationFinish_ToolItem;
		}


		/// <summary>
		/// x and y act as a drawing cursor: each section draws at x and then advances it. Sections
		/// after the progress bar start 2 px further in when a bar is drawn.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (operation == null)
				return;
			Graphics g = e.Graphics;
			int x = 3;
			int y = 3;

			#region Draw Progress Bar
			// The frame is inset 3 px from each edge, and the bar a further 2 px.
			if (HasProgressBar())
			{
				// Frame
				Rectangle r = new Rectangle(x, y, Width - (x * 2), Height - (y * 2));
				g.FillRectangle(Brushes.White, r);
				g.DrawRectangle(Pens.Silver, r);

				x += 2;
				y += 2;

				// progress
				int progress = GetProgressPercent();
				// For example, at Width 150 the inner width is 150 - 10 = 140, so 50% gives a 70
				// px bar.
				int barx = (int)(progress / 100.0 * (Width - (x * 2)));
				// A minimum of 1 px means 0% still draws a sliver and keeps the gradient brush's
				// two end points apart.
				if (barx < 1)
					barx = 1;

				Color topBackColor = Color.FromArgb(64, 196, 225, 255);
				Color bottomBackColor = Color.FromArgb(128, 171, 200, 230);

				Color lineColor = Color.FromArgb(135, 167, 198);

				using (Brush b = new LinearGradientBrush(
					new Point(x, y),
					new Point(barx + x, y),
					topBackColor,
					bottomBackColor))
				{
					g.FillRectangle(b, x, y, barx, Height - (y * 2) + 1);
				}

				using (Pen l = new Pen(lineColor, 1.0f))
				{
					g.DrawLine(l, barx + x, y, barx + x, Height - y);
				}

				// text
				if (operation.IsWorking)
				{
					// While the operation works, the estimated time (or "...Paused...") goes in
					// the top-right corner and the percentage in the bottom-right, both in a 6 pt
					// font.
					string percentMarkText = string.Format("{0}%", progress);
					string progressMarkText = operation.IsPaused ? "...Paused..." : Helper.GetFormattedTimeSpan(operation.EstimatedTime);

					using (Font font = new Font(this.Font.FontFamily, 6.0f))
					{
						TextRenderer.DrawText(g, progressMarkText, font, r, lineColor, TextFormatFlags.Right);
						TextRenderer.DrawText(g, percentMarkText, font, r, lineColor, TextFormatFlags.Bottom | TextFormatFlags.Right);
					}
				}
				else
				{
					// Once the operation stops working, the corner shows the current timeout frame
					// instead, if there is one.
					Image i = GetCurrentTimeOutImage();
					if (i != null)
						g.DrawImage(i, Width - i.Width - 4, Height - i.Height - 3);
				}
			}
			#endregion


			#region Draw Image
			// Math.Max keeps y at 0 when the image is taller than the item, instead of drawing
			// above its top edge.
			Image img = operationAppearance != null ? operationAppearance.GetSmallImage(operation) : null;
			if (img != null)
			{
				y = Math.Max((this.Height - img.Height) / 2, 0);
				g.DrawImage(img, x, y);

				x += img.Width + 3;
			}
			#endregion

			#region Draw Text
			string text = operationAppearance != null ? operationAppearance.GetTitle(operation) : string.Empty;
			Size textSize = TextRenderer.MeasureText(text, this.Font);

			y = Math.Max((this.Height - textSize.Height) / 2, 0);
			TextRenderer.DrawText(g, text, this.Font, new Point(x, y), this.ForeColor);

			x += textSize.Width;
			#endregion

			#region OperationState Image
			Image stateImg = Helper.GetStateImageForOperation(operation);
			if (stateImg != null)
			{
				y = Math.Max((this.Height - stateImg.Height) / 2, 0);
				g.DrawImage(stateImg, x, y);

				x += stateImg.Width;
			}
			#endregion

			#region PlayButton
			// The hover variant comes from mouseOverPlayButton. The pause image is shown while the
			// state is Paused, otherwise the play image.
			if (operation.IsWorking)
			{
				Image i = null;
				if (mouseOverPlayButton)
					i = operation.State == OperationState.Paused ? Resources.Images.PauseMO_20 : Resources.Images.PlayMO_20;
				else
					i = operation.State == OperationState.Paused ? Resources.Images.Pause_20 : Resources.Images.Play_20;

				y = Math.Max((this.Height - i.Height) / 2, 0);
				g.DrawImage(i, x, y);
				// These bounds drive hit testing in OnMouseMove; they are emptied whenever the
				// operation is not working.
				playButtonBounds = new Rectangle(x, y, i.Width, i.Height);
				x += i.Width;
			}
			else
				playButtonBounds = Rectangle.Empty;
			#endregion
		}

		private Rectangle playButtonBounds = Rectangle.Empty;
		private bool mouseOverPlayButton = false;
		/// <summary>
		/// Updates the hover flag from the last painted button bounds and invalidates only when the
		/// flag changes, so the hover image is redrawn on enter and leave rather than on every
		/// move.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs mea)
		{
			base.OnMouseMove(mea);

			if (!playButtonBounds.IsEmpty)
			{
				// Right and Bottom count as inside here, so the hit area is one pixel wider and
				// taller than the drawn image.
				if (mea.X < playButtonBounds.Left || mea.X > playButtonBounds.Right ||
					mea.Y < playButtonBounds.Top || mea.Y > playButtonBounds.Bottom)
				{
					if (mouseOverPlayButton)
					{
						mouseOverPlayButton = false;
						Invalidate();
					}
				}
				else
				{
					if (!mouseOverPlayButton)
					{
						mouseOverPlayButton = true;
						Invalidate();
					}
				}
			}
			else
			{
				if (mouseOverPlayButton)
				{
					mouseOverPlayButton = false;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// A click counts as a pause toggle only when the last mouse move left the pointer over the
		/// button.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);

			if (mouseOverPlayButton)
			{
				operation.SetPause(!operation.IsPaused);
			}
		}

		/// <summary>
		/// Data-move and multi-item operations get a progress bar; single-item operations and all
		/// other types do not.
		/// </summary>
		private bool HasProgressBar()
		{
			if (operation == null)
				return false;
			else if (operation is DataMoveOperationBase) // prio 1 for DataMoveOperationBase!
				return true;
			else if (operation is MultiItemOperationBase)
				return true;
			else if (operation is SingleItemOperationBase)
				return false;
			else
				return false;
		}

		/// <summary>
		/// Data-move operations report the percent written. Multi-item operations report progress
		/// by size, unless their appearance is a MultiItemOperationAppearance set to count items.
		/// Every other type returns -1.
		/// </summary>
		private int GetProgressPercent()
		{
			if (operation is DataMoveOperationBase)
			{
				DataMoveOperationBase op = (DataMoveOperationBase)operation;
				return op.OperationProgress.PercentWritten;
			}
			else if (operation is MultiItemOperationBase)
			{
				MultiItemOperationBase op = (MultiItemOperationBase)operation;
				MultiItemOperationAppearance appearance = operationAppearance as MultiItemOperationAppearance;
				if (appearance == null)
					return op.OperationProgress.PercentDoneBySize;
				else
					return appearance.UseCountInsteadSize ? op.OperationProgress.PercentDoneByItemCount : op.OperationProgress.PercentDoneBySize;
			}
			else if (operation is SingleItemOperationBase)
			{
				SingleItemOperationBase op = (SingleItemOperationBase)operation;
				return -1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Returns null before FinishTime is reached and once the timeout window has passed. Inside
		/// the window, it picks a frame by the fraction of the window already elapsed.
		/// </summary>
		private Image GetCurrentTimeOutImage()
		{
			if (operation == null)
				return null;
			else if (timeOutImages == null)
				return null;
			else
			{
				DateTime now = DateTime.Now;
				if (operation.FinishTime > now)
					return null;
				else if (operation.FinishTime < now - timeOutLength)
					return null;
				else
				{
					double percent = (now - operation.FinishTime).TotalMilliseconds / timeOutLength.TotalMilliseconds;
					// Scaling by Length + 1 and then clamping makes the last frame cover the final
					// two slots. For example, with 10 frames over 30 s, 15 s gives 11 × 0.5 = 5.5,
					// so frame 5; 28 s gives about 10.27, so 10, clamped to 9.
					int index = (int)((timeOutImages.Length + 1) * percent);

					if (index >= timeOutImages.Length)
						index = timeOutImages.Length - 1;

					return timeOutImages[index];
				}
			}
		}

	}
}
