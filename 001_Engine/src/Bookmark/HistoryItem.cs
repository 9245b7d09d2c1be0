/*
 * A bookmark of type OpenFolder whose title follows its target: the target constructor sets both,
 * and every later assignment to Target overwrites Title as well.
 */
namespace Engine.Bookmark
{
    public class HistoryItem : BookmarkItem
    {
        public HistoryItem() : base(BookmarkType.OpenFolder) {  }

        public HistoryItem(string target) : base(BookmarkType.OpenFolder, target, target) {  }

        public override string Target
        {
            set
            {
                base.Target = value;
                Title = value;
            }
        }

        public override BookmarkItemBase Clone()
        {
            var result = new HistoryItem();
            result.CloneDataFrom(this);
            return result;
        }
    }
}
