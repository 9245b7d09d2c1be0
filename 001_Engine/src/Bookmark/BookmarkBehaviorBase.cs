/*
 * Base for per-type bookmark behaviors. Each instance is tied to one item Type, creates items of
 * that type and answers permission questions. By default it allows adding and deleting, and
 * disallows user creation and title editing.
 */
using System;

namespace Engine.Bookmark
{
    public abstract class BookmarkBehaviorBase
    {
        #region Con-/Destructor

        public BookmarkBehaviorBase(Type t)
        {
            this.type = t;
        }

        #endregion

        #region Properties

        public virtual bool CanUserCreate
        {
            get
            {
                return this.canUserCreate;
            }
            protected set
            {
                this.canUserCreate = value;
            }
        }

        public virtual bool IsTitleReadOnly
        {
            get
            {
                return this.isTitleReadOnly;
            }
            protected set
            {
                this.isTitleReadOnly = value;
            }
        }

        public Type Type
        {
            get
            {
                return this.type;
            }
        }

        #endregion

        #region Member

        public abstract BookmarkItemBase CreateInstance();

        /// <summary>
        /// All CanAdd and CanBeAdded checks allow by default; derived behaviors narrow them, e.g.
        /// by the kind of child a folder accepts.
        /// </summary>
        public virtual bool CanAdd(BookmarkFolderBase newParent, Type newChildType)
        {
            return true;
        }

        public virtual bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            return true;
        }

        public virtual bool CanBeAdded(BookmarkFolderBase newParent, BookmarkItemBase newChild)
        {
            return true;
        }

        /// <summary>
        /// Returns canUserDeleteDefault for every item, so a derived constructor can turn deletion
        /// off by clearing that field.
        /// </summary>
        public virtual bool CanDelete(BookmarkItemBase item)
        {
            return this.canUserDeleteDefault;
        }

        public virtual void InitializeSystem()
        {
        }

        public virtual void InitializeRoot(RootBookmarkFolder root)
        {
        }

        #endregion

        private Type type;

        private bool canUserCreate = false;

        private bool isTitleReadOnly = false;

        protected bool canUserDeleteDefault = true;

        /// <summary>
        /// Resolved from Services on every access, not cached.
        /// </summary>
        protected IBookmarkService BookmarkService
        {
            get
            {
                return Services.Get<IBookmarkService>();
            }
        }
    }
}
