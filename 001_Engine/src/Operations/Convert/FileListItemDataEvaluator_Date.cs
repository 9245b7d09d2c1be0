using System;
using Engine.DataItems;

namespace Engine.Operations.Convert
{
	/// <summary>
	/// Fills the "DATE" tag from the item's creation date, with an optional format parameter.
	/// </summary>
	internal class FileListItemDataEvaluator_Date : FileListItemDataEvaluatorBase
	{
		/// <summary>
		/// Gets the tags that are able to handle the item and return a not null value when GetData is called.
		/// </summary>
		protected override TagInfo[] GetHandledTags()
		{
			return new TagInfo[] { new TagInfo("Date", new string[] { "DATE" }) };
		}

		public FileListItemDataEvaluator_Date()
		{
		}

		/// <summary>
		/// Gets informed whether the passed item can deliver data for the passed tag.
		/// </summary>
		/// <param name="item">Currently proceeded item</param>
		public override bool CanHandleTag(IZenItem item, string tag)
		{
			if (!(item is IHasCreateDate)) return false;
			return base.CanHandleTag(item, tag);
		}

		public override string GetData(IZenItem item, string tag)
		{
			IHasCreateDate iHCD = item as IHasCreateDate;
			if (iHCD == null) return null;
			// Malformed tags give null, while a recognised item with an unmatched ID gives an
			// empty string.
			if (!TagInfo.IsTag(tag)) return null;
			string id = GetTagID(tag);
			string param = GetParameter(tag);
			string res = string.Empty;

			switch (id)
			{
				case "DATE":
					res = ApplyParam(iHCD.CreateDate, param);
					break;
			}
			return res;
		}

		/// <summary>
		/// An empty parameter falls back to the general "G" pattern; any other parameter goes to
		/// DateTime.ToString as a format, so an invalid one throws FormatException.
		/// </summary>
		private string ApplyParam(DateTime res, string param)
		{
			string ret = string.Empty;
			if (string.IsNullOrEmpty(param))
			{
				ret = res.ToString("G");
			}
			else
			{
				ret = res.ToString(param);
			}
			return ret;
		}
	}
}
