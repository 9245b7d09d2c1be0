/*
 * Holds configuration panel descriptions in a dictionary keyed by their ID, so each ID maps to at
 * most one description. Descriptions without an ID are refused. GetCurrentPanelInfos returns the
 * values as a new array in the dictionary's enumeration order.
 */
using System.Collections.Generic;
using System.Linq;

namespace UIControls.Configuration
{
	/// <summary>
	/// ConfigPanel manager
	/// </summary>
	internal class ConfigPanelService : IConfigPanelService
	{
		#region private member variable
		private Dictionary<string, ConfigPanelInfoBase> panelInfos = new Dictionary<string,ConfigPanelInfoBase>();
		#endregion

		/// <summary>
		/// class constructure
		/// </summary>
		internal ConfigPanelService()
			: base()
		{
		}

		#region IConfigPanelService member
		public bool AddConfigPanelInfo(ConfigPanelInfoBase info)
		{
			if (info == null)
				return false;
			string id = info.ID;
			if (string.IsNullOrEmpty(id))
				return false;

			// Adding the same object again counts as success, but a different object with an ID
			// already taken is refused, and the first one stays.
			if (panelInfos.ContainsKey(id))
				return ReferenceEquals(info, panelInfos[id]);

			panelInfos.Add(id, info);
			return true;
		}

		public bool RemoveConfigPanelInfo(string id)
		{
			if (string.IsNullOrEmpty(id))
				return false;

			// Removing an unknown ID still returns true; only an empty ID fails.
			if (panelInfos.ContainsKey(id))
				panelInfos.Remove(id);

			return true;
		}

		public void Clear()
		{
			panelInfos.Clear();
		}

		public ConfigPanelInfoBase[] GetCurrentPanelInfos()
		{
			return panelInfos.Values.ToArray();
		}
		#endregion

		#region WellKnownConfigPanelIDs
		public static class WellKnownConfigPanelIDs
		{
			public const string ThemeCustomization = "ThemePanel";
			public const string ListPanelAppearance = "ListPanelAppearance";
			public const string ListPanelSettings = "ListPanelSettings";
			public const string Plugins = "PluginsConfigPanel";
		}
		#endregion
	}
}
