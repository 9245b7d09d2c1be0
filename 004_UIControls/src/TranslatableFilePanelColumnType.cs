/*
 * A column type whose Text and ShortText come from the string resource manager, looked up by a
 * resource group ID and two separate text IDs. The strings are loaded lazily: changing either text
 * ID clears the loaded flag, and the next read of Text or ShortText calls Translate, which fetches
 * both strings again.
 */
using Resources;

namespace UIControls
{
	/// <summary>
	/// Localizable FilePanelColumnType
	/// </summary>
	public class TranslatableFilePanelColumnType : FilePanelColumnType, ITranslatable
	{
		#region private member variable
		private readonly string groupID = string.Empty;
		private bool isLoaded = false;
		private string textID = string.Empty;
		private string shortTextID = string.Empty;
		#endregion

		#region properties
		public string GroupID
		{
			get
			{
				return groupID;
			}
		}
		public string TextID
		{
			get
			{
				return textID;
			}
			set
			{
				if (textID == value)
					return;

				textID = value;
				isLoaded = false;
			}
		}
		public string ShortTextID
		{
			get
			{
				return shortTextID;
			}
			set
			{
				if (shortTextID == value)
					return;

				shortTextID = value;
				isLoaded = false;
			}
		}

		public override string Text
		{
			get
			{
				// The flag is cleared by either ID setter, so a read after any ID change picks up
				// the new string.
				if (!isLoaded)
					Translate();
				return base.Text;
			}
		}

		public override string ShortText
		{
			get
			{
				if (!isLoaded)
					Translate();
				return base.ShortText;
			}
		}
		#endregion

		/// <summary>
		/// Class constructure
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="groupID">Resource group ID</param>
		public TranslatableFilePanelColumnType(string id, string groupID)
			: base(id)
		{
			this.groupID = groupID;
		}

		#region ITranslatable member
		/// <summary>
		/// Translate for localization
		/// </summary>
		public void Translate()
		{
			// Both strings are fetched together, so one call refreshes Text and ShortText and sets
			// the loaded flag for both getters.
			this.Text = StringResourceManager.Current.GetString(groupID, textID);
			this.ShortText = StringResourceManager.Current.GetString(groupID, shortTextID);
			isLoaded = true;
		}
		#endregion
	}
}
