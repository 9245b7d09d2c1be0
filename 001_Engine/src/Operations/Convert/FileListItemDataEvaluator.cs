/*
 * Builds the standard evaluator set, one for dates and one for attributes, with the tag list
 * header text.
 */
using System.Collections.Generic;

namespace Engine.Operations.Convert
{
	internal class FileListItemDataEvaluator : IFileListItemDataEvaluatorProvider
	{
		public FileListItemDataEvaluatorBase[] Evaluators { get; private set; }

		public TagInfo[] Tags { get; private set; }

		public string EnhancementHeaderText { get; private set; }

		public static FileListItemDataEvaluator GetStandardEvaluator()
		{
			FileListItemDataEvaluator standard = new FileListItemDataEvaluator();
			standard.Evaluators = new FileListItemDataEvaluatorBase[] {
				new FileListItemDataEvaluator_Date(),
				new FileListItemDataEvaluator_Attributes()
			};
			standard.EnhancementHeaderText = ConverterStrings.TagListHeader;

			List<TagInfo> result = new List<TagInfo>();
			foreach (FileListItemDataEvaluatorBase evaluator in standard.Evaluators)
			{
				// Only TagInfo attributes placed directly on each evaluator's class are collected,
				// not inherited ones.
				foreach (object attribute in evaluator.GetType().GetCustomAttributes(typeof(TagInfo), false))
				{
					TagInfo single = attribute as TagInfo;
					if (single != null) result.Add(single);
				}
			}

			// The tags follow the order of the evaluators.
			standard.Tags = result.ToArray();
			return standard;
		}
	}
}
