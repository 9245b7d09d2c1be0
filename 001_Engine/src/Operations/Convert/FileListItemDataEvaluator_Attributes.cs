using System;
using System.IO;
using Engine.DataItems;

namespace Engine.Operations.Convert
{
	/// <summary>
	/// Fills the attribute tags "A", "ATTR" and "ATTRIBUTE" with a short letter code built from the
	/// item's file attributes.
	/// </summary>
	internal class FileListItemDataEvaluator_Attributes : FileListItemDataEvaluatorBase
	{
		/// <summary>
		/// Gets the tags that are able to handle the item and return a not null value when GetData is called.
		/// </summary>
		protected override TagInfo[] GetHandledTags()
		{
			return new TagInfo[] {
				new TagInfo("Attributes", new string[] { "A", "ATTR", "ATTRIBUTE" })
			};
		}

		public FileListItemDataEvaluator_Attributes()
		{
		}
		
		/// <summary>
		/// Gets informed whether the passed item can deliver data for the passed tag.
		/// </summary>
		/// <param name="item">Currently proceeded item</param>
		public override bool CanHandleTag(IZenItem item, string tag)
		{
			if (!(item is IHasAttributes)) return false;
			return base.CanHandleTag(item, tag);
		}

		public override string GetData(IZenItem item, string tag)
		{
			IHasAttributes iHA = item as IHasAttributes;
			if (iHA == null) return null;
			if (!TagInfo.IsTag(tag)) return null;
			string id = GetTagID(tag);
			string param = GetParameter(tag);
			string res = string.Empty;

			switch (id)
			{
				case "A":
				case "ATTR":
				case "ATTRIBUTE":
					res = GetAttrString(iHA.Attributes);
					break;
			}
			return res;
		}

		/// <summary>
		/// Letters always come in the order a, r, h, s. For example, Archive | Hidden gives "ah",
		/// and no matching flags give an empty string.
		/// </summary>
		private string GetAttrString(FileAttributes attrs)
		{
			string ret = string.Empty;
			if ((attrs & FileAttributes.Archive) == FileAttributes.Archive) ret += "a";
			if ((attrs & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) ret += "r";
			if ((attrs & FileAttributes.Hidden) == FileAttributes.Hidden) ret += "h";
			if ((attrs & FileAttributes.System) == FileAttributes.System) ret += "s";
			return ret;
		}
	}
}
