/*
 * Describes one downloadable version: its identifier, channel, file name, title, version, date,
 * size and hash. Every value is set once by the constructor and then read through get-only
 * properties.
 */
namespace Engine.ApplicationUpdate
{
	using System;

	public sealed class DownloadItem
	{
		private readonly string id;

		private string filename;

		private readonly string title;

		private readonly Version version;

		private readonly DateTime date;

		private readonly long size;

		private readonly string hash;

		private readonly string channelID;

		public string ID
		{
			get { return this.id; }
		}

		public string Filename
		{
			get { return this.filename; }
		}

		public string Title
		{
			get { return this.title; }
		}

		public Version Version
		{
			get { return this.version; }
		}

		public DateTime Date
		{
			get { return this.date; }
		}

		public long Size
		{
			get { return this.size; }
		}

		public string Hash
		{
			get { return this.hash; }
		}

		public string ChannelID
		{
			get { return this.channelID; }
		}

		/// <summary>
		/// The parameter order differs from the field order: channelID comes second, right after
		/// id. Positional callers must follow this signature rather than the property list.
		/// </summary>
		public DownloadItem(string id, string channelID, string filename, string title, Version version, DateTime date, long size, string hash)
		{
			this.id = id;
			this.channelID = channelID;
			this.filename = filename;
			this.title = title;
			this.version = version;
			this.date = date;
			this.size = size;
			this.hash = hash;
		}
	}
}
