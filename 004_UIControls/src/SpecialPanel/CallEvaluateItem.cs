/*
 * Two predicate delegates over an item in a folder view; only the first one also receives
 * EvaluationData.
 */
using Engine;
using Engine.DataItems;

namespace UIControls.SpecialPanel
{
    public delegate bool CallEvaluateItem(IFolderViewWithActiveItem source,
        IZenItem item, EvaluationData data);
    public delegate bool EvaluateItem(IFolderViewWithActiveItem source,
        IZenItem item);
}
