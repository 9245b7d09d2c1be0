using System;
using System.Collections.Generic;

using Engine.Configuration;
using Engine.Operations;

namespace Engine.Plugins
{
  /// <summary>
  /// Defines an ID-VERSION pair for an immutable definition.
  /// </summary>
  /// <remarks>
  /// Immuatable type must be identifiable during its lifetime,
  /// because this object contains TYPE and VERSION TAG to identify
  /// one separate binary version of a plug-in which runs reflected.
  /// </remarks>
  public sealed class Plugin
  {
    /// <summary>
    /// Gets the current status of the plugin.
    /// </summary>
    public PluginStatus Status
    {
      get
      {
        // Load errors and warnings take precedence over the enabled and installation state.
        PluginLog log = this.Get<PluginLog>();
        if (log != null)
        {
          if (log.HadError)
            return PluginStatus.ErrorDuringLoad;
          if (log.HadWarning)
            return PluginStatus.Warnings;
        }

        // No null check: a plugin without a PluginRuntimeInfo entry throws here once it has no
        // errors or warnings.
        var pri = this.Get<PluginRuntimeInfo>();

        if (!pri.Enabled && statusUpdate == PluginStatusUpdateType.None)
          return PluginStatus.Disabled;
        else if (pri.Enabled && statusUpdate == PluginStatusUpdateType.Enabled)
          return PluginStatus.Disabled;

        // Disabled is checked first, so a disabled and uninstalled plugin reports Disabled.
        if (pri.InstallationStatus == PluginInstallationStatus.Uninstalled)
          return PluginStatus.Uninstalled;

        return PluginStatus.Loaded;
      }
    }

    /// <summary>
    /// Says the status update which may be required of the plugin object.
    /// </summary>
    public PluginStatusUpdateType StatusUpdate
    {
      get
      {
        return statusUpdate;
      }
      internal set
      {
        statusUpdate = value;
      }
    }

    /// <summary>
    /// Adds a new runtime data item to the plugin.
    /// </summary>
    /// <remarks>
    /// Overwrite protection active, returns false if there is already
    /// data for its type.
    /// </remarks>
    /// <param name="newData">New data item to attach.</param>
    /// <returns>True on success, false on failure.</returns>
    public bool Add<T>(T newData) where T:class
    {
      if (newData == null)
        return false;

      Type t = typeof(T);

      // Data is keyed by the static type argument, not the runtime type, so the same object added
      // as two different T values is stored twice.
      if (data.ContainsKey(t))
        return Object.ReferenceEquals(newData, data[t]);

      data.Add(t, newData);

      if (newData is IHasSetPlugin)
        ((IHasSetPlugin)(object)newData).SetPlugin(this);

      return true;
    }

    /// <summary>
    /// Removes a runtime information item.
    /// </summary>
    /// <param name="type">Type of the data item to remove.</param>
    /// <returns>True on success, false on failure.</returns>
    public bool Remove(Type type)
    {
      if (type == null)
        return false;

      if (data.ContainsKey(type))
        data.Remove(type);

      // Returns true even when nothing of that type was stored.
      return true;
    }

    /// <summary>
    /// Clears the plugin data.
    /// </summary>
    internal void Clear()
    {
      this.data.Clear();
    }

    /// <summary>
    /// Gets one of the runtime data entry.
    /// </summary>
    /// <typeparam name="T">Type of the data entry.</typeparam>
    /// <returns>Instance of the entry found, or the default value if not found.</returns>
    public T Get<T>() where T:class
    {
      Type t = typeof(T);

      if (data.ContainsKey(t))
        return data[t] as T;

      // For a class constraint this is null, so callers must check the result.
      return default(T);
    }

    #region Private fields
    private Dictionary<Type, object> data = new Dictionary<Type, object>();

    /// <summary>
    /// Holds if this plug-in may require an update action.
    /// </summary>
    private PluginStatusUpdateType statusUpdate = PluginStatusUpdateType.None;
    #endregion
  }
}
