/*
 * Orders file panel items first by the position the appearance service gives their item type, then
 * by the panel's current order column, then by full name. The result is reversed for descending
 * order, and every item type is accepted.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UIControls.DataItem;
using Resources;

using Engine;
using Engine.DataItems;

namespace UIControls.FilePanelControl.Order
{
   public class DefaultComparer : FilePanelItemComparerImplementation
   {
      public DefaultComparer()
      {
         textID = "DefaultOrdering";
         image = Images.Order_Default_16;
      }

      #region Methods

      /// <summary>
      /// Maps an order column ID to the value compared for an item. Items lacking the property get
      /// 0, DateTime.MinValue or an empty string, and an unknown column falls back to the name.
      /// </summary>
      protected object GetDataFromItem(IZenItem item, string columnID)
      {
         switch (columnID)
         {
            case "NAME":
               return item.Name;
            case "EXTENSION":
               return item.Extension;
            case "SIZE":
               if (item is IHasSize)
                  return ((IHasSize) item).Size;
               else
                  return 0;
            case "DATE":
               if (item is IHasCreateDate)
                  return ((IHasCreateDate) item).CreateDate;
               else
                  return DateTime.MinValue;
            case "ATTRIBUTES":
               if (item is FileItem)
                  return Helper.GetFileAttributeString(((FileItem) item).Attributes);
               else
                  if (item is FolderItem)
                     return Helper.GetFileAttributeString(((FolderItem) item).Attributes);
                  else
                     return string.Empty;
         }
         return item.Name;
      }

      public override int CompareByItemData(FileListView panel, IZenItem item1, IZenItem item2)
      {
         if (null == panel || null == item1 || null == item2)
            return 0;

         // The type grouping is returned before the direction flip, so groups keep their order in
         // both directions. Types without an appearance sort after those with one. For example,
         // positions 1 and 3 give -2 in either direction.
         if (item1.GetType() != item2.GetType())
         {
            IDataItemAppearanceService srv = Services.Get<IDataItemAppearanceService>();
            ItemAppearance app1 = srv.GetAppearance(item1.GetType(), false);
            ItemAppearance app2 = srv.GetAppearance(item2.GetType(), false);

            if (app1 == null && app2 == null)
               return 0;

            if (app1 == null)
               return 1;

            if (app2 == null)
               return -1;

            if (app1.OrderPosition != app2.OrderPosition)
               return app1.OrderPosition - app2.OrderPosition;
         }

         object dat1 = GetDataFromItem(item1, panel.Order.OrderColumnID);
         object dat2 = GetDataFromItem(item2, panel.Order.OrderColumnID);

         int res = Comparer.Default.Compare(dat1, dat2);

         // When the column values are equal, the full name decides, so ties still get a fixed
         // order.
         if (res == 0)
            res = Comparer.Default.Compare(item1.FullName, item2.FullName);

         return panel.Order.OrderingType == OrderingType.Ascending ? res : res*-1;
      }

      public override bool CanDoOrderOn(IZenItem currentItem)
      {
         return true;
      }

      #endregion
   }
}
