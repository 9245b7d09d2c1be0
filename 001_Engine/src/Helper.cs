using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Text;
using System.Collections.Generic;

using Engine.DataItems;
using Engine.Tasks.Problems;

namespace Engine
{
	public static class Helper
	{
		/// <summary>
		/// Gets the items whith action flags.
		/// </summary>
		/// <param name="items">The items.</param>
		/// <param name="actionType">Type of the action.</param>
		/// <returns>List with the found items.</returns>
		public static List<IZenItem> GetItemsWhithActionFlags(IEnumerable<IZenItem> items, ItemActionType actionType)
		{
			List<IZenItem> filteredItems = new List<IZenItem>();

			// A null input yields an empty list, never null.
			if(items == null) return filteredItems;

			foreach(IZenItem item in items)
			{
				if(item.CanDoAction(actionType)) filteredItems.Add(item);
			}
			return filteredItems;
		}

		/// <summary>
		/// Determines whether the item fits the specified file name pattern.
		/// </summary>
		/// <param name="item">The item. Can be folder or file.</param>
		/// <param name="pattern">The pattern containing the search filters. Mutliple patterns can be comma separated.</param>
		public static bool IsPatternFit(IZenItem item, string pattern)
		{
			if(item == null || string.IsNullOrEmpty(pattern)) return false;

			if(pattern.Contains(','))
			{
				foreach(string part in pattern.Split(','))
					if(IsPatternFit(item, part.Trim())) return true;
				return false;
			}

			// "**" collapses to "*" and "*.*.*" to "*.*", so both count as match-all patterns.
			pattern = pattern.Replace("**", "*");
			pattern = pattern.Replace("*.*.*", "*.*");
			pattern = pattern.ToLowerInvariant();

			// Matching is case-insensitive because the pattern and both item parts are
			// lower-cased.
			if(pattern == "*" || pattern == "*.*") return true;

			string pName = string.Empty, pExtension = string.Empty;
			string name = item.Name.ToLowerInvariant();
			string extension = item.Extension.ToLowerInvariant();

			// The last dot splits the pattern, so "a.b.txt" gives the name part "a.b" and the
			// extension part "txt".
			if(pattern.Contains('.'))
			{
				int idx = pattern.LastIndexOf('.');
				pName = pattern.Remove(idx);
				pExtension = pattern.Substring(idx + 1);
			}
			else
			{
				pName = pattern;
			}

			#region Handle '?' characters
			// Each "?" position in the pattern is copied into the item name at the same index, so
			// both compare equal there; "?" beyond the name's length is left as is and fails to
			// match.
			int p = pName.IndexOf('?');
			string tmp;
			while(p >= 0)
			{
				if(p < name.Length)
				{
					tmp = name;
					name = string.Empty;
					if(p > 0) name = tmp.Remove(p);
					name = name + '?' + tmp.Substring(p + 1);
				}

				p = pName.IndexOf('?', p + 1);
			}
			p = pExtension.IndexOf('?');
			while(p >= 0)
			{
				if(p < extension.Length)
				{
					tmp = extension;
					extension = string.Empty;
					if(p > 0) extension = tmp.Remove(p);
					extension = extension + '?' + tmp.Substring(p + 1);
				}

				p = pExtension.IndexOf('?', p + 1);
			}
			#endregion

			// With "*.ext" only the extension is compared, and with "name.*" only the name.
			if(pName == "*" && !pExtension.Contains('*')) return extension == pExtension;
			else if(pExtension == "*" && !pName.Contains('*')) return name == pName;


			// Everything after the first "*" is dropped, and the name is cut at that index and
			// given a "*", so "ab*z" matches "abcd" (both become "ab*"). Text after the "*" is
			// never checked.
			p = pName.IndexOf('*');
			if(p >= 0)
			{
				if(p + 1 < pName.Length) pName = pName.Remove(p + 1);
				if(name.Length >= p) name = name.Substring(0, p) + '*';
			}
			p = pExtension.IndexOf('*');
			if(p >= 0)
			{
				if(p + 1 < pExtension.Length) pExtension = pExtension.Remove(p + 1);
				if(extension.Length >= p) extension = extension.Substring(0, p) + '*';
			}

			// A pattern without a dot compares the name only and ignores the extension.
			if((pName == name || pName == "*")
				&& ((pExtension == extension || pExtension == "*") || !pattern.Contains('.')))
				return true;
			else return false;
		}


		static DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		/// <summary>
		/// Converts the UTC times stamp in seconds into DateTime value.
		/// </summary>
		public static DateTime ConvertUTCDateToDateTime(long seconds)
		{
			// Seconds are counted from the Unix epoch in UTC and converted to local time; 0 gives
			// midnight of 1970-01-01 UTC shown in local time.
			return UnixEpoch.AddSeconds(seconds).ToLocalTime();
		}

		/// <summary>
		/// Gets the second converted value of the date
		/// </summary>
		/// <param name="timestamp">The time stamp to convert.</param>
		public static long ConvertDateTimeToUTCDate(DateTime timestamp)
		{
			DateTime date = timestamp;
			// Local and Unspecified kinds are both converted to UTC before the offset is measured.
			if(timestamp.Kind != DateTimeKind.Utc) date = timestamp.ToUniversalTime();
			// Fractional seconds are rounded by Convert.ToInt64, not truncated.
			return Convert.ToInt64((date - UnixEpoch).TotalSeconds);
		}


		/// <summary>
		/// Gets the MD5 HAsh string of the input stream.
		/// </summary>
		/// <param name="stream">The input stream containing the data to hash.</param>
		public static string GetMD5Hash(Stream stream)
		{
			System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
			// The stream is hashed from its start, so it must be seekable; the result is 32
			// lowercase hex characters.
			stream.Seek(0, SeekOrigin.Begin);
			byte[] hash = md5.ComputeHash(stream);

			StringBuilder sb = new StringBuilder();
			for(int i = 0; i < hash.Length; i++)
				sb.Append(hash[i].ToString("x2"));

			return sb.ToString();
		}


		public static XmlElement CreateElement(XmlDocument doc, string name, string value)
		{
			XmlElement el = doc.CreateElement(name);
			el.AppendChild(doc.CreateTextNode(value));
			return el;
		}
		public static string GetTextNodeValue(XmlNode xmlNode)
		{
			XmlText el = xmlNode as XmlText;
			// Anything other than a text node, including null, yields an empty string.
			return el == null ? string.Empty : el.Value;
		}

		#region Path stuffs

		/// <summary>
		/// Combines several path parts while evading special cases such as duplicit separators or separator at the end of a directory.
		/// </summary>
		/// <param name="separator">The separator to use to separate directories.</param>
		/// <param name="p">The parts of the path to combine.</param>
		public static string Combine(string separator, params string[] p)
		{
			StringBuilder sb = new StringBuilder();
			int sepLen = separator.Length;
			bool add = false;

			for(int i = 0; i < p.Length; i++)
			{
				string tmp = p[i];
				// Only one separator is removed from each end of a part, so "a//" still leaves
				// "a/".
				if(tmp.EndsWith(separator))
					tmp = tmp.Remove(tmp.Length - sepLen);
				if(tmp.StartsWith(separator))
					tmp = tmp.Remove(0, sepLen);

				// Empty parts are skipped, so Combine("/", "a/", "", "/b") gives "a/b".
				if(!string.IsNullOrEmpty(tmp))
				{
					if(add)
						sb.Append(separator);
					sb.Append(tmp);
					add = true;
				}
			}

			return sb.ToString();
		}


		/// <summary>
		/// Gets the directory from the given full path.
		/// </summary>
		/// <param name="fullpath">The full path to parse.</param>
		public static string GetDirectory(string separator, string fullpath)
		{
			if(string.IsNullOrEmpty(fullpath)) return null;

			if(fullpath.EndsWith(separator))
				fullpath = fullpath.Remove(fullpath.Length - separator.Length);
			string[] parts = fullpath.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);

			// A single part gives that part with a trailing separator. An input made only of
			// separators leaves no parts and gives the separator itself.
			if(parts.Length < 2) return (parts.Length == 0 ? string.Empty : parts[0]) + separator;
			else
			{
				// For "/", "a/b/c" the result is "a/b/"; empty parts are dropped, so repeated
				// separators collapse.
				return string.Join(separator, parts, 0, parts.Length - 1) + separator;
			}
		}

		/// <summary>
		/// Gets the filename from the given full path.
		/// </summary>
		/// <param name="fullpath">The full path to parse.</param>
		public static string GetFileName(string separator, string fullpath)
		{
			if(string.IsNullOrEmpty(fullpath)) return null;

			if(fullpath.EndsWith(separator))
				fullpath = fullpath.Remove(fullpath.Length - separator.Length);

			string[] parts = fullpath.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
			// A path with a single part returns an empty string, so "c" gives "" while "a/c" gives
			// "c".
			if(parts.Length > 1) return parts[parts.Length - 1];
			else return string.Empty;
		}

		#endregion


		#region Limiting methods

		/// <summary>
		/// Keeps value between limits if below the bottom limit, the bottom limit is returned. Similarly for the top limit
		/// The names of method variables have been choosen to his the similarity to CLAMP macro in C(++). 
		/// The inverted prefics of the params is due to fact the min bound is to the right and the max bound is to the left.
		/// </summary>
		/// <param name="topLimit">The maximum value of the result.</param>
		/// <param name="actualValue">The actually evaluated value.</param>
		/// <param name="bottomLimit">The minimum value of the result.</param>
		public static long LimitValue(long topLimit, long actualValue, long bottomLimit)
		{
			// If bottomLimit exceeds topLimit the result is always topLimit; for example
			// LimitValue(5, 9, 1) is 5.
			return Math.Min(topLimit, Math.Max(actualValue, bottomLimit));
		}

		/// <summary>
		/// Keeps value between limits if below the bottom limit, the bottom limit is returned. Similarly for the top limit
		/// The names of method variables have been choosen to his the similarity to CLAMP macro in C(++). 
		/// The inverted prefics of the params is due to fact the min bound is to the right and the max bound is to the left.
		/// </summary>
		/// <param name="topLimit">The maximum value of the result.</param>
		/// <param name="actualValue">The actually evaluated value.</param>
		/// <param name="bottomLimit">The minimum value of the result.</param>
		public static double LimitValue(double topLimit, double actualValue, double bottomLimit)
		{
			return Math.Min(topLimit, Math.Max(actualValue, bottomLimit));
		}
		#endregion
	}
}
