using Resources;

namespace Engine.Operations.Convert
{
	/// <summary>
	/// Texts of the file list converter, read from its group of the language file.
	/// </summary>
	internal static class ConverterStrings
	{
		public const string ID = Strings.FileListProcessor.ID;

		public const string TagListHeaderID = "TagListHeader";
		/// <summary>
		/// Heading above the list of tags the evaluators offer.
		/// </summary>
		public static string TagListHeader { get { return StringResourceManager.Current.GetString(ID, TagListHeaderID); } }
	}
}
