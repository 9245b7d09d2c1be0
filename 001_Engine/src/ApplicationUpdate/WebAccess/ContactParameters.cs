namespace Engine.ApplicationUpdate.WebAccess
{
	/// <summary>
	/// Contains parameter names for the update utility.
	/// </summary>
	/// <remarks>Do not modify!!! Values must match with the other side of the channel!</remarks>
	internal static class ContactParameters
	{
		/// <summary>
		/// Indicates a channel id (for <see cref="ContactMethods.GetDownloadChannelInfo"/> method call.)
		/// </summary>
		public const string ChannelID = "channelid";

		/// <summary>
		/// A specifier that describes how to filter out the versions.
		/// </summary>
		public const string TagFilter = "tagfilter";
	}
}
