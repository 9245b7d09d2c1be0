using System;
using Engine.DataItems;

namespace Engine.Operations.Convert
{
	/// <summary>
	/// Base for evaluators that turn file-list tags into text for one item. The handled tags are
	/// fetched once, on first use.
	/// </summary>
	internal abstract class FileListItemDataEvaluatorBase
	{
		/// <summary>
		/// Gets whether an item can deliver data for the passed tag.
		/// </summary>
		/// <remarks>Implementers are required to call the base method which 
		/// iterates over the tags that are enabled.</remarks>
		/// <param name="item">Currently proceeded item</param>
		public virtual bool CanHandleTag(IZenItem item, string tag)
		{
			if (!TagInfo.IsTag(tag)) return false;
			string tagId = TagInfo.GetIDFromTag(tag);
			if (this.Tags != null)
			{
				foreach (var tInfo in this.Tags)
				{
					if (tInfo.AlternatingIDs == null) continue;
					foreach (var alternativeId in tInfo.AlternatingIDs)
					{
						// Only the declared IDs are upper-cased, so this assumes GetIDFromTag
						// returns upper case; a mixed-case ID in GetHandledTags would still match.
						if (alternativeId.ToUpperInvariant() == tagId)
							return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Gets the data from the current item, matching to passed tag.
		/// </summary>
		public abstract string GetData(IZenItem item, string tag);

		/// <summary>
		/// Gets the tags that are able to handle the item and return a last != null value when GetData is called.
		/// </summary>
		protected abstract TagInfo[] GetHandledTags();

		/// <summary>
		/// Gets the predefined Tags.
		/// </summary>
		private TagInfo[] Tags
		{
			get
			{
				if (handledTags == null)
				{
					handledTags = GetHandledTags();
				}
				return handledTags;
			}
		}
		private TagInfo[] handledTags = null;

		protected string GetParameter(string tag)
		{
			return TagInfo.GetParameterFromTag(tag);
		}

		protected string GetTagID(string tag)
		{
			return TagInfo.GetIDFromTag(tag);
		}
	}
}
