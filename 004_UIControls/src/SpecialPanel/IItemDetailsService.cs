/*
 * Declares item details sources matched to items, and a GetInfo call paired with DontNeedInfo,
 * which gives an info back.
 */
using Engine.DataItems;

namespace UIControls.SpecialPanel
{
    public interface IItemDetailsService
    {
        // Sources
        bool RegisterSource(ZenItemDetailsSource source);
        bool UnregisterSource(ZenItemDetailsSource source);
        /// <summary>
        /// Returns an array, so one item can have several sources.
        /// </summary>
        ZenItemDetailsSource[] FindSourceForItem(IZenItem item);

        ItemDetailsInfo GetInfo(IZenItem item);
        void DontNeedInfo(ItemDetailsInfo info);
    }
}
