using Engine.Configuration;

namespace Engine.ApplicationUpdate
{
	/// <summary>
	/// Converts the UpdateFrequency type to config text and back.
	/// </summary>
	class UpdateFrequencySerializer : EnumSerializer<UpdateFrequency>
	{
		/// <summary>
		/// These texts are the persisted config values; renaming one makes existing settings
		/// unreadable.
		/// </summary>
		const string CEveryHour					= "EveryHour";
		const string CEvery6Hours				= "Every6Hours";
		const string COnceADay					= "OnceADay";
		const string COnceAWeek					= "OnceAWeek";
		const string COnlyApplicationStartup	= "OnlyApplicationStartup";

		/// <summary>
		/// Gets the config text from an UpdateFrequency enum.
		/// </summary>
		/// <param name="data">The data to serialize.</param>
		/// <param name="value">The output string.</param>
		/// <returns>True if handled.</returns>
		public override bool Serialize(UpdateFrequency data, out string value)
		{
			value = null;
			switch(data)
			{
				case UpdateFrequency.EveryHour:
					value = CEveryHour;
					break;

				case UpdateFrequency.Every6Hours:
					value = CEvery6Hours;
					break;

				case UpdateFrequency.OnceADay:
					value = COnceADay;
					break;

				case UpdateFrequency.OnceAWeek:
					value = COnceAWeek;
					break;

				case UpdateFrequency.OnlyApplicationStartup:
					value = COnlyApplicationStartup;
					break;
			}
			return value != null;
		}

		/// <summary>
		/// Gets the UpdateFrequency from its config text.
		/// </summary>
		/// <param name="data">The input string.</param>
		/// <param name="value">The output data.</param>
		/// <returns>True if handled.</returns>
		public override bool Deserialize(string data, out object value)
		{
			value = null;

			if(string.IsNullOrEmpty(data)) return false;

			// Matching ignores surrounding whitespace and letter case.
			string input = data.Trim();
			if(string.Compare(input, CEveryHour, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = UpdateFrequency.EveryHour;
			}
			else if(string.Compare(input, CEvery6Hours, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = UpdateFrequency.Every6Hours;
			}
			else if(string.Compare(input, COnceADay, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = UpdateFrequency.OnceADay;
			}
			else if(string.Compare(input, COnceAWeek, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = UpdateFrequency.OnceAWeek;
			}
			else if(string.Compare(input, COnlyApplicationStartup, System.StringComparison.InvariantCultureIgnoreCase) == 0)
			{
				value = UpdateFrequency.OnlyApplicationStartup;
			}
			// Unrecognised text leaves value null and reports failure.
			return value != null;
		}
	}
}
