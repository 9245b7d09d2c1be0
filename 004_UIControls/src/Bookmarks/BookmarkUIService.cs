/*
 * Keeps registries that map bookmark item types to an editor control type, an editor data type and
 * an appearance object. Each lookup tries the exact type first and, unless strictTypeMatch is set,
 * then walks up the BaseType chain, so the nearest registered ancestor wins. Registration is
 * first-wins: a repeat for the same bookmark type succeeds only when it names the same type, or
 * for appearances the same instance. GetEditorData builds an editor data object from an item
 * through a one-argument constructor. GetEditorUI(EditorDataBase, ...) then turns that data into
 * an editor control, either by reusing the current control or by taking one cached instance per
 * editor type.
 */
using System;
using System.Collections.Generic;
using UIControls.Bookmarks.Editors;
using UIControls.Bookmarks.Appearances;
using System.Windows.Forms;
using Engine.Bookmark;
using Resources;
using System.Drawing;
using System.Reflection;

namespace UIControls.Bookmarks
{
    class BookmarkUIService : IBookmarkUIService
    {
        /// <summary>
        /// Bookmark item type to the control type that edits it; filled by RegisterEditorUI and
        /// read by HasEditorUI and both GetEditorUI overloads.
        /// </summary>
        private Dictionary<Type, Type> editorUITypes
            = new Dictionary<Type, Type>();

        /// <summary>
        /// Holds one control per editor control type, created on first demand and then shared by
        /// every bookmark whose resolved editor type is the same; only ClearEditors empties it, and
        /// the Unregister methods leave it as it is.
        /// </summary>
        private Dictionary<Type, BookmarkItemEditorUIBase> editorUICache
            = new Dictionary<Type, BookmarkItemEditorUIBase>();

         /// <summary>
         /// Bookmark item type to the EditorDataBase-derived type that GetEditorData instantiates.
         /// </summary>
         private Dictionary<Type, Type> editorDataTypes
            = new Dictionary<Type, Type>();

        /// <summary>
        /// Bookmark item type to a shared appearance instance; GetAppearanceTypes returns a copy of
        /// its keys.
        /// </summary>
        private Dictionary<Type, BookmarkAppearanceBase> appearances
            = new Dictionary<Type, BookmarkAppearanceBase>();

        #region IBookmarkUIService メンバ
        //=============================================================
        // 登録/削除
        //=============================================================

        public bool RegisterEditorUI<TBookmark, TEditor>() where TBookmark : BookmarkItemBase where TEditor : Control, new()
        {
            Type bookmark = typeof(TBookmark);
            Type editor = typeof(TEditor);

            // An existing entry is never overwritten: registering A and then B for one bookmark
            // type keeps A, and the second call returns false; registering A twice returns true.
            if (this.editorUITypes.ContainsKey(bookmark) == true)
            {
                return (this.editorUITypes[bookmark] == editor);
            }
            else
            {
                this.editorUITypes.Add(bookmark, editor);
                return true;
            }            
        }

        /// <summary>
        /// Removing the exact entry can still leave a base type's registration to be found by the
        /// non-strict lookups.
        /// </summary>
        public void UnregisterEditorUI<TBookmark>() where TBookmark : BookmarkItemBase
        {
            Type bookmark = typeof(TBookmark);
            if (this.editorUITypes.ContainsKey(bookmark) == true)
                this.editorUITypes.Remove(bookmark);
        }
        public bool RegisterEditorData<TBookmark, TEditorData>() where TBookmark : BookmarkItemBase where TEditorData : EditorDataBase
        {
            Type bookmark = typeof(TBookmark);
            Type data = typeof(TEditorData);

            // Same first-wins rule as RegisterEditorUI, applied to editor data types.
            if (this.editorDataTypes.ContainsKey(bookmark) == true)
            {
                return (this.editorDataTypes[bookmark] == data);
            }
            else
            {
                this.editorDataTypes.Add(bookmark, data);
                return true;
            }
        }

        public void UnregisterEditorData<TBookmark>() where TBookmark : BookmarkItemBase
        {
            Type bookmark = typeof(TBookmark);
            if (this.editorDataTypes.ContainsKey(bookmark) == true)
                this.editorDataTypes.Remove(bookmark);
        }

        /// <summary>
        /// Clearing the cache as well forces the next GetEditorUI call to construct fresh controls;
        /// appearances are kept and are cleared only by ClearAppearances.
        /// </summary>
        public void ClearEditors()
        {
            this.editorUITypes.Clear();
            this.editorUICache.Clear();
            this.editorDataTypes.Clear();
        }

        //=============================================================
        // editorUITypes, editorUICache の取得
        //=============================================================

        /// <summary>
        /// <para>指定した bookmarkType に適した EditorUI の type 情報があるか判定する。</para>
        /// </summary>
        /// <param name="bookmarkType"></param>
        /// <returns></returns>
        public bool HasEditorUI(Type bookmarkType, bool strictTypeMatch = false)
        {
            // 指定できた元の bookmarkType の editor を探す。
            if (this.editorUITypes.ContainsKey(bookmarkType) == true)
            {
                return true;
            }

            // 指定できたのが元の bookmarkType だけの場合は Base を辿らない。
            if (strictTypeMatch == true)
            {
                return false;
            }

            // 元の bookmarkType の editor が見つからないときは、Base を辿りながら editor を探す。
            // StringResourceみたいに、派生クラスを作っていたら呼び出しミスしないかな。

            Type bookmarkNode = bookmarkType.BaseType;

            // object's BaseType is null, which ends the walk; e.g. for C : B with only B
            // registered, the exact test misses C and the first step finds B.
            while (bookmarkNode != null)
            {
                if (this.editorUITypes.ContainsKey(bookmarkNode) == true)
                {
                    return true;
                }
                bookmarkNode = bookmarkNode.BaseType;
            }

            return false;
        }

        /// <summary>
        /// <para>指定した bookmarkType に適した EditorUI の type 情報を返す。</para>
        /// </summary>
        /// <param name="bookmarkType"></param>
        /// <returns>適した EditorUI の type 情報、適する物がない場合は null</returns>
        public Type GetEditorUI(Type bookmarkType, bool strictTypeMatch = false)
        {
            // Returns the registered type rather than a flag, using the same exact-then-ancestor
            // order as HasEditorUI, so a subclass registration overrides its base's.
            if (bookmarkType == null) return null;

            // 指定できた元の bookmarkType の editor が見つかった時点で終了。
            if (this.editorUITypes.ContainsKey(bookmarkType) == true) return this.editorUITypes[bookmarkType];

            // 指定できたのが元の bookmarkType だけの場合は Base を辿らない。
            if (strictTypeMatch == true)
            {
                return null;
            }

            // 元の bookmarkType の editor が見つからないときは、Base を辿りながら editor を探す。
            // StringResourceみたいに、派生クラスを作っていたら呼び出しミスしないかな。

            Type bookmarkNode = bookmarkType.BaseType;

            while (bookmarkNode != null)
            {
                if (this.editorUITypes.ContainsKey(bookmarkNode) == true) return this.editorUITypes[bookmarkNode];

                bookmarkNode = bookmarkNode.BaseType;
            }

            return null;
        }

        //=============================================================
        // editorDataTypes の取得
        //=============================================================

        /// <summary>
        /// <para>指定した bookmarkType に適した EditorData の type 情報を返す。</para>
        /// </summary>
        /// <param name="bookmarkType"></param>
        /// <returns>適した EditorData の type 情報、適する物がない場合は null</returns>
        private Type GetEditorDataType(Type bookmarkType, bool strictTypeMatch = false)
        {
            // Mirrors GetEditorUI(Type) over editorDataTypes; only GetEditorData uses it.
            if (bookmarkType == null) return null;

            // 指定できた元の bookmarkType の editor が見つかった時点で終了。
            if (this.editorDataTypes.ContainsKey(bookmarkType) == true) return this.editorDataTypes[bookmarkType];

            // 指定できたのが元の bookmarkType だけの場合は Base を辿らない。
            if (strictTypeMatch == true)
            {
                return null;
            }

            // 元の bookmarkType の editor が見つからないときは、Base を辿りながら editor を探す。
            // StringResourceみたいに、派生クラスを作っていたら呼び出しミスしないかな。

            Type bookmarkNode = bookmarkType.BaseType;

            while (bookmarkNode != null)
            {
                if (this.editorDataTypes.ContainsKey(bookmarkNode) == true) return this.editorDataTypes[bookmarkNode];

                bookmarkNode = bookmarkNode.BaseType;
            }

            return null;
        }

        /// <summary>
        /// Resolves the editor from the runtime type of data.Item with ancestor walking, then hands
        /// data to the chosen control.
        /// </summary>
        public BookmarkItemEditorUIBase GetEditorUI(EditorDataBase data, BookmarkItemEditorUIBase currentEditorUI)
        {
            // 引数について
            if ((data == null) || (data.Item == null)) return null;

            // 適した EditorUI の type 情報を得る。
            Type editorUIType
                = this.GetEditorUI(data.Item.GetType(), false);
            // RegisterEditorUI only requires a Control, so a registered type that does not derive
            // from BookmarkItemEditorUIBase is answered with null here, the same as a missing
            // registration.
            if (editorUIType == null) return null;

            // BookmarkItemEditorUIBase の Type か
            if (typeof(BookmarkItemEditorUIBase).IsAssignableFrom(editorUIType) == false)
                return null;

            // 現在のユーザ画面が、適した EditorUI の type もしくは baseItem か
            if (currentEditorUI != null)
            {
                // An exact type match reuses the control already in use by swapping only its Data;
                // Translate is not called on this path.
                if (currentEditorUI.GetType() == editorUIType)
                {
                    currentEditorUI.Data = data;
                    return currentEditorUI;
                }
            }

            // 適した EditorUI の type のコンストラクタを探す。
            BookmarkItemEditorUIBase result;
            // On a cache miss the type must have a public parameterless constructor; without one,
            // null is returned and nothing is cached.
            if (this.editorUICache.TryGetValue(editorUIType, out result) == false)
            {
                var info = editorUIType.GetConstructor(Type.EmptyTypes);
                if (info == null) return null;

                // 適した EditorUI のインスタンスを作る。
                result = info.Invoke(null) as BookmarkItemEditorUIBase;
                this.editorUICache.Add(editorUIType, result);
            }

            // 適した EditorUI に対応するデータを与える。
            result.Data = data;

            // 多国語対応
            result.Translate();
            return result;
        }

        /// <summary>
        /// 指定した Type に適した型の EditorData を作成する。
        /// </summary>
        /// <param name="item">適した EditorData の元になる Bookmark Item</param>
        /// <returns>適した EditorData。発見できない場合は null を返す</returns>
        public EditorDataBase GetEditorData(BookmarkItemBase item)
        {
            // 適した EditorData の type 情報を得る。
            Type editorDataType
                = this.GetEditorDataType(item.GetType(), false);
            // GetType is called on item, so item must not be null; the data type comes from the
            // item's runtime type, with ancestor walking.
            if (editorDataType == null) return null;

            // 適したコンストラクタを探す。
            ConstructorInfo matchInfo = null;
            // Non-public constructors are included, so an editor data type may keep its item
            // constructor hidden.
            ConstructorInfo[] infos = editorDataType.GetConstructors(
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance
            );
            // The first constructor, in reflection order, with exactly one parameter assignable to
            // BookmarkItemBase is used; Invoke then needs item to be an instance of that
            // parameter's type.
            foreach (ConstructorInfo info in infos)
            {
                // 引数の隊長が 1 でなければ無視
                ParameterInfo[] ps = info.GetParameters();
                if (ps.Length != 1) continue;

                // 引数の Type が BookmarkItemBase か調べていく。
                ParameterInfo p = ps[0];

                // 適した Item 用のコンストラクタかどうか
                if (typeof(BookmarkItemBase).IsAssignableFrom(p.ParameterType) == true)
                {
                    // 見つけた
                    matchInfo = info;
                    break;
                }
            }

            // 適したコンストラクタが見つからなかった
            if (matchInfo == null) return null;

            // 適した EditorData を作成する
            EditorDataBase result
                = matchInfo.Invoke(new BookmarkItemBase[] { item })
                    as EditorDataBase;
            return result;
        }
        #endregion

        #region IBookmarkUIService メンバ

        /// <summary>
        /// A null appearance is rejected with false; for an existing key, only the very same
        /// instance (reference equality) counts as success, and the entry is never replaced.
        /// </summary>
        public bool RegisterAppearance<T>(BookmarkAppearanceBase appearance) where T : BookmarkItemBase
        {
            if (appearance == null) return false;

            Type type = typeof(T);
            if (this.appearances.ContainsKey(type) == true)
            {
                // 同一インスタンスならよし
                return object.ReferenceEquals(this.appearances[type], appearance);
            }
            // The key is known to be absent here, so the indexer acts as an add.
            this.appearances[type] = appearance;
            return true;
        }

        public void UnregisterAppearance<T>() where T : BookmarkItemBase
        {
            // Dictionary.Remove on an absent key returns false without throwing, so no pre-check
            // is needed.
            this.appearances.Remove(typeof(T));
        }

        public void ClearAppearances()
        {
            this.appearances.Clear();
        }

        /// <summary>
        /// Same exact-then-ancestor lookup as GetEditorUI(Type), over appearances.
        /// </summary>
        public BookmarkAppearanceBase GetAppearance(Type type, bool strictTypeMatch = false)
        {
            if (type == null) return null;

            // 見つかった時点で終了
            if (this.appearances.ContainsKey(type) == true) return this.appearances[type];

            // 元の BookmarkItemBase の Type だけの場合は Base を辿らない。
            if (strictTypeMatch == true)
            {
                return null;
            }

            // 元の BookmarkItemBase が見つからないときは、Base を辿りながら Appearance を探す。
            // StringResourceみたいに、派生クラスを作っていたら呼び出しミスしないかな。

            Type typeNode = type.BaseType;

            while (typeNode != null)
            {
                if (this.appearances.ContainsKey(typeNode) == true) return this.appearances[typeNode];

                typeNode = typeNode.BaseType;
            }

            return null;
        }

        public Image GetSmallImage(BookmarkItemBase item)
        {
            if (item == null) return null;

            // Starts from the built-in folder or item icon; an appearance found for the item's
            // type or any base type replaces it, even when that appearance returns null.
            Image result = item is BookmarkFolderBase ? Images.Bookmark_Folder_16 : Images.Bookmark_Item_16;
            BookmarkAppearanceBase app = this.GetAppearance(item.GetType());
            if (app != null)
                result = app.GetSmallImage(item);

            return result;
        }
        #endregion

        #region IBookmarkUIService メンバ


        public Type[] GetAppearanceTypes()
        {
            // Returns a snapshot, so later registrations do not change an array already returned.
            Type[] result = new Type[this.appearances.Count];
            this.appearances.Keys.CopyTo(result, 0);
            return result;
        }

        #endregion
    }
}
