using Engine.Configuration;

namespace Engine.ApplicationUpdate
{
	/// <summary>
	/// Converts the UpdateManner type from to config text back and forth.
	/// </summary>
	class UpdateMannerSerializer : EnumSerializer<UpdateManner>
	{
		/// <summary>
		/// These texts are the persisted config values; renaming one makes existing settings
		/// unreadable.
		/// </summary>
		const string CDontCheck				= "DontCheck";
		const string CWarnOnly				= "WarnOnly";
		const string CDownloadOnly			= "DownloadOnly";
		const string CInstallAutomatically	= "InstallAutomatically";

		/// <summary>
		/// Gets the config text from an UpdateManner enum.
		/// </summary>
		/// <param name="data">The data to serialize.</param>
		/// <param name="value">The output string.</param>
		/// <returns>True if handled.</returns>
		public override bool Serialize(UpdateManner data, out string value)
		{
			value = null;
			switch(data)
			{
				case UpdateManner.DontCheck:
					value = CDontCheck;
					break;

				case UpdateManner.WarnOnly:
					value = CWarnOnly;
					break;

				case UpdateManner.Download:
					// The Download value is stored as "DownloadOnly", so the config text differs
					// from the enum member name.
					value = CDownloadOnly;
					break;

				case UpdateManner.InstallAutomatically:
					value = CInstallAutomatically;
					break;
			}
			return value != null;
		}

		/// <summary>
		/// Gets the UpdateManner from its config text.
		/// </summary>
		/// <param name="data">The input string.</param>
		/// <param name="value">The output data.</param>
		/// <returns>True if handled.</returns>
		public override bool Deserialize(string data, out object value)
		{
			value = null;

			if(string.IsNullOrEmpty(data)) return false;

			// Matching ignores surrounding whitespace and letter case, so " warnonly " reads as
			// WarnOnly.
			string input = data.Trim();
			if(string.Compare(input, CDontCheck, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = UpdateManner.DontCheck;
			}
			else if(string.Compare(input, CWarnOnly, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = UpdateManner.WarnOnly;
			}
			else if(string.Compare(input, CDownloadOnly, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = UpdateManner.Download;
			}
			else if(string.Compare(input, CInstallAutomatically, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = UpdateManner.InstallAutomatically;
			}
			// Unrecognised text leaves value null and reports failure.
			return value != null;
		} 
	}
}
