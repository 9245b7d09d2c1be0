/*
 * Orders file panel items like the default ordering but puts executable files ahead of other
 * files. Items are grouped first by the appearance service's order position for their type. Files
 * are then split by whether the extension is exe, com, bat or cmd. After that come the panel's
 * order column and the full name, and only this last step is flipped for descending order.
 * Ordering is offered only for file, folder and drive items.
 */
using System;
using System.Collections;

using UIControls.DataItem;
using Resources;

using Engine;
using Engine.DataItems;

namespace UIControls.FilePanelControl.Order
{
   public class ExecutablesFirstComparer : FilePanelItemComparerImplementation
   {
      public const string ComparerID = "ExecutablesFirstComparer";

      public ExecutablesFirstComparer()
      {
         textID = "ExecutablesFirstOrdering";
         image = Images.Order_ExecFirst_16;
      }

      #region Methods

      /// <summary>
      /// Returns the value compared for the given column ID: 0, DateTime.MinValue or an empty
      /// string for items lacking it, and the name for an unknown column.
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

         // Different item types are ordered by their appearance's OrderPosition. A type with no
         // appearance goes after one that has it, and two without an appearance compare as 0.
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

         if (item1 is FileItem && item2 is FileItem)
         {
            FileItem file1 = (FileItem) item1;
            FileItem file2 = (FileItem) item2;

            bool exec1 = IsExecutable(file1.Extension);
            bool exec2 = IsExecutable(file2.Extension);

            // Returned before the direction flip, so executables lead in both ascending and
            // descending order.
            if (exec1 != exec2)
               return exec1 ? -1 : 1;
         }

         object dat1 = GetDataFromItem(item1, panel.Order.OrderColumnID);
         object dat2 = GetDataFromItem(item2, panel.Order.OrderColumnID);

         int res = Comparer.Default.Compare(dat1, dat2);

         if (res == 0)
            res = Comparer.Default.Compare(item1.FullName, item2.FullName);

         return panel.Order.OrderingType == OrderingType.Ascending ? res : res*-1;
      }

      private bool IsExecutable(string extension)
      {
         // Extensions are matched case-insensitively and without a leading dot: "EXE" counts,
         // while ".exe" and null do not.
         string[] executableExtensions = new string[] {"exe", "com", "bat", "cmd"};

         foreach (string ext in executableExtensions)
         {
            if (ext.Equals(extension, StringComparison.InvariantCultureIgnoreCase))
               return true;
         }

         return false;
      }

      public override bool CanDoOrderOn(IZenItem currentItem)
      {
         return currentItem is FileItem || currentItem is FolderItem || currentItem is DriveItem;
      }

      #endregion
   }
}
