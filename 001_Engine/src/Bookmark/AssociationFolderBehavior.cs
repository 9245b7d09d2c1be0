using System;
using System.IO;

namespace Engine.Bookmark {
    /// <summary>
    /// 関連付け専用のフォルダーの動作を規定するクラス。
    /// </summary>
    internal sealed class AssociationFolderBehavior : BookmarkBehaviorBase {
        /// <summary>
        /// 閲覧用の関連付け情報を含むフォルダーを示す ID。
        /// </summary>
        public const string CViewAssociationsID = "ViewAssociations";
        /// <summary>
        /// 編集用の関連付け情報を含むフォルダーを示す ID。
        /// </summary>
        public const string CEditAssociationsID = "EditAssociations";
        /// <summary>
        /// オブジェクトが関連付けられているファイルで開くための
        /// 関連付け情報を含むフォルダーを示す ID。
        /// </summary>
        public const string COSAssociationsID = "OSAssociations";

        /// <summary>
        /// <see cref="AssociationFolderBehavior"/> の新しいインスタンスを
        /// 初期化します。
        /// </summary>
        public AssociationFolderBehavior()
            : base(typeof(AssociationFolder)) {
            // These flags make the folder fixed: users cannot rename, create or delete it, and
            // only InitializeRoot creates instances.
            IsTitleReadOnly = true;
            CanUserCreate = false;
            canUserDeleteDefault = false;
        }

        #region BookmarkBehaviorBase

        /// <summary>
        /// 現在のオブジェクトに対応する新しいインスタンスを作成します。
        /// </summary>
        /// <returns>
        /// ユーザーによる作成はできないため、常に <c>null</c>。
        /// </returns>
        public override BookmarkItemBase CreateInstance() {
            // Returning null signals that no user-created instance exists; callers must handle
            // null.
            return null;
        }

        /// <summary>
        /// 新たな個別要素 <paramref name="newChild"/> を指定した新規のフォルダー
        /// <paramref name="newParent"/> へ配置して良いかどうかを判定します。
        /// </summary>
        /// <param name="newParent">
        /// 新規の親フォルダー。
        /// </param>
        /// <param name="newChild">
        /// 新規の個別要素。
        /// </param>
        /// <returns>
        /// <paramref name="newChild"/> が <see cref="AssociationItem"/> であれば
        /// <c>true</c>、そうでない場合は <c>false</c>。
        /// </returns>
        public override bool CanAdd(BookmarkFolderBase newParent, BookmarkItemBase newChild) {

            // Only AssociationItem (or a subclass) may be placed, whatever the target parent is.
            return newChild is AssociationItem;
        }

        /// <summary>
        /// 新規のフォルダー <paramref name="newParent"/> に対して、型
        /// <paramref name="newChildType"/> を持つブックマークを配置できるかどうか
        /// を調べます。
        /// </summary>
        /// <param name="newParent">
        /// 新規の親フォルダー。
        /// </param>
        /// <param name="newChildType">
        /// 配置しようとしているブックマークの型。
        /// </param>
        /// <returns>
        /// 配置できるならば <c>true</c>、そうでない場合は <c>false</c>。
        /// </returns>
        public override bool CanAdd(BookmarkFolderBase newParent, Type newChildType) {

            // IsAssignableFrom also accepts subclasses of AssociationItem; a null type throws.
            return typeof(AssociationItem).IsAssignableFrom(newChildType);
        }

        /// <summary>
        /// ルート ディレクトリを初期化します。ルート直下に ID が
        /// <see cref="CViewAssociationsID"/>、<see cref="CEditAssociationsID"/> の
        /// 関連付けフォルダーが見つからなかった場合は、既定の関連付け情報を
        /// 1 件持つフォルダーをそれぞれ作成して追加します。
        /// </summary>
        /// <param name="root">
        /// 初期化するルート ディレクトリ。
        /// </param>
        public override void InitializeRoot(RootBookmarkFolder root) {
            // Base initialization runs first so the root is prepared before association folders
            // are looked up or added to it.
            base.InitializeRoot(root);

            bool viewAssociationsFound = false;
            bool editAssociationsFound = false;

            // Only direct children of the root are examined, so an AssociationFolder nested deeper
            // is not counted and a duplicate would be created at the root.
            foreach(BookmarkItemBase item in root.GetChildren()) {
                AssociationFolder folder = item as AssociationFolder;
                if(folder == null) {
                    continue;   // AssociationFolder 型のフォルダーではない場合は無視
                }

                // Folders whose ID matches neither constant, including COSAssociationsID, are
                // skipped here and never created by this method.
                if(folder.ID == CViewAssociationsID) {
                    // 閲覧用アプリケーションの AssociationFolder が見つかった場合
                    viewAssociationsFound = true;
                } else if(folder.ID == CEditAssociationsID) {
                    // 編集用アプリケーションの AssociationFolder が見つかった場合
                    editAssociationsFound = true;
                }
            }

            // Only a missing ID triggers creation; an existing folder is left untouched even if
            // the user emptied it, so startup never re-adds the Notepad entry.
            if(viewAssociationsFound == false) {
                // 未登録だった場合は手動で補う
                AssociationFolder viewAssociations
                    = new AssociationFolder(CViewAssociationsID);
                // The title is set here because IsTitleReadOnly stops users from renaming the
                // folder later.
                viewAssociations.Title = "View Associations";
                // Each folder gets its own AssociationItem instance, so the view and edit defaults
                // can be changed independently.
                viewAssociations.Add(GetDefaultAssociationInfo());
                root.Add(viewAssociations);
            }

            if(editAssociationsFound == false) {
                // 未登録だった場合は手動で補う
                AssociationFolder editAssociations
                    = new AssociationFolder(CEditAssociationsID);
                editAssociations.Title = "Edit Associations";
                editAssociations.Add(GetDefaultAssociationInfo());
                root.Add(editAssociations);
            }
        }

        /// <summary>
        /// 規定値のアプリケーションの関連付け情報を返します。
        /// </summary>
        /// <returns>
        /// notepad.exe (システム ディレクトリにあるもの) を、任意の拡張子を
        /// 持つ任意のファイルの既定のアプリケーションとして定義した
        /// <see cref="AssociationItem"/> インスタンス。
        /// </returns>
        private AssociationItem GetDefaultAssociationInfo() {
            AssociationItem item = new AssociationItem();
            // Resolved at each startup, so the path follows the system directory of the current
            // machine instead of a fixed drive.
            string folder = Environment.GetFolderPath(
                Environment.SpecialFolder.System);
            item.ApplicationPath = Path.Combine(folder, "notepad.exe");
            item.Title = "Notepad";
            // Priority 65000 on the "*.*" pattern is meant to rank this catch-all entry after more
            // specific patterns, assuming PatternOrder sorts by ascending value.
            item.PatternOrder.Add("*.*", 65000);

            return item;
        }

        #endregion

        #region ユーティリティ

        /// <summary>
        /// ルート ディレクトリ直下から ID で指定した AssociationFolder
        /// オブジェクトを検索します。
        /// </summary>
        /// <param name="root">
        /// 検索対象とするルート ディレクトリ。
        /// </param>
        /// <param name="id">
        /// 関連付けフォルダーの ID。
        /// </param>
        /// <returns>
        /// 該当する関連付けフォルダーが見つかった場合はそのインスタンス、
        /// 見つからなかった場合は <c>null</c>。
        /// </returns>
        public static AssociationFolder FindFolderByID(RootBookmarkFolder root, string id) {
            // A null root or empty ID returns null instead of throwing.
            if(root == null) {
                return null;
            }
            if(string.IsNullOrEmpty(id)) {
                return null;
            }

            // Returns the first match in child order; later folders with the same ID are ignored.
            foreach(BookmarkItemBase item in root.GetChildren()) {
                if(item is AssociationFolder) {
                    AssociationFolder folder = (AssociationFolder)item;
                    if(folder.ID == id) {
                        return folder;
                    }
                }
            }

            return null;
        }

        #endregion

    }
}
