using System;

namespace Engine.Bookmark
{
	/// <summary>
	/// Plain bookmark folders: users create and rename them, and they hold bookmark folders and
	/// bookmark items.
	/// </summary>
	internal sealed class BookmarkFolderBehavior : BookmarkBehaviorBase
	{
		public BookmarkFolderBehavior()
			: base(typeof(BookmarkFolder))
		{
			IsTitleReadOnly = false;
			CanUserCreate = true;
		}

		public override BookmarkItemBase CreateInstance()
		{
			return new BookmarkFolder();
		}

		public override bool CanAdd(BookmarkFolderBase newParent, Type newChildType)
		{
			return typeof(BookmarkFolder).IsAssignableFrom(newChildType) || typeof(BookmarkItem).IsAssignableFrom(newChildType);
		}

		public override bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
		{
			return newChild is BookmarkFolder || newChild is BookmarkItem;
		}
	}
}
