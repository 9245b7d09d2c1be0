/*
 * Describes how a file panel extension is shown: a column type string and a display position
 * relative to an item's text or icon, both fixed at construction, plus image bounds that only this
 * assembly can set.
 */
using System.Drawing;

namespace UIControls.FilePanelControl.Extension
{
	public class FilePanelExtensionAppearance
	{
		public enum DiplayType
		{
			None,
			BeforeText,
			AfterText,
			InsteadOfText,

			OverIcon,
			InsteadOfIcon,
			BeforeIcon,
			AfterIcon,
		}

		readonly string columnType;
		public string ColumnType
		{
			get { return columnType; }
		}

		readonly DiplayType displayType;
		public DiplayType DisplayType
		{
			get { return displayType; }
		}

		Rectangle imageBounds = Rectangle.Empty;
		public Rectangle ImageBounds
		{
			get { return imageBounds; }
			internal set { imageBounds = value; }
		}

		public FilePanelExtensionAppearance(string columnType, DiplayType displayType)
		{
			this.columnType = columnType;
			this.displayType = displayType;
		}
	}
}
