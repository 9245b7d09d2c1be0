/*
 * Declares a registry of file panel comparers, fetched by generic type, by type name, or as the
 * set offered for a current item.
 */
using Engine.DataItems;

namespace UIControls.FilePanelControl.Order
{
    public interface IFilePanelOrderService
    {
        bool RegisterComparer(FilePanelItemComparerImplementation comparer);
        bool UnregisterComparer(FilePanelItemComparerImplementation comparer);
        T GetOrderType<T>() where T : FilePanelItemComparerImplementation;
        FilePanelItemComparerImplementation GetOrderByTypeName(string typename);
        FilePanelItemComparerImplementation[] GetOrderTypes(IZenItem currentItem);
    }

    /// <summary>
    /// NoOrder sits beside Ascending and Descending as a third ordering choice.
    /// </summary>
    public enum OrderingType
    {
        Ascending, Descending, NoOrder
    }
}
