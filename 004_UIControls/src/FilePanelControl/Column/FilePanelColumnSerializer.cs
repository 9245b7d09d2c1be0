/*
 * Converts a file panel column to and from a Column XML element that carries its type ID, width
 * and visibility. Writing appends the new element to the given parent. Reading rebuilds the column
 * by looking up its type by ID in the column service, so an ID that the service does not know
 * yields no column. Both directions return false for null or unfit input or an empty ID.
 */
using System;
using Engine;
using Engine.Configuration;
using System.Xml;

namespace UIControls.FilePanelControl.Column
{
	/// <summary>
	/// Serializes FilePanelColumn
	///	<Column ID="Extension" Width="30" Visible="true">
	/// </summary>
	public class FilePanelColumnSerializer : ComplexTypeSerializer
	{
		public FilePanelColumnSerializer()
			: base(typeof(FilePanelColumn))
		{ }

		#region const
		private const string CColumn = "Column";
		private const string CIDAttrib = "ID";
		private const string CWidthAttrib = "Width";
		private const string CVisibleAttrib = "Visible";
		#endregion

		#region implement IConfigurationSerializer
		#region const
		private const string COrderAsc = "Ascending";
		private const string COrderDesc = "Descending";
		#endregion

		public override bool SerializeToXML(object data, XmlElement parent)
		{
			if (data == null
				|| parent == null
				|| parent.OwnerDocument == null)
				return false;

			if (!(data is FilePanelColumn))
				return false;

			FilePanelColumn column = (FilePanelColumn)data;

			// A column without a type ID could not be read back, so nothing is written.
			if (string.IsNullOrEmpty(column.ColumnType.ID))
				return false;

			XmlDocument doc = parent.OwnerDocument;

			XmlElement columnNode = doc.CreateElement(CColumn);

			XmlAttribute att = doc.CreateAttribute(CIDAttrib);
			att.Value = column.ColumnType.ID;
			columnNode.Attributes.Append(att);

			att = doc.CreateAttribute(CWidthAttrib);
			att.Value = column.Width.ToString();
			columnNode.Attributes.Append(att);

			att = doc.CreateAttribute(CVisibleAttrib);
			att.Value = column.Visible ? "true" : "false";
			columnNode.Attributes.Append(att);

			parent.AppendChild(columnNode);
			return true;
		}

		public override bool DeserializeFromXML(XmlNode data, out object value)
		{
			value = null;
			if (data == null
				|| !(data is XmlElement)
				|| data.Name != CColumn)
				return false;

			XmlAttribute att = data.Attributes[CIDAttrib];
			if (att == null)
				return false;
			string id = att.Value;

			if (string.IsNullOrEmpty(id))
				return false;

			int width = 0;
			bool visible = false;

			// The ID is read again in this loop and gets the same value as the check above.
			foreach (XmlAttribute xa in data.Attributes)
			{
				switch (xa.Name)
				{
					case CIDAttrib:
						id = xa.Value;
						break;
					case CWidthAttrib:
						// A missing Width leaves the width at 0, and a missing Visible leaves the
						// column hidden. A non-numeric width makes Convert.ToInt32 throw instead
						// of returning false.
						width = Convert.ToInt32(xa.Value);
						break;
					case CVisibleAttrib:
						// Visible matches "true" in any letter case, and any other value means
						// hidden.
						visible = xa.Value.Equals("true", StringComparison.InvariantCultureIgnoreCase);
						break;
				}
			}

			if (!string.IsNullOrEmpty(id))
			{
				IFilePanelColumnService columnService = Services.Get<IFilePanelColumnService>();
				FilePanelColumnType type = columnService.GetColumnTypeByTypeID(id);
				if (type != null)
				{
					FilePanelColumn column = new FilePanelColumn(type);
					column.Width = width;
					column.Visible = visible;

					value = column;
					return true;
				}
			}
			return false;
		}
		#endregion
	}
}
