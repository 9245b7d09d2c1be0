namespace Engine.ApplicationUpdate.WebAccess
{
	/// <summary>
	/// A container of names of methods that can be called at the WEB-server
	/// contactpoint.
	/// </summary>
	internal static class ContactMethods
	{
		/// <summary>
		/// Remote method names; these values must match the server side exactly.
		/// </summary>
		public const string GetDownloadChannels = "GetDownloadChannels";
		public const string GetDownloadChannelInfo = "GetDownloadChannelInfo";
	}
}
