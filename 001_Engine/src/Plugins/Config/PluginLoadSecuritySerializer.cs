/*
 * Maps the four plugin load security levels to their config words and back; serializing any other
 * enum value fails, and parsing trims whitespace and ignores case.
 */
using Engine.Configuration;

namespace Engine.Plugins.Config
{
	class PluginLoadSecuritySerializer : EnumSerializer<PluginLoadSecurity>
	{
		const string CDontLoad = "DontLoad";
		const string COnlyOfficial = "OnlyOfficial";
		const string COnlyTrusted = "OnlyTrusted";
		const string CNoRestrictions = "NoRestrictions";

		public override bool Serialize(PluginLoadSecurity data, out string value)
		{
			value = null;
			switch(data)
			{
				case PluginLoadSecurity.DontLoadPlugins:
					value = CDontLoad;
					return true;

				case PluginLoadSecurity.OnlyOfficialPlugins:
					value = COnlyOfficial;
					return true;

				case PluginLoadSecurity.OnlyTrustedPlugins:
					value = COnlyTrusted;
					return true;

				case PluginLoadSecurity.NoRestriction:
					value = CNoRestrictions;
					return true;

				// Values outside the four cases, such as an integer cast to the enum, leave value
				// null and report failure.
				default: return false;
			}
		}


		public override bool Deserialize(string data, out object value)
		{
			// value stays null on every failure path, so callers must check the return value
			// before using it.
			value = null;

			if(string.IsNullOrEmpty(data)) return false;

			// Example: " onlytrusted " trims to "onlytrusted", matches COnlyTrusted ignoring case,
			// and yields OnlyTrustedPlugins.
			string input = data.Trim();
			if(string.Compare(input, CDontLoad, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = PluginLoadSecurity.DontLoadPlugins;
				return true;
			}
			else if(string.Compare(input, COnlyOfficial, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = PluginLoadSecurity.OnlyOfficialPlugins;
				return true;
			}
			else if(string.Compare(input, COnlyTrusted, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = PluginLoadSecurity.OnlyTrustedPlugins;
				return true;
			}
			else if(string.Compare(input, CNoRestrictions, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = PluginLoadSecurity.NoRestriction;
				return true;
			}

			// Unknown words, such as "Trusted", fall through to here.
			return false;
		}
	}
}
