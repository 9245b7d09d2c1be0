using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Engine.Configuration;
using Engine.DataItems;

namespace Engine.Operations.Convert
{
	/// <summary>
	/// The file list export: collects the items of the operation and writes one text file that lists
	/// them, a line per item, laid out by the chosen <see cref="FileListFormatterSection"/> and filled
	/// by the registered <see cref="FileListItemDataEvaluatorBase"/> instances through the result tags.
	/// </summary>
	[ConvertOperationProcessorID(FileListProcessor.ID)]
	public class FileListProcessor : ConvertOperationProcessorBase
	{
		#region Constants

		public const string ID = "FileListProcessor";

		private const string CDefaultFileName = "FileList";
		private const string CDefaultExtension = ".txt";

		/// <summary>
		/// Without result tags each line holds the item's full name.
		/// </summary>
		private const string CStandardTag = "[FN]";

		#endregion

		#region Registered evaluators and formatters

		private static readonly List<FileListItemDataEvaluatorBase> evaluators = new List<FileListItemDataEvaluatorBase>();

		/// <summary>
		/// Raised when the list of formatters changes.
		/// </summary>
		public static event EventHandler FormatterChanged;

		/// <summary>
		/// Makes the tags of <paramref name="evaluator"/> available to every file list; one evaluator
		/// of each type is kept.
		/// </summary>
		public static void RegisterDataEvaluator(FileListItemDataEvaluatorBase evaluator)
		{
			if (evaluator == null || evaluators.Exists(e => e.GetType() == evaluator.GetType()))
				return;

			evaluators.Add(evaluator);
		}

		/// <summary>
		/// Gets the tags of all registered evaluators, in the order they were registered.
		/// </summary>
		public static TagInfo[] GetHandledTags()
		{
			List<TagInfo> result = new List<TagInfo>();
			foreach (FileListItemDataEvaluatorBase evaluator in evaluators)
				result.AddRange(evaluator.Tags);
			return result.ToArray();
		}

		/// <summary>
		/// Gets the tag that has <paramref name="alias"/> among its aliases (case does not matter),
		/// or null.
		/// </summary>
		public static TagInfo GetTagInfoByAlias(string alias)
		{
			if (string.IsNullOrEmpty(alias))
				return null;

			string id = alias.ToUpperInvariant();
			foreach (TagInfo info in GetHandledTags())
			{
				foreach (string tagAlias in info.Aliases)
				{
					if (tagAlias == id)
						return info;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the evaluators that deliver data for <paramref name="info"/>; none for null.
		/// </summary>
		public static FileListItemDataEvaluatorBase[] GetEvaluators(TagInfo info)
		{
			List<FileListItemDataEvaluatorBase> result = new List<FileListItemDataEvaluatorBase>();
			foreach (FileListItemDataEvaluatorBase evaluator in evaluators)
			{
				if (evaluator.CanHandleTagInfo(info))
					result.Add(evaluator);
			}
			return result.ToArray();
		}

		/// <summary>
		/// Gets the formatters found in the configuration files, sorted.
		/// </summary>
		public static FileListFormatterSection[] Formatters
		{
			get
			{
				IConfigService configService = Services.Get<IConfigService>();
				FileListFormatterSection[] result = configService.FindSections<FileListFormatterSection>();
				Array.Sort(result);
				return result;
			}
		}

		/// <summary>
		/// Removes <paramref name="formatter"/> from its configuration file.
		/// </summary>
		public static void RemoveFormatter(FileListFormatterSection formatter)
		{
			if (formatter == null || formatter.Parent == null)
				return;

			formatter.Parent.RemoveConfigSection(formatter.ID);

			EventHandler handler = FormatterChanged;
			if (handler != null)
				handler(null, EventArgs.Empty);
		}

		#endregion

		#region Fields

		private readonly FileListProcessorOptions options = new FileListProcessorOptions();
		private FileListFormatterSection formatter = null;

		/// <summary>
		/// The items of the current run, in the order the operation handed them over.
		/// </summary>
		private readonly List<IZenItem> items = new List<IZenItem>();

		#endregion

		#region Construction

		public FileListProcessor()
		{
			OutputItemNameType = OutputItemNameType.NeedsOneFile;
			DefaultFileName = CDefaultFileName;
			DefaultExtension = CDefaultExtension;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Result tags and grouping of the list.
		/// </summary>
		public FileListProcessorOptions Options
		{
			get { return options; }
		}

		/// <summary>
		/// The layout of the list; without one the defaults of a new formatter are used. Its extension
		/// becomes the offered extension.
		/// </summary>
		public FileListFormatterSection Formatter
		{
			get { return formatter; }
			set
			{
				formatter = value;
				DefaultExtension = (formatter == null || string.IsNullOrEmpty(formatter.Extension)) ? CDefaultExtension : formatter.Extension;
			}
		}

		#endregion

		#region ConvertOperationProcessorBase

		/// <summary>
		/// Nothing is done without a target file; every item is written into that one file.
		/// </summary>
		public override bool Prepare()
		{
			items.Clear();
			if (Owner == null || string.IsNullOrEmpty(Owner.TargetFilePath))
				return false;
			currentTargetItem = new FileItem(Owner.TargetFilePath);
			return true;
		}

		protected override bool ConvertCore(IZenItem sourceItem)
		{
			if (sourceItem == null)
				return false;

			items.Add(sourceItem);
			return true;
		}

		/// <summary>
		/// Writes the list of the collected items into the target file, replacing its content or
		/// appending to it as the existing-items choice says.
		/// </summary>
		public override void Finalize()
		{
			bool append;
			IZenItem target = CheckExistingTarget(null, currentTargetItem, out append);
			if (target == null)
				return;
			if (append)
				File.AppendAllText(target.FullPath, BuildList(), Encoding.UTF8);
			else
				File.WriteAllText(target.FullPath, BuildList(), Encoding.UTF8);
		}

		#endregion

		#region Formatting

		private string BuildList()
		{
			FileListFormatterSection layout = formatter ?? new FileListFormatterSection();
			Tag[] tags = (options.ResultTags == null || options.ResultTags.Length == 0)
				? new Tag[] { new Tag(CStandardTag) }
				: options.ResultTags;
			bool grouped = options.GroupHandling == GroupHandling.GroupByFolder;

			// Groups keep the order in which their first item arrived.
			List<string> groupNames = new List<string>();
			Dictionary<string, List<IZenItem>> groups = new Dictionary<string, List<IZenItem>>();
			foreach (IZenItem item in items)
			{
				string groupName = grouped ? item.Folder : string.Empty;
				if (!groups.ContainsKey(groupName))
				{
					groupNames.Add(groupName);
					groups.Add(groupName, new List<IZenItem>());
				}
				groups[groupName].Add(item);
			}

			string afterLine = Unescape(layout.AfterLine);
			StringBuilder text = new StringBuilder();
			text.Append(Unescape(layout.FileHeader));
			if (layout.DisplayFieldsList && !layout.DisplayFieldsListForEachGroup)
				AppendFieldsList(text, layout, tags);

			foreach (string groupName in groupNames)
			{
				if (grouped)
					text.Append(Unescape(layout.GroupHeader)).Append(groupName).Append(afterLine);
				if (layout.DisplayFieldsList && layout.DisplayFieldsListForEachGroup)
					AppendFieldsList(text, layout, tags);

				foreach (IZenItem item in groups[groupName])
				{
					text.Append(Unescape(layout.BeforeLine));
					foreach (Tag tag in tags)
					{
						string value = tag.CanHandle(item) ? tag.Evaluate(item) : null;
						text.Append(Unescape(layout.BeforeField)).Append(value).Append(Unescape(layout.AfterField));
					}
					text.Append(afterLine);
				}

				if (grouped)
					text.Append(Unescape(layout.GroupFooter));
			}

			text.Append(Unescape(layout.FileFooter));
			return text.ToString();
		}

		/// <summary>
		/// One line naming the fields, laid out like the item lines.
		/// </summary>
		private static void AppendFieldsList(StringBuilder text, FileListFormatterSection layout, Tag[] tags)
		{
			text.Append(Unescape(layout.BeforeLine));
			foreach (Tag tag in tags)
			{
				string name = tag.Info != null ? tag.Info.Name : tag.T;
				text.Append(Unescape(layout.BeforeField)).Append(name).Append(Unescape(layout.AfterField));
			}
			text.Append(Unescape(layout.AfterLine));
		}

		/// <summary>
		/// The formatter texts are typed in one line, so "\n", "\t" and "\\" stand for a line break,
		/// a tab and a backslash; any other backslash stays as it is.
		/// </summary>
		private static string Unescape(string value)
		{
			if (string.IsNullOrEmpty(value))
				return string.Empty;

			StringBuilder result = new StringBuilder(value.Length);
			for (int i = 0; i < value.Length; i++)
			{
				char next = i + 1 < value.Length ? value[i + 1] : '\0';
				if (value[i] == '\\' && next == 'n') { result.Append(Environment.NewLine); i++; }
				else if (value[i] == '\\' && next == 't') { result.Append('\t'); i++; }
				else if (value[i] == '\\' && next == '\\') { result.Append('\\'); i++; }
				else result.Append(value[i]);
			}
			return result.ToString();
		}

		#endregion
	}
}
