/*
 * Shows the progress of a data-move operation in a floating window: the source path, per-item
 * reading and writing bars, an overall bar, item counts and an ETA, plus a compact bar for
 * minimized mode. The constructor that takes the operation fills in the source path and translates
 * the labels. RefreshDisplayData copies the operation's progress into the normal and minimized
 * progress items together, so the two views agree. Minimize toggling and the issues group's open,
 * closed and resize events decide which controls show and what height limits the window has.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Operations;
using UIControls;
using UIControls.Controls;
using UIControls.OperationUI;
using ProgressItem = UIControls.Controls.MultiProgressBar.ProgressItem;
using DoubleProgressItem = UIControls.Controls.MultiProgressBar.DoubleProgressItem;
using Strings = Resources.Strings.OperationProgressForm;

namespace EvteVia.UI
{
   /// <summary>
   /// Class that represents message box with current state of operation and a progress bar.
   /// </summary>
   public class DataMoveOperationForm : OperationProgressFormBase
   {
      #region Fields

      /// <summary>
      /// Null when the parameterless constructor is used, so every method that reads it checks for
      /// null first.
      /// </summary>
      private readonly DataMoveOperationBase operation;

      #region Progress bars

      /// <summary>
      /// mpbFile holds the read and write items for the current item; mpbOverall holds one double
      /// item whose Value is bytes read and Value2 bytes written.
      /// </summary>
      private MultiProgressBar mpbFile;
      private MultiProgressBar mpbOverall;
      private ProgressItem progressRead;
      private ProgressItem progressWrite;
      private DoubleProgressItem progressAll;

      #endregion

      #region Normal mode controls

      private System.Windows.Forms.Label lSourceLabel;
      private System.Windows.Forms.Label lSourcePath;

      private System.Windows.Forms.Label lCurrentlyReadingFile;
      private System.Windows.Forms.Label lReadingLabel;

      private System.Windows.Forms.Label lCurrentlyWritingFile;
      private System.Windows.Forms.Label lWritingLabel;

      private System.Windows.Forms.Label lOverallProgressLabel;

      private System.Windows.Forms.Label lETALabel;
      private System.Windows.Forms.Label lETA;

      #endregion

      #region Minimized mode controls

      /// <summary>
      /// Mirrors the three normal-mode items at a smaller height; RefreshDisplayData writes the
      /// same values to both sets.
      /// </summary>
      private MultiProgressBar mpbMinimized;
      ProgressItem progressMinimizedRead;
      ProgressItem progressMinimizedWrite;
      DoubleProgressItem progressMinimized;

      #endregion

      private System.Windows.Forms.Label lItemToProcessLabel;
      private System.Windows.Forms.Label lItemsToProcess;
      private System.Windows.Forms.Label lItemsProcessedLabel;
      private System.Windows.Forms.Label lItemsProcessed;
      private System.ComponentModel.IContainer components = null;

      #endregion

      public DataMoveOperationForm()
      {
         // Must run first, because the lines below position and fill controls that it creates.
         InitializeComponent();

         #region Minimized mode

         mpbMinimized.Location = new Point(140, 3);
         // The pause button sits 3 pixels past the minimized bar's right edge: bar at x 140,
         // designer width 100, button at x 243.
         btnPauseMinimized.Location = new Point(143 + mpbMinimized.Width, 3);
         pbOperationState.Location = new Point(28, 3);
         // Pins the maximum height to the minimum height, so the window can only be resized
         // horizontally, up to 1920 pixels.
         MaximumSize = new Size(1920, MinimumSize.Height);

         // The two 9-pixel items fit together inside the 20-pixel file bar set up by the designer.
         progressRead = new ProgressItem { Height = 9 };
         mpbFile.AddProgress(progressRead);
         progressWrite = new ProgressItem { Height = 9 };
         mpbFile.AddProgress(progressWrite);
         progressAll = new DoubleProgressItem { TextTopPadding = -1 };
         mpbOverall.AddProgress(progressAll);

         progressMinimizedRead = new ProgressItem { Height = 2 };
         mpbMinimized.AddProgress(progressMinimizedRead);
         progressMinimizedWrite = new ProgressItem { Height = 2 };
         mpbMinimized.AddProgress(progressMinimizedWrite);
         progressMinimized = new DoubleProgressItem { TextTopPadding = 0, BorderSides = BorderSides.Right };
         mpbMinimized.AddProgress(progressMinimized);

         #endregion

         // Each label and bar added by this form goes through AddControlToMoveBehaviour; a new
         // control added to the layout needs the same call to behave like these.
         AddControlToMoveBehaviour(lSourceLabel);
         AddControlToMoveBehaviour(lSourcePath);

         AddControlToMoveBehaviour(lReadingLabel);
         AddControlToMoveBehaviour(lCurrentlyReadingFile);

         AddControlToMoveBehaviour(lWritingLabel);
         AddControlToMoveBehaviour(lCurrentlyWritingFile);

         AddControlToMoveBehaviour(lOverallProgressLabel);

         AddControlToMoveBehaviour(mpbFile);
         AddControlToMoveBehaviour(mpbOverall);

         AddControlToMoveBehaviour(lETA);
         AddControlToMoveBehaviour(lETALabel);

         AddControlToMoveBehaviour(lItemsProcessed);
         AddControlToMoveBehaviour(lItemsProcessedLabel);
         AddControlToMoveBehaviour(lItemsToProcess);
         AddControlToMoveBehaviour(lItemToProcessLabel);

         AddControlToMoveBehaviour(mpbMinimized);
      }

      /// <summary>
      /// Chains to the parameterless constructor so the controls exist first. The operation is
      /// stored both in the typed field and in the base Operation property. Translate then replaces
      /// the designer's placeholder texts.
      /// </summary>
      public DataMoveOperationForm( DataMoveOperationBase operation ) :
         this( )
      {
         this.operation = operation;
         Operation = operation;
         lSourcePath.Text = this.FindSourcePath( );
         Translate( );
      }

      /// <summary>
      /// Uses BaseSourceFolder when it is set. Otherwise it starts from the first initial item's
      /// folder and climbs through IDomainService.Convert until each later item's full path starts
      /// with it. Example: C:\a\b\x.txt and C:\a\c\y.txt start at C:\a\b. The second path fails, so
      /// the folder climbs to C:\a, which matches, and C:\a is returned.
      /// </summary>
      private string FindSourcePath()
      {
         var result = Strings.BaseItemCannotFound;

         if ( operation == null )
         {
            return result;
         }

         result = operation.BaseSourceFolder;
         if ( !String.IsNullOrEmpty( result ) )
         {
            return result;
         }

         var initialItemList = operation.Items.InitialItems;
         if ( initialItemList == null || initialItemList.Count < 1 )
         {
            return result;
         }

         var domainService = Services.Get<IDomainService>( );
         var item = initialItemList[0];

         var folder = item.Folder;
         var index = 1;
         while ( !String.IsNullOrEmpty( folder ) && index < initialItemList.Count )
         {
            var path = initialItemList[index].FullPath;
            if ( path.StartsWith( folder ) )
            {
               // index is not reset after climbing, so items already matched are not checked
               // again.
               index++;
               continue;
            }

            item = domainService.Convert( folder );
            folder = item.Folder;
         }

         if ( !String.IsNullOrEmpty( folder ) )
         {
            result = folder;
         }

         return result;
      }

      /// <summary>
      /// Each chained assignment feeds the normal and minimized items the same number. Max is set
      /// before Value in every pair.
      /// </summary>
      protected override void RefreshDisplayData()
      {
         base.RefreshDisplayData( );
         if ( operation == null )
         {
            return;
         }

         progressMinimized.Max = progressAll.Max = operation.OperationProgress.FullSize;
         progressMinimized.Value = progressAll.Value = operation.OperationProgress.ReadSize;
         progressMinimized.Value2 = progressAll.Value2 = operation.OperationProgress.WrittenSize;

         progressMinimizedRead.Max = progressRead.Max = operation.ItemReading.SizeFull;
         progressMinimizedRead.Value = progressRead.Value = operation.ItemReading.SizeReady;
         progressMinimizedWrite.Max = progressWrite.Max = operation.ItemWriting.SizeFull;
         progressMinimizedWrite.Value = progressWrite.Value = operation.ItemWriting.SizeReady;

         // Shows the total item count against the count of done items.
         lItemsToProcess.Text = operation.Items.Count.ToString( );
         lItemsProcessed.Text = operation.Items.DoneItems.Count.ToString( );
         lCurrentlyReadingFile.Text = GetItemWithState( operation.ItemReading );
         lCurrentlyWritingFile.Text = GetItemWithState( operation.ItemWriting );

         lETA.Text = UIControls.Helper.GetFormattedTimeSpan( operation.EstimatedTime );
      }

      protected override void SetFinalResult()
      {
         // Set before the base call so the base places the final result at y 55, the row freed by
         // hiding the reading and writing rows below.
         finalResultLabelTop = 55;
         base.SetFinalResult( );

         lReadingLabel.Visible = lCurrentlyReadingFile.Visible = 
            mpbFile.Visible =
            lWritingLabel.Visible = lCurrentlyWritingFile.Visible =
            false;
      }

      protected override void OnMinimizeButtonClick()
      {
         base.OnMinimizeButtonClick( );

         // Read after the base call, which is where the minimized state changes.
         var minimized = IsMinimized;
         var opFinished = operation != null && operation.State == OperationState.Finished;

         // The per-item rows show only in normal mode while the operation is unfinished. The
         // overall rows show whenever the window is not minimized.
         lCurrentlyReadingFile.Visible = lCurrentlyWritingFile.Visible = lReadingLabel.Visible = lWritingLabel.Visible = mpbFile.Visible = !minimized && !opFinished;
         lETA.Visible = lETALabel.Visible = lOverallProgressLabel.Visible = lSourceLabel.Visible = lSourcePath.Visible = mpbOverall.Visible = !minimized;
         mpbMinimized.Visible = minimized;

         // The state icon moves right in minimized mode to sit next to the compact bar.
         pbOperationState.Location = minimized ? new Point(117, 3) : new Point(28, 3);

         // Restoring a finished operation reapplies the final-result layout, since the line above
         // hid the per-item rows only because of opFinished.
         if ( !minimized && opFinished )
            this.SetFinalResult( );
      }

      /// <summary>
      /// Does nothing while minimized. Closing the group restores the designer height of 239.
      /// Opening it sizes the group to the problem handler plus 20 and pins the window height to
      /// the group's bottom plus 40. It then moves the window back on screen if it would overflow.
      /// </summary>
      private void cgbIssues_ClosedChanged( object sender, EventArgs e )
      {
         if ( IsMinimized )
            return;

         if ( cgbIssues.IsClosed )
         {
            MinimumSize = new Size( 340, 239 );
            MaximumSize = new Size( 1920, 239 );
         }
         else
         {
            cgbIssues.BigSize = new Size(cgbIssues.Width, problemHandler1.Height + 20 );
            MaximumSize = new Size( 1920, cgbIssues.Bottom + 40 );
            MinimumSize = new Size( 340, cgbIssues.Bottom + 40 );
            Location = EnsureWindowIsInScreen( Location );
         }
      }

      private void problemHandler1_Resize( object sender, EventArgs e )
      {
         // Updated even while minimized, so reopening the group uses the current handler height; a
         // handler 238 tall gives a big size 258 tall.
         cgbIssues.BigSize = new Size(cgbIssues.Width, problemHandler1.Height + 20 );

         if ( IsMinimized)
            return;

         if ( !cgbIssues.IsClosed )
         {
            MaximumSize = new Size( 1920, cgbIssues.Bottom + 40 );
            MinimumSize = new Size( 340, cgbIssues.Bottom + 40 );
         }
      }

      #region Private methods

      /// <summary>
      /// valid means the item has a name. Then a format string with a placeholder is chosen and
      /// filled with the name; otherwise a plain string is used. Working, Paused and
      /// WorkingButHasIssues share one format. A null item or an unlisted state yields an empty
      /// string.
      /// </summary>
      private string GetItemWithState(IItemProgress itemProgress)
      {
         var result = String.Empty;
         if ( itemProgress == null )
         {
            return result;
         }
         var valid = !String.IsNullOrEmpty(itemProgress.Name);

         switch (itemProgress.State)
         {
            case OperationState.NotStarted: 
               result = valid ? Strings.ItemNotStartedFormat : Strings.ItemNotStarted;
               break;

            case OperationState.WaitingForMachine: 
               result = valid ? Strings.ItemW4MachineFormat : Strings.ItemW4Machine;
               break;

            case OperationState.Working:
            case OperationState.Paused:
            case OperationState.WorkingButHasIssues:
               result = Strings.ItemWorkingFormat;
               break;

            case OperationState.Finished: 
               result = valid ? Strings.ItemFinishedFormat : Strings.ItemFinished;
               break;

            case OperationState.WaitingForWork: 
               result = valid ? Strings.ItemW4WorkFormat : Strings.ItemW4Work;
               break;

            case OperationState.WaitingForUser: 
               result = valid ? Strings.ItemW4UserFormat : Strings.ItemW4User;
               break;
         }
         if ( valid ) result = String.Format( result, itemProgress.Name );
         return result;
      }

      #endregion

      /// <summary>
      /// The base labels are translated first, then this form's own labels replace the designer's
      /// English text.
      /// </summary>
      public override void Translate()
      {
         base.Translate( );
         this.lSourceLabel.Text = Strings.SourceLabel;
         this.lReadingLabel.Text = Strings.ReadingLabel;
         this.lWritingLabel.Text = Strings.WritingLabel;
         this.lOverallProgressLabel.Text = Strings.OverallProgressLabel;
         this.lETALabel.Text = Strings.ETALabel;
         this.lItemToProcessLabel.Text = Strings.ItemToProcessLabel;
         this.lItemsProcessedLabel.Text = Strings.ItemsProcessedLabel;
      }

      /// <summary>
      /// Disposes the designer container before the base releases the form.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && ( this.components != null ) )
         {
            this.components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Designer generated code

      /// <summary>
      /// Also repositions controls inherited from the base: the elapsed-time row, the buttons and
      /// the issues group. Each SetChildIndex(…, 0) brings a control to the front, so the last one,
      /// pbOperationState, ends up topmost.
      /// </summary>
      private void InitializeComponent()
      {
         this.mpbFile = new MultiProgressBar();
         this.mpbOverall = new MultiProgressBar();
         this.lSourceLabel = new System.Windows.Forms.Label();
         this.lSourcePath = new System.Windows.Forms.Label();
         this.lCurrentlyReadingFile = new System.Windows.Forms.Label();
         this.lReadingLabel = new System.Windows.Forms.Label();
         this.lCurrentlyWritingFile = new System.Windows.Forms.Label();
         this.lWritingLabel = new System.Windows.Forms.Label();
         this.lOverallProgressLabel = new System.Windows.Forms.Label();
         this.lETALabel = new System.Windows.Forms.Label();
         this.lETA = new System.Windows.Forms.Label();
         this.mpbMinimized = new MultiProgressBar();
         this.lItemToProcessLabel = new System.Windows.Forms.Label();
         this.lItemsToProcess = new System.Windows.Forms.Label();
         this.lItemsProcessedLabel = new System.Windows.Forms.Label();
         this.lItemsProcessed = new System.Windows.Forms.Label();
         this.cgbIssues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).BeginInit();
         this.SuspendLayout();
         // 
         // lElapsedTimeLabel
         // 
         this.lElapsedTimeLabel.Location = new System.Drawing.Point(176, 118);
         // 
         // lElapsedTime
         // 
         this.lElapsedTime.Location = new System.Drawing.Point(244, 118);
         // 
         // cgbIssues
         // 
         this.cgbIssues.BigSize = new System.Drawing.Size(374, 259);
         this.cgbIssues.Location = new System.Drawing.Point(14, 176);
         this.cgbIssues.Size = new System.Drawing.Size(374, 20);
         this.cgbIssues.SmallSize = new System.Drawing.Size(374, 20);
         this.cgbIssues.ClosedChanged += new System.EventHandler(this.cgbIssues_ClosedChanged);
         // 
         // problemHandler1
         // 
         this.problemHandler1.Size = new System.Drawing.Size(374, 238);
            this.problemHandler1.Resize += new System.EventHandler(this.problemHandler1_Resize);
         // 
         // btnCancel
         // 
         this.btnCancel.Location = new System.Drawing.Point(12, 209);
         // 
         // btnPause
         // 
         this.btnPause.Location = new System.Drawing.Point(153, 209);
         // 
         // btnHide
         // 
         this.btnHide.Location = new System.Drawing.Point(313, 209);
         // 
         // mpbFile
         // 
         this.mpbFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right;
         this.mpbFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mpbFile.Location = new System.Drawing.Point(12, 71);
         this.mpbFile.Name = "mpbFile";
         this.mpbFile.Size = new System.Drawing.Size(376, 20);
         this.mpbFile.TabIndex = 0;
         // 
         // mpbOverall
         // 
         this.mpbOverall.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right;
         this.mpbOverall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mpbOverall.Location = new System.Drawing.Point(12, 134);
         this.mpbOverall.Name = "mpbOverall";
         this.mpbOverall.Size = new System.Drawing.Size(376, 20);
         this.mpbOverall.TabIndex = 1;
         // 
         // lSourceLabel
         // 
         this.lSourceLabel.AutoSize = true;
         this.lSourceLabel.BackColor = System.Drawing.Color.Transparent;
         this.lSourceLabel.ForeColor = System.Drawing.Color.Black;
         this.lSourceLabel.Location = new System.Drawing.Point(12, 31);
         this.lSourceLabel.Name = "lSourceLabel";
         this.lSourceLabel.Size = new System.Drawing.Size(44, 13);
         this.lSourceLabel.TabIndex = 2;
         this.lSourceLabel.Text = "Source:";
         // 
         // lSourcePath
         // 
         this.lSourcePath.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right;
         this.lSourcePath.AutoEllipsis = true;
         this.lSourcePath.BackColor = System.Drawing.Color.Transparent;
         this.lSourcePath.ForeColor = System.Drawing.Color.Black;
         this.lSourcePath.Location = new System.Drawing.Point(62, 31);
         this.lSourcePath.Name = "lSourcePath";
         this.lSourcePath.Size = new System.Drawing.Size(326, 13);
         this.lSourcePath.TabIndex = 3;
         this.lSourcePath.Text = "c:\\blahhh";
         // 
         // lCurrentlyReadingFile
         // 
         this.lCurrentlyReadingFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right;
         this.lCurrentlyReadingFile.AutoEllipsis = true;
         this.lCurrentlyReadingFile.BackColor = System.Drawing.Color.Transparent;
         this.lCurrentlyReadingFile.ForeColor = System.Drawing.Color.Black;
         this.lCurrentlyReadingFile.Location = new System.Drawing.Point(62, 55);
         this.lCurrentlyReadingFile.Name = "lCurrentlyReadingFile";
         this.lCurrentlyReadingFile.Size = new System.Drawing.Size(326, 13);
         this.lCurrentlyReadingFile.TabIndex = 5;
         this.lCurrentlyReadingFile.Text = "c:\\blahh\\blahh.txt";
         // 
         // lReadingLabel
         // 
         this.lReadingLabel.AutoSize = true;
         this.lReadingLabel.BackColor = System.Drawing.Color.Transparent;
         this.lReadingLabel.ForeColor = System.Drawing.Color.Black;
         this.lReadingLabel.Location = new System.Drawing.Point(12, 55);
         this.lReadingLabel.Name = "lReadingLabel";
         this.lReadingLabel.Size = new System.Drawing.Size(50, 13);
         this.lReadingLabel.TabIndex = 4;
         this.lReadingLabel.Text = "Reading:";
         // 
         // lCurrentlyWritingFile
         // 
         this.lCurrentlyWritingFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right;
         this.lCurrentlyWritingFile.AutoEllipsis = true;
         this.lCurrentlyWritingFile.BackColor = System.Drawing.Color.Transparent;
         this.lCurrentlyWritingFile.ForeColor = System.Drawing.Color.Black;
         this.lCurrentlyWritingFile.Location = new System.Drawing.Point(62, 94);
         this.lCurrentlyWritingFile.Name = "lCurrentlyWritingFile";
         this.lCurrentlyWritingFile.Size = new System.Drawing.Size(326, 13);
         this.lCurrentlyWritingFile.TabIndex = 7;
         this.lCurrentlyWritingFile.Text = "d:\\blahh\\blahh.txt";
         // 
         // lWritingLabel
         // 
         this.lWritingLabel.AutoSize = true;
         this.lWritingLabel.BackColor = System.Drawing.Color.Transparent;
         this.lWritingLabel.ForeColor = System.Drawing.Color.Black;
         this.lWritingLabel.Location = new System.Drawing.Point(12, 94);
         this.lWritingLabel.Name = "lWritingLabel";
         this.lWritingLabel.Size = new System.Drawing.Size(43, 13);
         this.lWritingLabel.TabIndex = 6;
         this.lWritingLabel.Text = "Writing:";
         // 
         // lOverallProgressLabel
         // 
         this.lOverallProgressLabel.AutoSize = true;
         this.lOverallProgressLabel.BackColor = System.Drawing.Color.Transparent;
         this.lOverallProgressLabel.ForeColor = System.Drawing.Color.Black;
         this.lOverallProgressLabel.Location = new System.Drawing.Point(12, 118);
         this.lOverallProgressLabel.Name = "lOverallProgressLabel";
         this.lOverallProgressLabel.Size = new System.Drawing.Size(86, 13);
         this.lOverallProgressLabel.TabIndex = 8;
         this.lOverallProgressLabel.Text = "Overall progress:";
         // 
         // lETALabel
         // 
            this.lETALabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
         this.lETALabel.AutoSize = true;
         this.lETALabel.BackColor = System.Drawing.Color.Transparent;
         this.lETALabel.ForeColor = System.Drawing.Color.Black;
         this.lETALabel.Location = new System.Drawing.Point(309, 118);
         this.lETALabel.Name = "lETALabel";
         this.lETALabel.Size = new System.Drawing.Size(31, 13);
         this.lETALabel.TabIndex = 14;
         this.lETALabel.Text = "ETA:";
         // 
         // lETA
         // 
            this.lETA.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
         this.lETA.AutoSize = true;
         this.lETA.BackColor = System.Drawing.Color.Transparent;
         this.lETA.ForeColor = System.Drawing.Color.Black;
         this.lETA.Location = new System.Drawing.Point(339, 118);
         this.lETA.Name = "lETA";
         this.lETA.Size = new System.Drawing.Size(49, 13);
         this.lETA.TabIndex = 15;
         this.lETA.Text = "00:00:00";
         // 
         // mpbMinimized
         // 
         this.mpbMinimized.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mpbMinimized.Location = new System.Drawing.Point(288, 31);
         this.mpbMinimized.Name = "mpbMinimized";
         this.mpbMinimized.Size = new System.Drawing.Size(100, 20);
         this.mpbMinimized.TabIndex = 16;
         this.mpbMinimized.Visible = false;
         // 
         // lItemToProcessLabel
         // 
         this.lItemToProcessLabel.AutoSize = true;
         this.lItemToProcessLabel.BackColor = System.Drawing.Color.Transparent;
         this.lItemToProcessLabel.ForeColor = System.Drawing.Color.Black;
         this.lItemToProcessLabel.Location = new System.Drawing.Point(12, 157);
         this.lItemToProcessLabel.Name = "lItemToProcessLabel";
         this.lItemToProcessLabel.Size = new System.Drawing.Size(87, 13);
         this.lItemToProcessLabel.TabIndex = 19;
         this.lItemToProcessLabel.Text = "Items to process:";
         // 
         // lItemsToProcess
         // 
         this.lItemsToProcess.AutoSize = true;
         this.lItemsToProcess.BackColor = System.Drawing.Color.Transparent;
         this.lItemsToProcess.ForeColor = System.Drawing.Color.Black;
         this.lItemsToProcess.Location = new System.Drawing.Point(99, 157);
         this.lItemsToProcess.Name = "lItemsToProcess";
         this.lItemsToProcess.Size = new System.Drawing.Size(13, 13);
         this.lItemsToProcess.TabIndex = 20;
         this.lItemsToProcess.Text = "0";
         // 
         // lItemsProcessedLabel
         // 
            this.lItemsProcessedLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
         this.lItemsProcessedLabel.AutoSize = true;
         this.lItemsProcessedLabel.BackColor = System.Drawing.Color.Transparent;
         this.lItemsProcessedLabel.ForeColor = System.Drawing.Color.Black;
         this.lItemsProcessedLabel.Location = new System.Drawing.Point(258, 157);
         this.lItemsProcessedLabel.Name = "lItemsProcessedLabel";
         this.lItemsProcessedLabel.Size = new System.Drawing.Size(87, 13);
         this.lItemsProcessedLabel.TabIndex = 21;
         this.lItemsProcessedLabel.Text = "Items processed:";
         // 
         // lItemsProcessed
         // 
            this.lItemsProcessed.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
         this.lItemsProcessed.AutoSize = true;
         this.lItemsProcessed.BackColor = System.Drawing.Color.Transparent;
         this.lItemsProcessed.ForeColor = System.Drawing.Color.Black;
         this.lItemsProcessed.Location = new System.Drawing.Point(345, 157);
         this.lItemsProcessed.Name = "lItemsProcessed";
         this.lItemsProcessed.Size = new System.Drawing.Size(13, 13);
         this.lItemsProcessed.TabIndex = 22;
         this.lItemsProcessed.Text = "0";
         // 
         // DataMoveOperationForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(400, 239);
         this.Controls.Add(this.lItemsProcessed);
         this.Controls.Add(this.lItemsProcessedLabel);
         this.Controls.Add(this.lItemsToProcess);
         this.Controls.Add(this.lItemToProcessLabel);
         this.Controls.Add(this.mpbMinimized);
         this.Controls.Add(this.lETA);
         this.Controls.Add(this.lETALabel);
         this.Controls.Add(this.lOverallProgressLabel);
         this.Controls.Add(this.lCurrentlyWritingFile);
         this.Controls.Add(this.lWritingLabel);
         this.Controls.Add(this.lCurrentlyReadingFile);
         this.Controls.Add(this.lReadingLabel);
         this.Controls.Add(this.lSourcePath);
         this.Controls.Add(this.lSourceLabel);
         this.Controls.Add(this.mpbOverall);
         this.Controls.Add(this.mpbFile);
         this.MaximumSize = new System.Drawing.Size(1920, 239);
         this.MinimizedSize = new System.Drawing.Size(340, 26);
         this.MinimumSize = new System.Drawing.Size(340, 239);
         this.Name = "DataMoveOperationForm";
         this.Opacity = 0.9D;
         this.Text = "OperationProgressForm";
         this.Controls.SetChildIndex(this.mpbFile, 0);
         this.Controls.SetChildIndex(this.mpbOverall, 0);
         this.Controls.SetChildIndex(this.lSourceLabel, 0);
         this.Controls.SetChildIndex(this.lSourcePath, 0);
         this.Controls.SetChildIndex(this.btnHide, 0);
         this.Controls.SetChildIndex(this.btnCancel, 0);
         this.Controls.SetChildIndex(this.btnPause, 0);
         this.Controls.SetChildIndex(this.lReadingLabel, 0);
         this.Controls.SetChildIndex(this.lCurrentlyReadingFile, 0);
         this.Controls.SetChildIndex(this.lWritingLabel, 0);
         this.Controls.SetChildIndex(this.cgbIssues, 0);
         this.Controls.SetChildIndex(this.lCurrentlyWritingFile, 0);
         this.Controls.SetChildIndex(this.lOverallProgressLabel, 0);
         this.Controls.SetChildIndex(this.lETALabel, 0);
         this.Controls.SetChildIndex(this.lETA, 0);
         this.Controls.SetChildIndex(this.mpbMinimized, 0);
         this.Controls.SetChildIndex(this.lElapsedTimeLabel, 0);
         this.Controls.SetChildIndex(this.lElapsedTime, 0);
         this.Controls.SetChildIndex(this.lItemToProcessLabel, 0);
         this.Controls.SetChildIndex(this.lItemsToProcess, 0);
         this.Controls.SetChildIndex(this.lItemsProcessedLabel, 0);
         this.Controls.SetChildIndex(this.lItemsProcessed, 0);
         this.Controls.SetChildIndex(this.btnPauseMinimized, 0);
         this.Controls.SetChildIndex(this.pbOperationState, 0);
         this.cgbIssues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbOperationState)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
