using UIControls.Controls;
using Engine.Operations.Convert;
using Resources;

namespace UIControls.Operations.Controls
{
	/// <summary>
	/// ComboBox listing the file list formatters by name.
	/// </summary>
	public class FileListFormatterComboBox
		: AdvancedComboBox<FileListFormatterSection>, ITranslatable
	{
		private FileListFormatterSection[] formatters = new FileListFormatterSection[0];

		/// <summary>
		/// Sets the formatters to list. The selected formatter stays selected when the new list
		/// holds one with the same ID.
		/// </summary>
		public FileListFormatterSection[] Formatters
		{
			set
			{
				formatters = value ?? new FileListFormatterSection[0];
				FillItems();
			}
		}

		public FileListFormatterComboBox()
		{
			Translate();
		}

		private void FillItems()
		{
			FileListFormatterSection selected = this.SelectedItem;
			this.Items.Clear();

			foreach (FileListFormatterSection formatter in formatters)
				this.Items.Add(new ComboBoxItem(formatter.Name, formatter));

			this.SelectedItem = selected;
		}

		#region ITranslatable Members

		public void Translate()
		{
			// In design mode no strings are loaded.
			if (ResourceHQ.DesignMode) return;

			this.EmptyText = Resources.Strings.FileListProcessor.FormattersCombo_Empty;
		}

		#endregion ITranslatable Members
	}
}
