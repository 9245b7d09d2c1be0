/*
 * Describes a folder inside a container file as an item, building its path from the container
 * path, the folder and the name. It allows only the Select and Active actions, and it has no
 * extension or image.
 */
using System;
using System.IO;

namespace Engine.DataItems {
    public class PackedFolderItem : IZenItem {
        private const ItemActionType availableActions = ItemActionType.Select | ItemActionType.Active;

        protected string containerFileFullPath;
        protected string folder;
        protected string name;

        public string FullPath {
            get {
                // For example, container "C:\a.pak", folder "x" and name "y" give "C:\a.pak\x\y".
                string fullPath = Path.Combine(containerFileFullPath, Path.Combine(folder, FullName));

                // Adds a trailing backslash only when one is missing, so "C:\a.pak\x\y" becomes
                // "C:\a.pak\x\y\".
                return fullPath.EndsWith(@"\") ? fullPath : fullPath + @"\";
            }
        }

        public string FullName {
            get {
                return name;
            }
        }

        public string Folder {
            get {
                return folder;
            }
        }

        public string Name {
            get {
                return name;
            }
        }

        public string Extension {
            get {
                return string.Empty;
            }
        }

        public object Image {
            get {
                return null;
            }
        }

        public virtual bool CanDoAction(ItemActionType action) {
            // Returns true only when every requested flag is in availableActions, so Select|Active
            // passes and any other flag fails.
            return (availableActions & action) == action;
        }
        
        public PackedFolderItem(object obj) {
            FillData(obj);
        }

        public PackedFolderItem(PackedFolderItem item) {
            if (item == null) throw new ArgumentNullException("item", "The item must be a valid instance.");

            containerFileFullPath = item.containerFileFullPath;
            folder = item.folder;
            name = item.name;
        }

        private void FillData(object obj) {
        }
    }
}
