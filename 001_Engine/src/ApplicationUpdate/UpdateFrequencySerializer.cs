using System.Collections.Generic;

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
		static readonly Dictionary<UpdateFrequency, string> CTexts = new Dictionary<UpdateFrequency, string>
		{
			{ UpdateFrequency.EveryHour,				"EveryHour" },
			{ UpdateFrequency.Every6Hours,				"Every6Hours" },
			{ UpdateFrequency.OnceADay,					"OnceADay" },
			{ UpdateFrequency.OnceAWeek,				"OnceAWeek" },
			{ UpdateFrequency.OnlyApplicationStartup,	"OnlyApplicationStartup" },
		};

		/// <summary>
		/// Gets the config text from an UpdateFrequency enum.
		/// </summary>
		/// <param name="data">The data to serialize.</param>
		/// <param name="value">The output string.</param>
		/// <returns>True if handled.</returns>
		public override bool Serialize(UpdateFrequency data, out string value)
		{
			return Serialize(data, CTexts, out value);
		}

		/// <summary>
		/// Gets the UpdateFrequency from its config text; unrecognised text leaves value null and
		/// reports failure.
		/// </summary>
		/// <param name="data">The input string.</param>
		/// <param name="value">The output data.</param>
		/// <returns>True if handled.</returns>
		public override bool Deserialize(string data, out object value)
		{
			return Deserialize(data, CTexts, out value);
		}
	}
}
