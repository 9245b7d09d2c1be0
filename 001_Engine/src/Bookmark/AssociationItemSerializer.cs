using System;
using System.Xml;
using Engine.Configuration;

namespace Engine.Bookmark
{
	/// <summary>
	/// Serializes association query bookmark item.
	/// </summary>
	internal class AssociationItemSerializer : ComplexTypeSerializer
	{
		#region Private xml constants
		/// <summary>
		/// Node to store property values.
		/// </summary>
		private const System.String CXMLNodeName = "AssociationItem";
		private const System.String CXMLTitleAttribute = "Title";
		private const System.String CXMLAppPathNodeName = "ApplicationPath";
		private const System.String CXMLCommandLineNodeName = "CommandLine";
		private const System.String CXMLPatternsNodeName = "Patterns";
		private const System.String CXMLPatternNodeName = "Pattern";
		private const System.String CXMLFilterAttribute = "Filter";
		private const System.String CXMLOrderAttribute = "Order";
		#endregion

		/// <summary>
		/// New instance.
		/// </summary>
		public AssociationItemSerializer() : base(typeof(AssociationItem))
		{
		}

		/// <summary>
		/// Serialize specified data to xml.
		/// </summary>
		/// <param name="data">The data to serialize.</param>
		/// <param name="parent">Parent xml element.</param>
		/// <returns>
		/// true if data can be serialized; false if an error occured.
		/// </returns>
		public override Boolean SerializeToXML(object data, XmlElement parent)
		{
			if (parent == null)
				return false;
			// cast it
			AssociationItem item = data as AssociationItem;
			if (item == null)
				return false;
			// xml
			var doc = parent.OwnerDocument;
			// main node
			var node = doc.CreateElement(CXMLNodeName);
			// title
			var attr = doc.CreateAttribute(CXMLTitleAttribute);
			attr.Value = item.Title;
			node.Attributes.Append(attr);
			// order inside a folder
			attr = doc.CreateAttribute(CXMLOrderAttribute);
			attr.Value = item.Order.ToString();
			node.Attributes.Append(attr);

			// app path
			XmlElement appPath = doc.CreateElement(CXMLAppPathNodeName);
			appPath.AppendChild(doc.CreateTextNode(item.ApplicationPath));
			node.AppendChild(appPath);
			// cmd
			XmlElement cmd = doc.CreateElement(CXMLCommandLineNodeName);
			cmd.AppendChild(doc.CreateTextNode(item.CommandLineFormat));
			node.AppendChild(cmd);
			// sorting order
			XmlElement pattern_order = doc.CreateElement(CXMLPatternsNodeName);
			// order
			foreach (var pair in item.PatternOrder) {
				var newNode = doc.CreateElement(CXMLPatternNodeName);
				// new attr
				var filter = doc.CreateAttribute(CXMLFilterAttribute);
				filter.Value = pair.Key;
				newNode.Attributes.Append(filter);
				// order attr
				var order = doc.CreateAttribute(CXMLOrderAttribute);
				// Written in the current culture. Reading it back uses UInt16.TryParse, so only
				// values from 0 to 65535 survive.
				order.Value = pair.Value.ToString();
				newNode.Attributes.Append(order);
				// add to xml
				pattern_order.AppendChild(newNode);
			}
			// finalize
			node.AppendChild(pattern_order);
			parent.AppendChild(node);
			return true;
		}

		/// <summary>
		/// Deserializes the specified data.
		/// </summary>
		/// <param name="data">String value to deserialize.</param>
		/// <param name="value">The deserialized object.</param>
		/// <returns>Return true if data can be deserialized; false if an error occured.</returns>
		public override Boolean DeserializeFromXML(XmlNode data, out object value)
		{
			value = null;
			if (data == null)
				return false;
			// get item and path
			AssociationItem item = new AssociationItem();
			// get title attribute
			var attr = data.Attributes[CXMLTitleAttribute];
			if (attr == null)
				return false;
			var title = attr.Value;
			// A missing or empty Title rejects the whole item. The child elements are optional.
			if (String.IsNullOrEmpty(title))
				return false;
			item.Title = title;
			// An item saved without an order keeps the default 0.
			attr = data.Attributes[CXMLOrderAttribute];
			UInt16 itemOrder;
			if (attr != null && UInt16.TryParse(attr.Value, out itemOrder))
				item.Order = itemOrder;
				
			// parse item content
			foreach (XmlNode child in data.ChildNodes) {
				// check
				if (!(child is XmlElement))
					continue;
				// pass by node type
				if (child.Name == CXMLAppPathNodeName) {
					// assume that only one child element presented and it's the whole application path
					var line = child.FirstChild as XmlText;
					// Only the first text child is read. Empty or non-text content leaves the
					// property unset.
					if (line != null)
						item.ApplicationPath = line.Data;
				} else if (child.Name == CXMLCommandLineNodeName) {
					// assume that only one child element presented and it's the whole command line
					var line = child.FirstChild as XmlText;
					if (line != null)
						item.CommandLineFormat = line.Data;
				} else if (child.Name == CXMLPatternsNodeName) {
					// iterate over children nodes and look for 'Pattern'
					foreach (XmlNode order in child.ChildNodes) {
						// check
						if (!(order is XmlElement))
							continue;
						// is it 'Pattern'?
						if (order.Name != CXMLPatternNodeName)
							continue;
						// Pattern is found, try to get 'Filter' attribute value.
						var filter = order.Attributes[CXMLFilterAttribute];
						if (filter == null)
							continue;
						var pattern = filter.Value;
						if (String.IsNullOrEmpty(pattern))
							continue;
						// And 'Order' value.
						var orderAttr = order.Attributes[CXMLOrderAttribute];
						// A Pattern with a Filter but no Order attribute fails the whole item. An
						// empty or unparsable Order only skips that pattern.
						if (orderAttr == null)
							return false;
						var orderValue = orderAttr.Value;
						if (String.IsNullOrEmpty(orderValue))
							continue;
						// parse values
						UInt16 ord = 0;
						if (!UInt16.TryParse(orderValue, out ord))
							continue;
						// save pattern
						item.PatternOrder.Add(pattern, ord);
					}
				}
			}
				
			value = item;
			return true;
		}

		/// <summary>
		/// Determines whether the specified string data can be deserialized.
		/// </summary>
		/// <param name="node">XmlNode data to check.</param>
		/// <returns>
		/// 	<c>true</c> if the specified string data can be deserialized; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean CanDeserialize(XmlNode node)
		{
			if (node == null)
				return false;
			return node.Name == CXMLNodeName;
		}
	}
}
