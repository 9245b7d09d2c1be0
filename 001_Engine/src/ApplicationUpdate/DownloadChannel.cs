/*
 * Immutable pair of an update channel's identifier and display title, both set once by the
 * constructor and read through getter-only properties.
 */
namespace Engine.ApplicationUpdate
{
	/// <summary>Канал обновлений</summary>
	public sealed class DownloadChannel
	{
		/// <summary>ID</summary>
		private readonly string id;
		/// <summary>ID</summary>
		public string ID
		{
			get { return id; }
		}

		/// <summary>Название</summary>
		private readonly string title;
		/// <summary>Название</summary>
		public string Title
		{
			get { return title; }
		}

		public DownloadChannel(string id, string title)
		{
			// Both arguments are stored as given, with no null or empty checks.
			this.id = id;
			this.title = title;
		}
	}
}
