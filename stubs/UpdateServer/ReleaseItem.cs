// Part of the stand-in update server (see Program.cs): one downloadable installer, read from
// <folder>/<channel id>/<item id>/ (an item.txt descriptor and the installer file beside it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace UpdateServer
{
	/// <summary>
	/// One download item. Its id is the folder name; size and MD5 are computed from the installer
	/// file itself.
	/// </summary>
	public sealed class ReleaseItem
	{
		public const string DescriptorName = "item.txt";

		public string ID { get; private set; }
		public string FilePath { get; private set; }
		public string Title { get; private set; }
		public Version Version { get; private set; }
		public DateTime Date { get; private set; }
		public string[] Tags { get; private set; }

		/// <summary>
		/// Reads the item of a folder; null when the folder holds no item.txt, no valid version or
		/// no installer file.
		/// </summary>
		public static ReleaseItem Read(string folder)
		{
			string descriptor = Path.Combine(folder, DescriptorName);
			if (!File.Exists(descriptor))
				return null;
			Dictionary<string, string> values = ReadDescriptor(descriptor);

			Version version;
			if (!values.ContainsKey("version") || !Version.TryParse(values["version"], out version))
				return null;

			// the installer: the file named by "file=", else the one other file of the folder
			string file = null;
			if (values.ContainsKey("file"))
				file = Path.Combine(folder, values["file"]);
			else
			{
				string[] others = Directory.GetFiles(folder).Where(f => Path.GetFileName(f) != DescriptorName).ToArray();
				if (others.Length == 1)
					file = others[0];
			}
			if (file == null || !File.Exists(file))
				return null;

			ReleaseItem item = new ReleaseItem();
			item.ID = Path.GetFileName(folder);
			item.FilePath = file;
			item.Version = version;
			item.Title = values.ContainsKey("title") ? values["title"] : "EvteVia " + version;
			DateTime date;
			item.Date = values.ContainsKey("date") && DateTime.TryParseExact(values["date"], "yyyy-MM-dd", CultureInfo.InvariantCulture,
				DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out date) ? date : File.GetLastWriteTimeUtc(file);
			item.Tags = values.ContainsKey("tags") ? SplitTags(values["tags"]) : new string[0];
			return item;
		}

		/// <summary>
		/// An item without tags suits every filter; otherwise each tag of the filter must be one of
		/// the item's tags.
		/// </summary>
		public bool Matches(string tagFilter)
		{
			if (Tags.Length == 0)
				return true;
			return SplitTags(tagFilter).All(t => Tags.Contains(t, StringComparer.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Size of the installer in bytes.
		/// </summary>
		public long Size
		{
			get { return new FileInfo(FilePath).Length; }
		}

		/// <summary>
		/// MD5 of the installer as 32 lowercase hex characters.
		/// </summary>
		public string Hash
		{
			get
			{
				using (MD5 md5 = MD5.Create())
				using (FileStream stream = File.OpenRead(FilePath))
				{
					StringBuilder sb = new StringBuilder();
					foreach (byte b in md5.ComputeHash(stream))
						sb.Append(b.ToString("x2"));
					return sb.ToString();
				}
			}
		}

		/// <summary>
		/// Release date as seconds since 1970-01-01 UTC.
		/// </summary>
		public long UnixDate
		{
			get { return (long)(Date - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds; }
		}

		/// <summary>
		/// Reads "key=value" lines; blank lines and lines starting with # are skipped.
		/// </summary>
		public static Dictionary<string, string> ReadDescriptor(string path)
		{
			Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (line.TrimStart().StartsWith("#") || eq < 1)
					continue;
				values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
			return values;
		}

		private static string[] SplitTags(string tags)
		{
			return (tags ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).Where(t => t.Length > 0).ToArray();
		}
	}
}
