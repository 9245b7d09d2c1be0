using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Engine;
using Engine.Operations;
using UIControls.OperationUI;
using System.Threading;
using Resources;

namespace UIControls {
  /// <summary>
  /// A service for handling all of our subforms used by the app.
  /// </summary>
  internal sealed class WindowService : IWindowService {
    /// <summary>
    /// See <see cref="WindowsChanged"/>.
    /// </summary>
    private EventHandler<WindowChangedEventArgs> windowsChanged;
    /// <summary>
    /// The list of all forms this app contains.
    /// </summary>
    private readonly List<Form> windows = new List<Form>();
    /// <summary>
    /// A object used to lock.
    /// </summary>
    private readonly Object lockObject = new object();

    /// <summary>
    /// Constructor
    /// </summary>
    internal WindowService() {
      RegisterNotificationMethod();
    }

    /// <summary>
    /// Add this form to the list
    /// </summary>
    /// <param name="window"></param>
    public void AddWindow(Form window) {
      bool added = false;
      lock (lockObject) {
        if (!windows.Contains(window)) {
          windows.Add(window);
          added = true;
        }
      }
      // Event
      if (added) FireWindowsChanged(window, true);
    }

    /// <summary>
    /// Remove this form to the list
    /// </summary>
    /// <param name="window"></param>
    public void RemoveWindow(Form window) {
      bool removed = false;
      lock (lockObject) {
        if (windows.Contains(window)) {
          windows.Remove(window);
          removed = true;
        }
      }
      // Event
      if (removed) FireWindowsChanged(window, false);
    }

    /// <summary>
    /// Fired when a window enters/leaves the window list
    /// </summary>
    public event EventHandler<WindowChangedEventArgs> WindowsChanged {
      add {
        EventHandler<WindowChangedEventArgs> prev;
        do {
          prev = windowsChanged;
          // Lock-free subscribe: Delegate.Combine builds a new delegate, and CompareExchange
          // publishes it only if no other thread replaced the field meanwhile; otherwise the loop
          // retries with the fresh value.
          EventHandler<WindowChangedEventArgs> next = (EventHandler<WindowChangedEventArgs>)Delegate.Combine(prev, value);
          if (Interlocked.CompareExchange<EventHandler<WindowChangedEventArgs>>(ref windowsChanged, next, prev) == prev) {
            // Success, do not loop
            break;
          } else {
            // Conflict in adding the node, retry operation
          }
        } while (true);
      }
      remove {
        EventHandler<WindowChangedEventArgs> prev;
        do {
          prev = windowsChanged;
          // Same retry pattern as add; removing a handler that was never added leaves the delegate
          // unchanged, so the exchange still succeeds.
          EventHandler<WindowChangedEventArgs> next = (EventHandler<WindowChangedEventArgs>)Delegate.Remove(prev, value);
          if (Interlocked.CompareExchange<EventHandler<WindowChangedEventArgs>>(ref windowsChanged, next, prev) == prev) {
            // Success, do not loop
            break;
          } else {
            // Conflict in removing the node, retry operation
          }
        } while (true);
      }
    }

    /// <summary>
    /// Fire the windows changed event
    /// </summary>
    private void FireWindowsChanged(Form form, bool isOpened) {
      // The field is read twice, so a handler removed on another thread between the null check and
      // the call can still leave a null to invoke.
      if (windowsChanged != null) windowsChanged(this, new WindowChangedEventArgs(form, isOpened));
    }

    /// <summary>
    /// Returns a window in the list from its type. Mainly used to locate forms that ensure uniqueness.
    /// </summary>
    public TClass GetWindow<TClass>() where TClass : Form {
      lock (lockObject) {
        foreach (Form form in windows) {
          if (form is TClass) return form as TClass;
        }
      }
      return default(TClass);
    }

    /// <summary>
    /// Returns a collection of windows based on their type
    /// </summary>
    public IEnumerable<TClass> GetWindows<TClass>() where TClass : Form {
      // The lock is held across yield return, so it stays taken until the caller finishes or
      // disposes the enumeration.
      lock(lockObject) {
        foreach(Form form in windows) {
          if (form is TClass) yield return form as TClass;
        }
      }
    }

    /// <summary>
    /// Return all applications
    /// </summary>
    /// <returns></returns>
    public Form[] GetAllWindows() {
      // Copies the list without taking the lock, unlike the other lookups.
      return windows.ToArray();
    }
    
    /// <summary>
    /// Returns the window after this window
    /// </summary>
    /// <param name="form"></param>
    /// <returns>null if not found</returns>
    public Form GetNextWindow(Form form) {
      // A null or unknown form restarts the cycle at the first window; an empty list gives null.
      if (form == null) {
        if (windows.Count > 0) return windows[0];
        return null;
      }
      int pos = windows.IndexOf(form);
      if (pos < 0) {
        if (windows.Count > 0) return windows[0];
        return null;
      }
      ++pos;
      // Wraps past the last window back to index 0, e.g. with 3 windows position 2 goes to 0.
      if (pos >= windows.Count) pos = 0;
      return windows[pos];
    }
    
    /// <summary>
    /// Returns the window before this window
    /// </summary>
    /// <param name="form"></param>
    /// <returns></returns>
    public Form GetPreviousWindow(Form form) {
      // Null or unknown also starts at the first window here, not the last.
      if (form == null) {
        if (windows.Count > 0) return windows[0];
        return null;
      }
      int pos = windows.IndexOf(form);
      if (pos < 0) {
        if (windows.Count > 0) return windows[0];
        return null;
      }
      --pos;
      // Wraps before the first window to the last, e.g. with 3 windows position 0 goes to 2.
      if (pos < 0) pos = windows.Count - 1;
      return windows[pos];
    }

    /// <summary>
    /// Returns the OperationProgressFormBase shown for this operation, or null
    /// if none is shown.
    /// </summary>
    public OperationProgressFormBase GetProgressFormByOperation(OperationBase operation){
      lock (lockObject) {
        foreach (Form form in windows) {
          OperationProgressFormBase progressForm;
          if (form is OperationProgressFormBase) {
            progressForm = (OperationProgressFormBase)form;
            if (progressForm.Operation == operation) return progressForm;
          }
        }
      }
      return null;
    }
    /// <summary>
    /// goes through all the forms opened, and tries to find a non-disturbing location for frmToPlace
    /// </summary>
    ///<returns>true if a free location was found and assigned</returns>
    public bool FindNonDisturbingLocation(OperationProgressFormBase frmToPlace){
      bool found = false;
      Point point = new Point(0, 0);
      Screen scr;
      // With no windows the screen under the origin is used; otherwise the screen holding the
      // first listed window.
      if(windows.Count < 1) scr = Screen.FromPoint(point);
      else scr = Screen.FromPoint(windows[0].Location);
      // Scans a grid of cells the size of frmToPlace from the top-left, left to right then
      // downward, and restarts the overlap check after each move until no minimized progress form
      // overlaps.
      while(!found){
        found = true; //will be set to false if we hit a problem
        foreach(OperationProgressFormBase progress in this.GetWindows<OperationProgressFormBase>()){
          if(!progress.IsMinimized) continue; //we do not care
          if(progress == frmToPlace) continue; //own form; no match!
          // Standard rectangle overlap test: true only when the two boxes intersect on both axes;
          // touching edges do not count.
          if(
            (
                (progress.Location.X < point.X + frmToPlace.Width)
             && (progress.Location.X + progress.Width > point.X)
             && (progress.Location.Y < point.Y + frmToPlace.Height)
             && (progress.Location.Y + progress.Height > point.Y)
             )
          ){
            found = false;
            point.X += frmToPlace.Width;
            // Moves to the next row once the next cell would cross the working-area width, e.g.
            // width 300 on a 1000-wide area allows cells at 0, 300 and 600.
            if(point.X + frmToPlace.Width > scr.WorkingArea.Width) {
              point.X = 0;
              point.Y += frmToPlace.Height;
            }
            // Gives up once a row would reach below the working-area height, leaving the form
            // where it was.
            if(point.Y + frmToPlace.Height > scr.WorkingArea.Height) return false; //no location on screen found
            else break;
          }
        }
      }
      if(found) frmToPlace.Location = point;
      return found;
    }


    /// <summary>
    /// Registers this service to receive notification events from the 
    /// notification service about app-wide changes
    /// </summary>
    private void RegisterNotificationMethod() {
      INotificationService notificationService = Services.Get<INotificationService>();
      // Without a notification service the windows get no language or theme updates.
      if (notificationService == null) return;
      notificationService.RegisterCall("WindowsTranslateNotification", NotificationReasonCodes.LanguageChanged, new Action<NotificationEventArgs>(TranslateNotification));
      notificationService.RegisterCall("WindowsThemeNotification", NotificationReasonCodes.ThemeChanged, new Action<NotificationEventArgs>(ThemeNotification));
    }

    /// <summary>
    /// Sends all windows a "theme changed" notice
    /// </summary>
    /// <param name="args"></param>
    private void ThemeNotification(NotificationEventArgs args) {
      // Windows that cannot handle a theme change themselves are repainted with their children
      // instead.
      for (int i = 0; i < windows.Count; ++i) {
        IThemeChangeSensitive sensitive = windows[i] as IThemeChangeSensitive;
        if (sensitive != null) sensitive.ThemeChanged();
        else windows[i].Invalidate(true);
      }
    }

    /// <summary>
    /// If triggered, any windows implementing <see cref="ITranslatable"/> 
    /// will automatically be sent a "translate" instruction
    /// </summary>
    /// <param name="args"></param>
    private void TranslateNotification(NotificationEventArgs args) {
      // Only windows implementing ITranslatable are updated; others are left unchanged.
      for (int i = 0; i < windows.Count; ++i) {
        ITranslatable translatable = windows[i] as ITranslatable;
        if (translatable != null) translatable.Translate();
      }
    }
  }
}
