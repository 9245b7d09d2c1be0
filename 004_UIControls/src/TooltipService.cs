using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using UIControls.Properties;
using UIControls.Tooltip;
using System.Threading;
using Engine;

namespace UIControls
{
    /// <summary>
    /// tooltip service used to show non-modal popup windows
    /// </summary>
    internal sealed class TooltipService : ITooltipService
    {
        #region -- local variables --

        /// <summary>
        /// object for blocking purposes
        /// </summary>
        private object lockObject = new object();
        /// <summary>
        /// dictionary holding owner control and its corresponding tooltip
        /// </summary>
        private Dictionary<TooltipSettings, TooltipForm> tooltips = new Dictionary<TooltipSettings, TooltipForm>();
        /// <summary>
        /// timer to check visibility of tooltips or close them if time is out
        /// </summary>
        private System.Windows.Forms.Timer timer;

        #endregion

        #region -- constructor --

        /// <summary>
        /// constructor for tooltip service
        /// </summary>
        internal TooltipService()
        {
            // register various notification method this service is interested in
            RegisterNotificationMethods();
            // create timer form hide checker
            this.timer = new System.Windows.Forms.Timer();
            this.timer.Interval = 100;
            this.timer.Tick += new EventHandler(timer_Tick);
        }

        #endregion

        #region -- ITooltipService interface implementation --

        /// <summary>
        /// show tooltip for control with specified tooltip item
        /// </summary>
        /// <param name="control">control</param>
        /// <param name="item">item to display</param>
        public void ShowTooltip(Control control, TooltipItemBase item)
        {
            this.ShowTooltip( new TooltipSettings(control), item );
        }

        /// <summary>
        /// show tooltip for control with specified range of tooltip items
        /// </summary>
        /// <param name="control">control</param>
        /// <param name="items">items to show</param>
        public void ShowTooltip(Control control, TooltipItemBase[] items)
        {
            this.ShowTooltip( new TooltipSettings(control), items );
        }

        /// <summary>
        /// show tooltip using specified settings
        /// </summary>
        /// <param name="settings">Tooltip settings</param>
        /// <param name="item">item to display</param>
        public void ShowTooltip(TooltipSettings settings, TooltipItemBase item)
        {
            this.ShowTooltip( settings, new TooltipItemBase[] { item } );
        }

        /// <summary>
        /// show tooltip using specified settings
        /// </summary>
        /// <param name="settings">Tooltip settings</param>
        /// <param name="items">items to show</param>
        public void ShowTooltip(TooltipSettings settings, TooltipItemBase[] items)
        {
            if ( settings == null || settings.Control == null )
                return;
            if ( settings.Control.IsDisposed || !settings.Control.Visible )
                return;
            if ( items == null || items.Length < 1 )
                return;

            Form owner = settings.Control.TopLevelControl as Form;
            if ( owner == null )
                return;

            if ( owner.InvokeRequired )
            {
                // Marshals onto the owner form's UI thread and blocks until done; the form, its
                // handlers and the timer must be created and touched only from that thread.
                owner.Invoke( (MethodInvoker)delegate { this.ShowTooltip(settings, items); } );
            }
            else
            {
                // dismiss previous tooltip for control
                lock ( this.lockObject )
                {
                    // Only one tooltip is kept per settings key, so showing again for the same
                    // settings first closes the earlier form and detaches its handlers.
                    if ( this.tooltips.ContainsKey( settings ) )
                        this.HideTooltip( settings );
                }

                // create tooltip form
                TooltipForm tooltip = new TooltipForm( settings );
                tooltip.Width = settings.Width;
                tooltip.Appearance = ToolTipAppearance.Get();
                tooltip.AddItemRange( items );
                tooltip.UpdateBounds( false );
                // The handler is attached on every show, so one form may carry it several times;
                // each close and each HideTooltip detaches one copy.
                owner.FormClosed += new FormClosedEventHandler( OwnerForm_FormClosed );
                if ( (settings.HidingType & HidingType.RelatedControlLooseFocus) == HidingType.RelatedControlLooseFocus )
                    settings.Control.LostFocus += new EventHandler( OwnerControl_LostFocus );
                if ( (settings.HidingType & HidingType.MouseOff) == HidingType.MouseOff )
                {
                    // Both the control and the tooltip form watch MouseLeave, so moving from the
                    // control onto the tooltip does not hide it until the pointer has left the
                    // control's area too.
                    settings.Control.MouseLeave += new EventHandler( OwnerControl_MouseLeave );
                    settings.Control.MouseMove += new MouseEventHandler( OwnerControl_MouseMove );
                    tooltip.MouseLeave += new EventHandler( tooltip_MouseLeave );
                }
                lock ( this.lockObject )
                {
                    // The form is registered only after all handlers are attached, so a handler
                    // that fires during Show can already find it in the dictionary.
                    this.tooltips.Add( settings, tooltip );
                }
                // Passing the owner keeps the tooltip above its form and lets it close together
                // with the form.
                tooltip.Show( owner );
                // start the timer
                if ( !this.timer.Enabled )
                    this.timer.Start();
            }
        }

        /// <summary>
        /// hide tooltip shown for specified tooltip settings
        /// </summary>
        /// <param name="settings">tooltip settings</param>
        public void HideTooltip(TooltipSettings settings)
        {
            if ( settings == null )
                return;

            // Unlike ShowTooltip, this dereferences settings.Control without a null check, so a
            // settings object with no control must not be passed here.
            if ( settings.Control.InvokeRequired )
            {
                settings.Control.Invoke( (MethodInvoker)delegate { this.HideTooltip(settings); } );
            }
            else
            {
                lock( this.lockObject )
                {
                    if ( !this.tooltips.ContainsKey( settings ) )
                        return;
                    TooltipForm tooltip = this.tooltips[settings];
                    // close and dispose tooltip
                    tooltip.ClearItems();
                    // The entry is removed after Close, inside the lock; callers that hold the
                    // lock while enumerating must collect keys first, as the handlers below do.
                    tooltip.Close();
                    // remove from dictionary
                    this.tooltips.Remove( settings );
                    // remove all handlers
                    Control control = settings.Control;
                    // Only the handlers attached for this tooltip's HidingType are removed, so
                    // other tooltips on the same control keep theirs.
                    if ( (settings.HidingType & HidingType.RelatedControlLooseFocus) == HidingType.RelatedControlLooseFocus )
                        control.LostFocus -= new EventHandler( OwnerControl_LostFocus );
                    if ( (settings.HidingType & HidingType.MouseOff) == HidingType.MouseOff )
                    {
                        control.MouseLeave -= new EventHandler( OwnerControl_MouseLeave );
                        control.MouseMove -= new MouseEventHandler( OwnerControl_MouseMove );
                    }
                    Form form = control.TopLevelControl as Form;
                    if ( form != null )
                        form.FormClosed -= new FormClosedEventHandler( OwnerForm_FormClosed );
                    // stop timer if there is no tooltip left
                    if ( this.tooltips.Count < 1 )
                        this.timer.Stop();
                }
            }
        }

        /// <summary>
        /// hide tooltip(s) shown for specified control
        /// </summary>
        /// <param name="control">control</param>
        public void HideTooltip(Control control)
        {
            // Matching keys are copied first because HideTooltip changes the dictionary; hiding
            // then runs outside this lock.
            List<TooltipSettings> list = new List<TooltipSettings>();
            lock ( this.lockObject )
            {
                foreach ( TooltipSettings settings in this.tooltips.Keys )
                    if ( settings.Control == control )
                        list.Add( settings );
            }
            for ( int i = 0; i < list.Count; ++i )
                HideTooltip( list[i] );
        }

        /// <summary>
        /// returns true if there is any tooltip shown on specified control
        /// </summary>
        /// <param name="control">control</param>
        /// <returns>true if there is any tooltip shown on specified control</returns>
        public bool HasTooltip(Control control)
        {
            lock ( this.lockObject )
            {
                foreach ( TooltipSettings settings in this.tooltips.Keys )
                    if ( settings.Control == control )
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first matching settings in dictionary order, or null, when several tooltips
        /// share one control.
        /// </summary>
        public TooltipSettings GetTooltip( Control control )
        {
            lock ( this.lockObject )
            {
                foreach ( TooltipSettings settings in this.tooltips.Keys )
                    if ( settings.Control == control )
                        return settings;
            }
            return null;
        }

        /// <summary>
        /// send specified key press to tooltip based on settings. Method should be only called
        /// from one thread.
        /// </summary>
        /// <param name="settings">tooltip settings</param>
        /// <param name="key">key to do</param>
        /// <returns>true if key was processed successfuly, false otherwise</returns>
        public bool DoKeyPress(TooltipSettings settings, Keys key)
        {
            if ( settings == null )
                return false;
            lock ( this.lockObject )
            {
                if ( !this.tooltips.ContainsKey( settings ) )
                    return false;
                TooltipForm tooltip = this.tooltips[settings];
                // Returns the tooltip's own result; false only means there is no tooltip for these
                // settings or the form did not handle the key.
                return tooltip.DoKeyPress( key );
            }
        }

        #endregion

        #region -- event handlers --

        /// <summary>
        /// called on each timer tick, check for timeout all tooltips to hide
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void timer_Tick(object sender, EventArgs e)
        {
            lock ( this.lockObject )
            {
                List<TooltipSettings> list = new List<TooltipSettings>();
                foreach ( TooltipSettings settings in this.tooltips.Keys )
                {
                    TooltipForm tooltip = this.tooltips[settings];
                    if ( (settings.HidingType & HidingType.Timed) == HidingType.Timed )
                    {
                        // Expiry is checked against DateTime.Now on each 100 ms tick, so a timed
                        // tooltip closes up to one interval late; tooltips without the Timed flag
                        // are never closed here.
                        if ( tooltip.ShownTime + settings.HidingTime < DateTime.Now )
                            list.Add( settings );
                    }
                }
                // Hiding is deferred to a second pass because HideTooltip removes entries from the
                // dictionary, which would break the enumeration of its keys above.
                for ( int i = 0; i < list.Count; ++i )
                    HideTooltip( list[i] );
            }
        }

        /// <summary>
        /// called when owner form is closed, hide all tooltips. Should not be called from multiple threads.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void OwnerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form form = sender as Form;
            if ( form == null )
                return;
            // Detached before hiding so a closed form does not keep a reference to this service.
            form.FormClosed -= new FormClosedEventHandler( OwnerForm_FormClosed );
            // enumerate through tooltips owned by control within specified form
            List<TooltipSettings> list = new List<TooltipSettings>();
            lock ( this.lockObject )
            {
                foreach ( TooltipSettings settings in this.tooltips.Keys )
                    if ( settings.Control.TopLevelControl == form )
                        list.Add( settings );
                for ( int i = 0; i < list.Count; ++i )
                    HideTooltip( list[i] );
            }
        }

        /// <summary>
        /// called when control has lost focus, hide tooltips that was depending on control's focus. Should be only called
        /// from single thread.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void OwnerControl_LostFocus(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if ( control == null )
                return;
            // The handler detaches itself on the first loss of focus; the next ShowTooltip with
            // the focus flag attaches it again.
            control.LostFocus -= new EventHandler( OwnerControl_LostFocus );
            // enumerate loose focus hiding tooltips
            List<TooltipSettings> list = new List<TooltipSettings>();
            lock ( this.lockObject )
            {
                foreach ( TooltipSettings settings in this.tooltips.Keys )
                    if ( settings.Control == control && (settings.HidingType & HidingType.RelatedControlLooseFocus) == HidingType.RelatedControlLooseFocus )
                        list.Add( settings );
                for ( int i = 0; i < list.Count; ++i )
                    HideTooltip( list[i] );
            }
        }


        /// <summary>
        /// called when mouse moved over control, Should be only called
        /// from single thread.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void OwnerControl_MouseMove(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            if ( control == null )
                return;
            Point point = Control.MousePosition;
            point = control.PointToClient( point );
            // enumerate to hide
            List<TooltipSettings> list = new List<TooltipSettings>();
            lock ( this.lockObject )
            {
                foreach ( TooltipSettings settings in this.tooltips.Keys )
                {
                    // Tooltips with empty RelativeBounds are skipped, so only a tooltip tied to a
                    // sub-area of the control hides when the pointer moves outside that area.
                    if ( settings.Control == control &&
                        !settings.RelativeBounds.IsEmpty &&
                        !settings.RelativeBounds.Contains( point ) &&
                        (settings.HidingType & HidingType.MouseOff) == HidingType.MouseOff )
                        list.Add( settings );
                }
                for ( int i = 0; i < list.Count; ++i )
                    HideTooltip( list[i] );
            }
        }

        /// <summary>
        /// called when mouse left control, Should be only called
        /// from single thread.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void OwnerControl_MouseLeave(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if ( control == null )
                return;
            Point point = Control.MousePosition;
            point = control.PointToClient( point );
            
            // sometimes mouse hover while control is still visible even if mouse left bounding
            // to prevent this we use mouse coordinates and control bounding to check it out in order to
            // keep tooltip visible
            if ( point.X >= 0 && point.X < control.Width && point.Y >= 0 && point.Y < control.Height )
                return;

            // Detached only once the pointer is really outside, so a spurious leave does not
            // switch off mouse-off hiding.
            control.MouseLeave -= new EventHandler( OwnerControl_MouseLeave );
            // enumerate tooltips to hide
            List<TooltipSettings> list = new List<TooltipSettings>();
            lock ( this.lockObject )
            {
                foreach ( TooltipSettings settings in this.tooltips.Keys )
                    if ( settings.Control == control && (settings.HidingType & HidingType.MouseOff) == HidingType.MouseOff )
                        list.Add( settings );
                for ( int i = 0; i < list.Count; ++i )
                    HideTooltip( list[i] );
            }
        }

        private void tooltip_MouseLeave(object sender, EventArgs e)
        {
            // search tooltip owner
            Control control = null;
            lock ( this.lockObject )
            {
                foreach ( TooltipSettings settings in this.tooltips.Keys )
                {
                    // Tooltip forms are compared by reference to find the control that owns the
                    // form the pointer left.
                    if ( this.tooltips[settings] == sender )
                    {
                        control = settings.Control;
                        break;
                    }
                }
            }
            if ( control != null )
                this.OwnerControl_MouseLeave( control, e );
        }
        #endregion

        #region -- notification methods --

        /// <summary>
        /// register various callback methods
        /// </summary>
        private void RegisterNotificationMethods()
        {
            INotificationService notificationService = Services.Get<INotificationService>();
            // Without a notification service, open tooltips are not refreshed when the theme
            // changes.
            if ( notificationService == null )
                return;

            // we need to regenerate theme
            notificationService.RegisterCall( "ToolTipThemeNotification", NotificationReasonCodes.ThemeChanged, ThemeNotification );
        }

        /// <summary>
        /// some theme attribute is changed, update all the tooltips
        /// </summary>
        /// <param name="args">notification arguments</param>
        private void ThemeNotification(NotificationEventArgs args)
        {
            lock ( this.lockObject )
            {
                foreach ( TooltipForm tooltip in this.tooltips.Values )
                {
                    // Only the layout is recomputed; the Appearance set when the tooltip was shown
                    // is not fetched again here.
                    tooltip.UpdateBounds( false );
                }
            }
        }
        #endregion
    }
}
