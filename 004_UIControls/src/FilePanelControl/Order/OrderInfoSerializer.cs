/*
 * Writes a FilePanelOrderInfo as a "Data" element appended to a given parent and reads it back.
 * The element carries the column ID, the sort direction and the comparer ID as attributes. Sort
 * direction is stored as "Ascending" or "Descending". Reading starts from an order info built with
 * a null argument and fills only the attributes it finds.
 */
using System;
using System.Xml;
using Engine.Configuration;

namespace UIControls.FilePanelControl.Order
{
  /// <summary>
  /// Сериализатор структуры FilePanelOrderInfo
  /// </summary>
  public class OrderInfoSerializer : ComplexTypeSerializer
  {
    #region constants

    private const string COrderNodeName = "Data";

    private const string CColumnID = "ColumnID";

    private const string COrdering = "Ordering";

    private const string CComparerID = "ComparerID";

    private const string COrdering_Ascending = "Ascending";

    private const string COrdering_Descending = "Descending";

    #endregion

    public OrderInfoSerializer()
      : base(typeof(FilePanelOrderInfo))
    { }


    /// <summary>
    /// Returns false without writing when the data is null, is not a FilePanelOrderInfo, the parent
    /// is null, or the parent has no owner document.
    /// </summary>
    public override bool SerializeToXML(object data, XmlElement parent)
    {
      if (data == null || parent == null)
        return false;

      var orderInfo = data as FilePanelOrderInfo;
      if (orderInfo == null)
        return false;

      var doc = parent.OwnerDocument;
      if (doc == null)
        return false;

      var element = doc.CreateElement(COrderNodeName);
      var attr = doc.CreateAttribute(CColumnID);
      attr.Value = orderInfo.OrderColumnID;
      element.Attributes.Append(attr);

      attr = doc.CreateAttribute(COrdering);
      // Only Descending writes "Descending". Every other OrderingType writes "Ascending".
      attr.Value = orderInfo.OrderingType == OrderingType.Descending ? COrdering_Descending : COrdering_Ascending;
      element.Attributes.Append(attr);

      attr = doc.CreateAttribute(CComparerID);
      attr.Value = orderInfo.ComparerID;
      element.Attributes.Append(attr);

      parent.AppendChild(element);
      return true;
    }

    public override bool DeserializeFromXML(XmlNode data, out object value)
    {
      value = null;
      if (data == null)
        return false;

      // The node name must be exactly "Data", matched case-sensitively.
      if (data.Name != COrderNodeName)
        return false;

      var result = new FilePanelOrderInfo(null);

      // Unknown attributes are ignored. A missing attribute leaves the value set by the
      // constructor.
      foreach (XmlAttribute attr in data.Attributes)
      {
        switch (attr.Name)
        {
          case CColumnID:
            result.OrderColumnID = attr.Value;
            break;

          case CComparerID:
            result.ComparerID = attr.Value;
            break;

          case COrdering:
            // This match is exact and case-sensitive: any value except "Ascending", including
            // "ascending", reads as Descending.
            result.OrderingType = attr.Value.Equals(COrdering_Ascending) ? OrderingType.Ascending : OrderingType.Descending;
            break;

        }
      }

      value = result;
      // A correctly named node succeeds even with no attributes.
      return true;
    }

  }
}
