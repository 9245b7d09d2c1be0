/*
 * Exposes the evaluators, their tags and a header text.
 */
namespace Engine.Operations.Convert
{
	internal interface IFileListItemDataEvaluatorProvider
	{
		FileListItemDataEvaluatorBase[] Evaluators { get; }

		TagInfo[] Tags { get; }

		string EnhancementHeaderText { get; }

	}
}
