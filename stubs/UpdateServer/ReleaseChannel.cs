// Part of the stand-in update server (see Program.cs): one release channel, read from a
// subfolder <folder>/<channel id>/ (optional channel.txt with title=, one subfolder per item).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UpdateServer
{
	/// <summary>
	/// A release channel; its id is the folder name, its items are read from its subfolders.
	/// </summary>
	public sealed class ReleaseChannel
	{
		public const string DescriptorName = "channel.txt";

		public string ID { get; private set; }
		public string Title { get; private set; }

		/// <summary>
		/// The channel's items, newest version first (the client takes the first one).
		/// </summary>
		public ReleaseItem[] Items { get; private set; }

		/// <summary>
		/// Reads every channel of the release folder, ordered by id. The folder is read anew on
		/// each call, so files may be changed while the server runs.
		/// </summary>
		public static ReleaseChannel[] ReadAll(string folder)
		{
			List<ReleaseChannel> channels = new List<ReleaseChannel>();
			foreach (string channelFolder in Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.Ordinal))
			{
				ReleaseChannel channel = new ReleaseChannel();
				channel.ID = Path.GetFileName(channelFolder);
				string descriptor = Path.Combine(channelFolder, DescriptorName);
				Dictionary<string, string> values = File.Exists(descriptor) ? ReleaseItem.ReadDescriptor(descriptor) : new Dictionary<string, string>();
				channel.Title = values.ContainsKey("title") ? values["title"] : channel.ID;
				channel.Items = Directory.GetDirectories(channelFolder).Select(ReleaseItem.Read).Where(i => i != null)
					.OrderByDescending(i => i.Version).ToArray();
				channels.Add(channel);
			}
			return channels.ToArray();
		}
	}
}
