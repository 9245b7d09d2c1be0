namespace EvteVia.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Engine;
    using Engine.Operations;

    using UIControls;
    using UIControls.Animation;
    using UIControls.Operation;
    using UIControls.Operation.Options;
    using UIControls.OperationUI;
    using UIControls.ToolStrips.CustomItems;

    #region Operation Display Helper

    /// <summary>
    /// Operation display helper to drive with several operation control elements.
    /// </summary>
    internal sealed class OperationDisplayHelper
    {
        /// <summary>
        /// Operation user interface item.
        /// </summary>
        private readonly ToolStripOperationDropDownButton tsddbOperations;

        /// <summary>
        /// Operation running animation.
        /// </summary>
        private ToolStripItemImageAnimation operationRunningAnimation;

        /// <summary>
        /// Thread safe object protector.
        /// </summary>
        private readonly object lockObject = new object();

        /// <summary>
        /// List of operation.
        /// </summary>
        private Dictionary<OperationBase, ToolStripOperationItem> operations =
            new Dictionary<OperationBase, ToolStripOperationItem>();

        /// <summary>
        /// Dropdown opened flag.
        /// </summary>
        private bool isDDOpened = false;

        /// <summary>
        /// Operation state refresh timer.
        /// </summary>
        private Timer operationStateRefreshTimer = new Timer();

        /// <summary>
        /// Do operation button setup flag.
        /// </summary>
        private bool doButtonSetup = false;

        /// <summary>
        /// Operation display helper.
        /// </summary>
        public OperationDisplayHelper(ToolStripOperationDropDownButton tsddbOperations)
        {
            // Every handler and the timer tick use this button and its Owner strip, so Owner must
            // be set before this helper is built.
            this.tsddbOperations = tsddbOperations;

            // control setup
            tsddbOperations.DropDown.AutoSize = false;
            // Opening and closing are tracked so that items added or removed while the list is
            // open can resize it at once.
            tsddbOperations.DropDownOpened += this.tsddbOperations_DropDownOpened;
            tsddbOperations.DropDownClosed += this.tsddbOperations_DropDownClosed;

            // operation running value animation
            this.operationRunningAnimation = new ToolStripItemImageAnimation(
                (ToolStrip)tsddbOperations.Owner, tsddbOperations, Resources.Animations.GearAnimation)
                {
                    AnimationType = AnimationType.Endless_Restarting
                };
            
            // Operation events can arrive on worker threads. They only set doButtonSetup, and this
            // 100 ms UI-thread tick applies the button refresh, so many events in one interval
            // cause a single refresh.
            this.operationStateRefreshTimer.Interval = 100;
            this.operationStateRefreshTimer.Tick += this.OperationRefreshState_Tick;
            this.operationStateRefreshTimer.Enabled = true;

            // registering on operation events
            IOperationService operations = Services.Get<IOperationService>();

            // These handlers stay attached until Cleanup runs. Cleanup must be called before the
            // form closes, or the service keeps this helper alive and keeps calling into disposed
            // controls.
            operations.Started += this.OperationService_Started;
            operations.StateChanged += this.OperationService_StateChanged;
            operations.Finished += this.OperationService_Finished;
        }

        #region Control Events

        private void tsddbOperations_DropDownOpened(object sender, EventArgs e)
        {
            // An empty list is not resized or marked open, so SetDropDownSize never runs with zero
            // items.
            if (this.tsddbOperations.DropDownItems.Count > 0)
            {
                // set drop dow size
                this.SetDropDownSize();

                this.isDDOpened = true;
            }
        }

        private void tsddbOperations_DropDownClosed(object sender, EventArgs e)
        {
            this.isDDOpened = false;
        }

        #endregion

        #region Operation Events

        /// <summary>
        /// Operation is started.
        /// </summary>
        private void OperationService_Started(OperationBase operation, OperationResultEventArgs arg)
        {
            // Operations without appearance options, or that ask not to be listed, get no menu
            // item and no dictionary entry. Their later state and finish events are ignored.
            OperationAppearanceBase operationAppearance = operation.Options.Get<OperationAppearanceBase>();

            if (operationAppearance == null)
            {
                return;
            }

            if (!operationAppearance.GetShowInOperationList(operation))
            {
                return;
            }

            // add operation to menu
            ToolStripOperationItem ddOperation = new ToolStripOperationItem(operation);
            ddOperation.Click += this.OperationTSItem_Click;
            // The item is added on the UI thread through Invoke before the dictionary entry
            // exists, so a state change arriving in between finds no entry and is skipped.
            this.AddDDItem(ddOperation);
            
            // add operation to operation list
            lock (this.lockObject)
            {
                // Dictionary.Add throws ArgumentException if the same operation instance raises
                // Started twice without finishing.
                this.operations.Add(operation, ddOperation);
            }

            // Only the flag is set here; the tick on the UI thread does the button refresh.
            this.doButtonSetup = true;

            // check operation options
            this.CheckOperationOptions(operation);
        }

        /// <summary>
        /// Operation state is changed.
        /// </summary>
        private void OperationService_StateChanged(OperationBase operation, OperationResultEventArgs arg)
        {
            // refresh current operation data
            ToolStripOperationItem ddOperation = null;

            // The lookup happens under the lock, but invalidation happens outside it, because
            // SafeInvalidate may block on Invoke.
            lock (this.lockObject)
            {
                if (this.operations.ContainsKey(operation))
                {
                    ddOperation = this.operations[operation];
                }
            }
                
            if (ddOperation == null)
            {
                return;
            }

            this.SafeInvalidate(ddOperation);

            this.doButtonSetup = true;

            // check to show operation progress when executing

            if (arg.State == OperationState.Working || arg.State == OperationState.WaitingForUser)
            {
                // An operation that moves to Working or waits for the user gets its progress form
                // shown pinned and not minimized. An existing form is reused and focused.
                this.ShowOperationForm(operation, true, false);
            }
        }

        /// <summary>
        /// Operation has finished.
        /// </summary>
        private void OperationService_Finished(OperationBase operation, OperationResultEventArgs arg)
        {
            // remove from operation list
            ToolStripOperationItem ddOperation;
            lock (this.lockObject)
            {
                // Only the dictionary entry is removed, which drops the operation from
                // CountWorking. The menu item stays listed until the tick removes it after its
                // timeout.
                if (this.operations.ContainsKey(operation))
                {
                    ddOperation = this.operations[operation];
                    this.operations.Remove(operation);
                }
            }

            this.doButtonSetup = true;
        }

        #endregion

        #region Operation DropDown Button Events

        /// <summary>
        /// Operation item has clicked.
        /// </summary>
        private void OperationTSItem_Click(object sender, EventArgs e)
        {
            if (sender != null && sender is ToolStripOperationItem)
            {
                this.ShowOperationForm(((ToolStripOperationItem)sender).Operation, true, false);
            }
        }

        #endregion

        /// <summary>
        /// Operation refresh state timer tick.
        /// </summary>
        private void OperationRefreshState_Tick(object sender, EventArgs e)
        {
            // refresh button setup if it is necessary
            if (this.doButtonSetup)
            {
                this.SetDDOperationsButtonCore();
                this.doButtonSetup = false;
            }

            lock (this.lockObject)
            {
                // The index advances only when no item was removed, because removing an item
                // shifts the following items down one place.
                for (int i = 0; i < this.tsddbOperations.DropDownItems.Count; )
                {
                    // update progress
                    ToolStripOperationItem item = this.tsddbOperations.DropDownItems[i] as ToolStripOperationItem;
                    if (item == null)
                    {
                        i++;
                        continue;
                    }

                    // remove item
                    if (item.Operation.FinishTime < DateTime.Now)
                    {
                        // An item is removed once it has been finished for longer than its
                        // TimeOutLength. For example, with FinishTime 10:00:00 and a 5 s timeout,
                        // it goes away on the first tick after 10:00:05.
                        if (item.Operation.FinishTime < DateTime.Now - item.TimeOutLength)
                        {
                            this.RemoveDDItem(item);
                            continue;
                        }
                    }

                    i++;

                    // Every remaining item is repainted on each tick, so its progress display
                    // follows the operation without needing state events.
                    item.Invalidate();
                }
            }
        }
        
        #region Drop Down Operation List Element Support

        /// <summary>
        /// Safe item invalidation.
        /// </summary>
        private void SafeInvalidate(ToolStripOperationItem tsiOperation)
        {
            // do nothing when ui is closing
            if (this.tsddbOperations.Owner.IsDisposed
                || Engine.Life.Instance.State == Engine.Life.StateEnum.Shutdown)
            {
                return;
            }

            // Invoke blocks the calling worker thread until the UI thread has painted the item.
            if (this.tsddbOperations.Owner.InvokeRequired)
            {
                this.tsddbOperations.Owner.Invoke(new MethodInvoker(() =>
                    {
                        tsiOperation.Invalidate();
                    }));
            }
            else
            {
                tsiOperation.Invalidate();
            }
        }

        /// <summary>
        /// Set drop down item size.
        /// </summary>
        private void SetDropDownSize()
        {
            // calculate
            if (this.tsddbOperations.Owner.InvokeRequired)
            {
                this.tsddbOperations.Owner.Invoke(new MethodInvoker(() =>
                    {
                        this.SetDropDownSize();
                    }));
            }
            else
            {
                // The height starts with the vertical padding and adds each visible item. For
                // example, padding 4 plus three items 22 high gives 70.
                int height = this.tsddbOperations.DropDown.Padding.Vertical;
                int width = 0;
                lock (this.lockObject)
                {
                    for (int i = 0; i < this.tsddbOperations.DropDownItems.Count; i++)
                    {
                        ToolStripItem item = this.tsddbOperations.DropDownItems[i];
                        if (item.Visible)
                        {
                            width = Math.Max(width, item.Width);
                            height += item.Height;
                        }
                    }
                }

                this.tsddbOperations.DropDown.Size = new Size(width, height);
                // The top is moved above the button by the full height, so the list opens upward
                // from the status bar.
                this.tsddbOperations.DropDown.Top = this.tsddbOperations.Owner.PointToScreen(
                    this.tsddbOperations.Bounds.Location).Y - height;
            }
        }

        /// <summary>
        /// Add new drop down operation item.
        /// </summary>
        private void AddDDItem(ToolStripOperationItem tsiOperation)
        {
            // check if it is started from the ui thread
            if (this.tsddbOperations.Owner.InvokeRequired)
            {
                this.tsddbOperations.Owner.Invoke(new MethodInvoker(() =>
                    {
                        this.AddDDItem(tsiOperation);
                    }));
            }
            else
            {
                // add control item
                lock (this.lockObject)
                {
                    // The same lock guards the item collection as the timer loop, so items are not
                    // added while the tick is iterating.
                    this.tsddbOperations.DropDownItems.Add(tsiOperation);
                }

                // strech drop down when it is dropped down
                if (this.isDDOpened)
                {
                    // An open list is grown at once; a closed one is sized when it next opens.
                    this.SetDropDownSize();
                }
            }
        }

        /// <summary>
        /// Remove drop down operation item.
        /// </summary>
        private void RemoveDDItem(ToolStripOperationItem tsiOperation)
        {
            // check if it is started from the ui thread
            if (this.tsddbOperations.Owner.InvokeRequired)
            {
                this.tsddbOperations.Owner.Invoke(new MethodInvoker(() =>
                    {
                        this.RemoveDDItem(tsiOperation);
                    }));
            }
            else
            {
                // detach from click event
                tsiOperation.Click -= this.OperationTSItem_Click;

                // remove from item collection
                this.tsddbOperations.DropDownItems.Remove(tsiOperation);

                // do button updating at the next update
                this.doButtonSetup = true;

                // make smaller drop down size when it is dropped down
                if (this.isDDOpened)
                {
                    // An open list shrinks at once after an item is removed.
                    this.SetDropDownSize();
                }
            }
        }

        /// <summary>
        /// Set operations button.
        /// </summary>        
        private void SetDDOperationsButtonCore()
        {
            ToolStrip ts = this.tsddbOperations.Owner;

            if (ts == null)
            {
                return;
            }

            int workCount = 0;
            int operationsCount = 0;
            IAnimationService animationService = Services.Get<IAnimationService>();

            lock (this.lockObject)
            {
                // get number of working operations
                workCount = this.CountWorking;

                // get number of operations in operation list
                operationsCount = this.tsddbOperations.DropDownItems.Count;

                // refresh image

                if (workCount > 0)
                {
                    // The animation runs while at least one listed operation is working. Otherwise
                    // the still or disabled gear image is shown.
                    animationService.StartAnimation(this.operationRunningAnimation);
                }
                else
                {
                    animationService.StopAnimation(this.operationRunningAnimation);
                }

                if (operationsCount < 1)
                {
                    this.tsddbOperations.Image = Resources.Images.GearDisabled;
                    // With no items left, the list is closed and the button shows the disabled
                    // gear.
                    this.tsddbOperations.HideDropDown();
                }
                else
                {
                    if (!animationService.IsAnimating(this.operationRunningAnimation))
                    {
                        this.tsddbOperations.Image = Resources.Images.GearStill;
                    }
                }
            }

            // resize button to prevent many resizing of the main menu and status strip
            if (operationsCount > 9 && workCount > 9)
            {
                // The button is widened only when both counts have two or more digits, so status
                // strip layout changes as rarely as possible.
                this.tsddbOperations.Width = 75;
            }
            else
            {
                this.tsddbOperations.Width = 70;
            }
            
            // set number of operations on the dropdown button
            this.tsddbOperations.SetCounts(workCount, operationsCount);
        }
        #endregion Drop Down Operation List Element Support

        #region Operation Form Support

        /// <summary>
        /// Show operation form.
        /// </summary>
        private void ShowOperationForm(OperationBase operation, bool isPinned, bool isMinimized)
        {
            IWindowService windowService = Services.Get<IWindowService>();
            MainForm mainForm = windowService.GetWindow<MainForm>();

            if (mainForm.InvokeRequired)
            {
                // Forms must be created and shown on the main form's UI thread, so calls from
                // other threads are re-entered through Invoke.
                mainForm.Invoke(new MethodInvoker(() =>
                {
                    this.ShowOperationForm(operation, isPinned, isMinimized);
                }));
            }
            else
            {
                // An existing progress form for this operation is reused. If the factory has no
                // form for the operation, nothing is shown.
                OperationProgressFormBase progressForm = windowService.GetProgressFormByOperation(operation);
                if (progressForm == null)
                {
                    progressForm = OperationFormFactory.GetFormForOperation(operation);
                    if (progressForm == null)
                    {
                        return;
                    }
                }

                // setup window view state
                progressForm.IsPinned = isPinned;
                progressForm.IsMinimized = isMinimized;

                // Set the initial active state of this control, because
                // pinned will forget its state!
                progressForm.SetInitialActiveState(!isMinimized);

                if (!progressForm.Visible)
                {
                    // find a location
                    if (isMinimized)
                    {
                        windowService.FindNonDisturbingLocation(progressForm);
                    }
                    else
                    {
                        progressForm.StartPosition = FormStartPosition.CenterParent;
                    }

                    // Showing the form with mainForm as owner keeps it above the main window. A
                    // form that is already visible is only focused.
                    progressForm.Show(mainForm);
                }
                else
                {
                    progressForm.Focus();
                }
            }
        }

        /// <summary>
        /// Apply operation options, look at flags if progress window needed to be shown.
        /// </summary>
        private void CheckOperationOptions(OperationBase operation)
        {
            OperationPresentationOptions options = operation.Options.Get<OperationPresentationOptions>();
            if (options != null)
            {
                // Display, pinning and minimizing of the progress form all come from the
                // operation's own presentation options.
                if (options.DisplayOperationProgressForm)
                {
                    this.ShowOperationForm(
                        operation, options.PinOperationProgressForm, options.MinimizeOperationProgressForm);
                }
            }
        }

        #endregion Operation Form Support

        #region Properties
        
        /// <summary>
        /// Count of all operation.
        /// </summary>
        public int CountAll
        {
            get
            {
                return this.operations.Count;
            }
        }
        
        /// <summary>
        /// Count of working operation.
        /// </summary>
        public int CountWorking
        {
            get 
            { 
                int result = 0;

                // Iteration holds the lock because operation events modify the dictionary from
                // other threads.
                lock (this.lockObject)
                {
                    foreach (var pair in this.operations)
                    {
                        if (pair.Key.IsWorking)
                        {
                            result++;
                        }
                    }
                }

                return result;
            }
        }

        #endregion Properties

        #region Cleanup

        /// <summary>
        /// Cleanup everything before close.
        /// </summary>
        public void Cleanup()
        {
            // stop progress update
            this.operationStateRefreshTimer.Tick -= this.OperationRefreshState_Tick;
            // The Tick handler is detached before the timer stops, so no further refresh runs
            // during shutdown.
            this.operationStateRefreshTimer.Stop();
            
            // detach from operation events
            IOperationService operations = Services.Get<IOperationService>();
            operations.Started -= this.OperationService_Started;
            operations.StateChanged -= this.OperationService_StateChanged;
            operations.Finished -= this.OperationService_Finished;

            // make sure that the animation is stopped
            IAnimationService animationService = Services.Get<IAnimationService>();
            // Stopping the animation here stops it even if operations are still working at close.
            animationService.StopAnimation(this.operationRunningAnimation);
        }

        #endregion Cleanup
    }
    #endregion Operation Display Helper
}
