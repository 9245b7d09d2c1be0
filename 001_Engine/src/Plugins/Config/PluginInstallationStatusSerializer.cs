/*
 * Converts PluginInstallationStatus values to and from fixed text names for configuration storage;
 * Serialize writes the name for four values and Deserialize reads those same names back, ignoring
 * case and surrounding whitespace.
 */
using System;

using Engine.Configuration;

namespace Engine.Plugins.Config
{
  /// <summary>
  /// Describes the algorithm to serialize/deserialize PluginInstallationStatus enums.
  /// </summary>
  class PluginInstallationStatusSerializer : EnumSerializer<PluginInstallationStatus>
  {
    #region Constants for the serialized data
    private const string CInstalled = "Installed";
    private const string CRegistered = "Registered";
    private const string CUninstalled = "Uninstalled";
    private const string CUpgraded = "Upgraded";
    #endregion

    #region Serialization overrides
    public override bool Serialize(PluginInstallationStatus data, out string value)
    {
      value = null;
      // Any value outside the four cases falls through, returning false with a null value.
      switch (data)
      {
        case PluginInstallationStatus.Installed:
          value = CInstalled;
          return true;
        case PluginInstallationStatus.Registered:
          value = CRegistered;
          return true;
        // Uninstalling is written with the Uninstalled text, and Deserialize maps that text back
        // to Uninstalling, so the two stay a matching pair.
        case PluginInstallationStatus.Uninstalling:
          value = CUninstalled;
          return true;
        case PluginInstallationStatus.Upgraded:
          value = CUpgraded;
          return true;
      }
      return false;
    }

    public override bool Deserialize(string data, out object value)
    {
      value = null;
      if (String.IsNullOrEmpty(data))
        return false;

      // Trimming before the invariant, case-insensitive comparisons lets " installed " still
      // deserialize to Installed.
      string d = data.Trim();
      if (String.Compare(d, CInstalled, StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        value = PluginInstallationStatus.Installed;
        return true;
      }
      else if (String.Compare(d, CRegistered, StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        value = PluginInstallationStatus.Registered;
        return true;
      }
      else if (String.Compare(d, CUninstalled, StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        value = PluginInstallationStatus.Uninstalling;
        return true;
      }
      else if (String.Compare(d, CUpgraded, StringComparison.InvariantCultureIgnoreCase) == 0)
      {
        value = PluginInstallationStatus.Upgraded;
        return true;
      }
      
      // Unrecognised text returns false and leaves the value null.
      return false;
    }
    #endregion
  }
}
