using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;

using Engine.Configuration;
using Engine.ApplicationUpdate;

namespace Engine.Plugins
{
  /// <summary>
  /// Represents a configuration context for plug-in things.
  /// </summary>
  /// <remarks>
  /// A plug-in can only self-register into the system, registration
  /// cannot be forced by third-party ways.
  /// </remarks>
  [ConfigurationSection("Plugins", "v0.50")]
  public sealed class PluginsSection : ConfigSectionBase
  {
    /// <summary>
    /// Identifier of this configuration section.
    /// </summary>
    public const string OwnTypeID = "Plugins";

    #region Private fields
    [Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.Always, Name = "DefaultInstallationPath")]
    private string defaultInstallationPath;

    [Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.WhenNotNull, Name = "InstalledPlugins")]
    private List<PluginRuntimeInfo> installedPlugins;

    /// <summary>
    /// Never serialized, so safe mode lasts only for the current session and resets on the next
    /// load.
    /// </summary>
    [Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.Never)]
    private bool isSafeMode = false;

    [DefaultValue(PluginLoadSecurity.NoRestriction)]
    [Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.WhenNotDefault, Name = "PluginLoadSecurity")]
    private PluginLoadSecurity pluginLoadSecurity = PluginLoadSecurity.NoRestriction;

    [DefaultValue(UpdateManner.InstallAutomatically)]
    [Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.WhenNotDefault, Name = "UpdateManner")]
    private UpdateManner updateManner = UpdateManner.InstallAutomatically;

    [Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.WhenNotDefault, Name = "UpdateFrequency")]
    [DefaultValue(UpdateFrequency.OnceADay)]
    private UpdateFrequency updateFrequency = UpdateFrequency.OnceADay;
    #endregion

    internal PluginsSection()
    {
      this.ID = OwnTypeID;
    }

    #region Properties
    public bool IsSafeMode
    {
      get
      {
        return this.isSafeMode;
      }
    }

    /// <summary>
    /// Switches Engine to safe mode.
    /// </summary>
    /// <remarks>
    /// In this mode Engine doesn't load the plug-ins inside the
    /// application when it starts.
    /// </remarks>
    public void SetSafeMode()
    {
      this.isSafeMode = true;
    }

    /// <summary>
    /// Holds the default installation path for zen plug-in installation manager.
    /// </summary>
    public string DefaultInstallationPath
    {
      get
      {
        // On first read of an empty path the default is written through the setter, which marks
        // the section dirty so the computed path gets saved.
        if (String.IsNullOrEmpty(this.defaultInstallationPath))
        {
          IConfigService config = Services.Get<IConfigService>();
          // Example: a configuration folder of C:\Cfg gives C:\Cfg\Plugins.
          this.DefaultInstallationPath = Path.Combine(config.ConfigurationFolder, OwnTypeID);
        }

        return this.defaultInstallationPath;
      }
      set
      {
        if (this.defaultInstallationPath != value)
        {
          this.defaultInstallationPath = value;
          this.SetDirty();
        }
      }
    }

    /// <summary>
    /// Defines the restriction level to load plug-ins.
    /// </summary>
    public PluginLoadSecurity PluginLoadSecurity
    {
      get
      {
        return this.pluginLoadSecurity;
      }
      set
      {
        if (this.pluginLoadSecurity != value)
        {
          this.pluginLoadSecurity = value;
          this.SetDirty();
        }
      }
    }

    /// <summary>
    /// Defines manner of the new version check and update manner.
    /// </summary>
    public UpdateManner UpdateManner
    {
      get
      {
        return this.updateManner;
      }
      set
      {
        if (this.updateManner != value)
        {
          this.updateManner = value;
          this.SetDirty();
        }
      }
    }

    /// <summary>
    /// Sets daily frequency of version checking against Zen.
    /// </summary>
    public UpdateFrequency UpdateFrequency
    {
      get
      {
        return this.updateFrequency;
      }
      set
      {
        if (this.updateFrequency != value)
        {
          this.updateFrequency = value;
          this.SetDirty();
        }
      }
    }

    /// <summary>
    /// Kept out of serialization because the underlying list is already saved through the
    /// installedPlugins field.
    /// </summary>
    [Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.Never)]
    public IReadOnlyList<PluginRuntimeInfo> InstalledPlugins
    {
      get
      {
        if (this.installedPlugins == null)
          return null;

        // A new wrapper per read, but it shares the live list, so later additions and removals
        // show through it.
        return new ReadonlyPluginList(this.installedPlugins);
      }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Registers a new plugin entry.
    /// </summary>
    /// <param name="plugin">A plugin reference.</param>
    public void AddPluginInfo(Plugin plugin)
    {
      if (plugin == null) return;

      PluginRuntimeInfo pluginData = plugin.Get<PluginRuntimeInfo>();
      if (pluginData == null) return;

      // Uniqueness is by plugin ID only, so a second version of an already registered plugin is
      // ignored.
      if (this.ContainsPluginInfo(pluginData.PluginID.ID))
        return;

      if (this.installedPlugins == null)
        this.installedPlugins = new List<PluginRuntimeInfo>();

      this.installedPlugins.Add(pluginData);
      this.SetDirty();
    }

    /// <summary>
    /// Removes a plugin entry.
    /// </summary>
    /// <param name="pluginID">Identifier of the plugin to remove.</param>
    public void RemovePlugin(Guid pluginID)
    {
      if (this.installedPlugins == null)
        return;

      var plugin = GetPluginInfo(pluginID);

      if (plugin == null)
        return;

      if (this.installedPlugins.Contains(plugin))
      {
        this.installedPlugins.Remove(plugin);
        this.SetDirty();
      }
    }

    /// <summary>
    /// Clears all plugin data.
    /// </summary>
    public void Clear()
    {
      if (this.installedPlugins != null)
        this.installedPlugins.Clear();
      // Null instead of an empty list, so the WhenNotNull field is dropped from the saved
      // configuration.
      this.installedPlugins = null;
      this.SetDirty();
    }

    /// <summary>
    /// Returns true if this object contains a plugin entry.
    /// </summary>
    /// <param name="pluginID">Identifier of the plugin.</param>
    /// <returns>True if this object contains the plugin, false if not.</returns>
    public bool ContainsPluginInfo(Guid pluginID)
    {
      if (this.installedPlugins == null)
        return false;

      foreach (var data in this.installedPlugins)
      {
        if (data.PluginID.ID == pluginID) return true;
      }
      
      return false;
    }

    /// <summary>
    /// Returns the specific data blob for a plug-in identifier.
    /// </summary>
    /// <param name="pluginID">Identifier of the plug-in.</param>
    public PluginRuntimeInfo GetPluginInfo(Guid pluginID)
    {
      if (this.installedPlugins == null)
        return null;

      foreach (var data in this.installedPlugins)
      {
        if (data.PluginID.ID == pluginID) return data;
      }

      return null;
    }

		public PluginRuntimeInfo GetPluginInfo(PluginIdentity pluginID)
		{
			if (installedPlugins == null)
				return null;

			foreach (var data in this.installedPlugins)
			{
				// Matches both ID and version, unlike the Guid overload, which returns the first
				// entry with that ID whatever its version.
				if (data.PluginID.ID == pluginID.ID
					&& data.PluginID.Version == pluginID.Version)
					return data;
			}

			return null;
		}

    /// <summary>
    /// Sets the enabledState of the specified plugin.
    /// </summary>
    /// <param name="pluginID">Identifier of the plugin.</param>
    /// <param name="enabledState">True if the plugin has to be enabled, false if it has to be disabled.</param>
    public void SetEnabled(Guid pluginID, bool enabledState)
    {
      if (this.installedPlugins == null) return;

      foreach (var data in this.installedPlugins)
      {
        if (data.PluginID.ID == pluginID)
        {
          if (data.Enabled != enabledState)
          {
            data.Enabled = enabledState;
            this.SetDirty();
          }
          // Only the first entry with the ID is changed; the section is marked dirty only when the
          // value really changes.
          return;
        }
      }
    }

    #endregion

    #region Nested types
    /// <summary>
    /// Read-only wrapper around the list of installed plugins.
    /// </summary>
    internal class ReadonlyPluginList : IReadOnlyList<PluginRuntimeInfo>, IEnumerable<PluginRuntimeInfo>, System.Collections.IEnumerable
    {
      /// <summary>
      /// Only read members are exposed; Add and Remove are not available through this wrapper.
      /// </summary>
      private readonly IList<PluginRuntimeInfo> normalList;

      public ReadonlyPluginList(IList<PluginRuntimeInfo> normalList)
      {
        this.normalList = normalList;
      }

      public bool Contains(PluginRuntimeInfo item)
      {
        return this.normalList.Contains(item);
      }

      public int IndexOf(PluginRuntimeInfo item)
      {
        return this.normalList.IndexOf(item);
      }

      public void CopyTo(PluginRuntimeInfo[] array, int arrayIndex)
      {
        this.normalList.CopyTo(array, arrayIndex);
      }

      public int Count
      {
        get
        {
          return this.normalList.Count;
        }
      }

      public PluginRuntimeInfo this[int index]
      {
        get
        {
          return this.normalList[index];
        }
      }

      public IEnumerator<PluginRuntimeInfo> GetEnumerator()
      {
        return this.normalList.GetEnumerator();
      }

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
        return this.normalList.GetEnumerator();
      }
    }
    #endregion
  }
}
