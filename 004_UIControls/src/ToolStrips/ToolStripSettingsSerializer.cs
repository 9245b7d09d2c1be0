using System;
using System.Xml;
using System.Drawing;
using Engine.Configuration;

namespace UIControls.ToolStrips
{
	/// <summary>
	/// Serializer of tool strip settings to and from XML.
	/// </summary>
	public class ToolStripSettingsSerializer : ComplexTypeSerializer
	{
		#region Private constants
		private const string CToolStrip = "ToolStrip";
		private const string CIDAttrib = "ID";
		private const string CTypeIDAttrib = "TypeID";
		private const string COwnerIDAttrib = "OwnerID";
		private const string CLocationAttrib = "Location";
		private const string CVisibleAttrib = "Visible";

		private const string CTrue = "true";
		private const string CFalse = "false";
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolStripSettingsSerializer"/> class.
		/// </summary>
		public ToolStripSettingsSerializer() : base(typeof(ToolStripSettings))
		{
		}		

		/// <summary>
		/// Serializes the specified data to their XML representation (including child nodes if there is any).
		/// </summary>
		/// <param name="data">Input data to be serialized.</param>
		/// <param name="parent">Parent XML element.</param>
		/// <returns>true if serialization succeeds, false if fails.</returns>
		public override bool SerializeToXML(object data, XmlElement parent)
		{
			// The owner document is needed to create the new element and its attributes.
			if (parent == null || parent.OwnerDocument == null)
				return false;

			ToolStripSettings ts = data as ToolStripSettings;
			// A settings object without an ID is not written, because loading it back requires the
			// ID.
			if (ts == null || string.IsNullOrEmpty(ts.ID))
				return false;

			// Point text uses the shared Point serializer so location uses the same format as
			// other settings.
			SimpleTypeSerializer pointSerializer = ConfigTypeSerializer.Service.GetSerializerForType(typeof(Point)) as SimpleTypeSerializer;
			if (pointSerializer == null)
				return false;

			XmlDocument doc = parent.OwnerDocument;
			XmlElement toolStripElement = doc.CreateElement(CToolStrip);

			// ID
			XmlAttribute attribID = doc.CreateAttribute(CIDAttrib);
			attribID.Value = ts.ID;
			toolStripElement.Attributes.Append(attribID);

			// TypeID
			XmlAttribute attribTypeID = doc.CreateAttribute(CTypeIDAttrib);
			// TypeID and OwnerID are written even when null; loading them back is not checked
			// here.
			attribTypeID.Value = ts.TypeID;
			toolStripElement.Attributes.Append(attribTypeID);

			// OwnerID
			XmlAttribute attribOwnerID = doc.CreateAttribute(COwnerIDAttrib);
			attribOwnerID.Value = ts.OwnerPanelID;
			toolStripElement.Attributes.Append(attribOwnerID);

			// Location
			string normalized = string.Empty;
			// If the point cannot be serialized the Location attribute is left out and loading
			// keeps the default location.
			if (pointSerializer.Serialize(ts.Location, out normalized))
			{
				XmlAttribute attribLocation = doc.CreateAttribute(CLocationAttrib);
				attribLocation.Value = normalized;
				toolStripElement.Attributes.Append(attribLocation);
			}

			// Visible
			XmlAttribute attribVisible = doc.CreateAttribute(CVisibleAttrib);
			// Written as lowercase "true" or "false"; loading accepts any case.
			attribVisible.Value = ts.Visible ? CTrue : CFalse;
			toolStripElement.Attributes.Append(attribVisible);

			parent.AppendChild(toolStripElement);

			return true;
		}

		/// <summary>
		/// Deserializes the specified data from their XML representation (including child nodes if there is any).
		/// </summary>
		/// <param name="data">Input data to be deserialized.</param>
		/// <param name="value">Output deserialized data.</param>
		/// <returns>true if derserialization succeeds, false if fails.</returns>
		public override bool DeserializeFromXML(XmlNode data, out object value)
		{
			value = null;
			
			if (data == null || !(data is XmlElement))
				return false;

			// Only elements named ToolStrip are accepted; the name comparison is case sensitive.
			if (data.Name != CToolStrip)
				return false;

			SimpleTypeSerializer pointSerializer = ConfigTypeSerializer.Service.GetSerializerForType(typeof(Point)) as SimpleTypeSerializer;
			if (pointSerializer == null)
				return false;

			// ID
			XmlAttribute attribID = data.Attributes[CIDAttrib];
			if (attribID == null)
				return false;

			string ID = attribID.Value;
			if (string.IsNullOrEmpty(ID))
				return false;

			// ID is required and is passed to the constructor; the other attributes are optional
			// and applied afterwards.
			ToolStripSettings ts = new ToolStripSettings(ID);
			
			// Attribute order does not matter; unknown attributes, including ID itself, fall
			// through the switch and are ignored.
			foreach (XmlAttribute attrib in data.Attributes)
			{
				switch (attrib.Name)
				{
					// TypeID
					case CTypeIDAttrib:
						ts.TypeID = attrib.Value;
						break;
					
					// OwnerID
					case COwnerIDAttrib:
						ts.OwnerPanelID = attrib.Value;
						break;
					
					// Location
					case CLocationAttrib:
						object normalized = null;
						// A Location value that cannot be parsed is ignored rather than failing
						// the whole load.
						if (pointSerializer.Deserialize(attrib.Value, out normalized))
							ts.Location = (Point)normalized;
						break;
					
					// Visible
					case CVisibleAttrib:
						// Any value other than "true" in any case, such as "1" or "yes", loads as
						// hidden.
						ts.Visible = attrib.Value.Equals(CTrue, StringComparison.InvariantCultureIgnoreCase);
						break;
				}
			}
			
			value = ts;
			return true;
		}
	}
}
