/*
 * Base for file panel orderings: subclasses set image and textID in their constructors and
 * implement the comparison and the check for which items they can order.
 */
using System.Drawing;

using Resources;

using Engine;
using Engine.DataItems;

namespace UIControls.FilePanelControl.Order
{
   public abstract class FilePanelItemComparerImplementation
   {
      #region Properties

      protected Image image;
      protected string textID;

      #endregion

      public Image Image
      {
         get { return image; }
      }

      public string Text
      {
         // Looked up from the "FileListView" section of the current string resource manager on
         // every read, using the textID set by the subclass.
         get { return StringResourceManager.Current.GetString("FileListView", textID); }
      }

      #region Methods

      public FilePanelItemComparerImplementation()
      {
      }

      public abstract int CompareByItemData(FileListView panel, IZenItem item1, IZenItem item2);
      public abstract bool CanDoOrderOn(IZenItem currentItem);

      #endregion
   }
}
