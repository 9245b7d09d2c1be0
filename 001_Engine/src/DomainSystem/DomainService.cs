/*
 * Keeps the registered domains in registration order and a map from each owned item type to its
 * domain, and routes item questions to the owning domain. Path conversion tries the domains in
 * order, while type-based calls go straight to the mapped domain. The map holds only the types a
 * domain owned when it was registered. CurrentItem and SystemRootItem are answered here by fixed
 * rules, ahead of or instead of a domain lookup. Root item change events from every domain are
 * forwarded to the notification service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Engine.DomainSystem
{
    /// <summary>
    /// <para>Summary:
    /// Implements the domain service.
    /// </para>
    /// </summary>
    internal class DomainService : IDomainService
    {
        /// <summary>
        /// <para>Summary:
        /// The collection that holds a list of domains which are registered in this service.
        /// </para>
        /// </summary>
        private List<Domain> domains = new List<Domain>();
        /// <summary>
        /// <para>Summary:
        /// The collection that holds a list of item types and a domain which owns them.
        /// </para>
        /// </summary>
        private Dictionary<Type, Domain> itemTypeDomainMap = new Dictionary<Type, Domain>();

        internal DomainService()
        {
        }

        /// <summary>
        /// <para>Summary:
        /// Registers the given domain.
        /// </para>
        /// </summary>
        /// <param name="domain">A domain.</param>
        public bool RegisterDomain(Domain domain)
        {
            // A null domain returns false. Registering a domain that is already present is a no-op
            // that still returns true.
            if (domain == null)
                return false;
            if(!domains.Contains(domain))
            {
                // The domain is subscribed and listed before its types are mapped. Dictionary.Add
                // throws ArgumentException if another registered domain already owns one of the
                // types.
                domain.RootItemsChanged += RootItemChanged_EventRouter;
                domains.Add(domain);
                foreach(var itemInfo in domain.GetOwnedDomainItems())
                    itemTypeDomainMap.Add(itemInfo.Type, domain);
            }
            return true;
        }

        /// <summary>
        /// <para>Summary:
        /// Unregisters the given domain.
        /// </para>
        /// </summary>
        /// <param name="domain">A domain.</param>
        public bool UnregisterDomain(Domain domain)
        {
            if (domain == null)
                return false;
            if(domains.Contains(domain))
            {
                domain.RootItemsChanged -= RootItemChanged_EventRouter;
                domains.Remove(domain);
                // Removes the types the domain owns now. A type registered in the domain after
                // RegisterDomain was never mapped, and Remove ignores it.
                foreach (var itemInfo in domain.GetOwnedDomainItems())
                    itemTypeDomainMap.Remove(itemInfo.Type);
            }
            return true;
        }

        public bool IsRegistered(Domain domain)
        {
            return domains.Contains(domain);
        }

        public Domain GetDomain<T>() where T: DataItems.IZenItem
        {
            return GetDomain(typeof(T));
        }

        /// <summary>
        /// Only types mapped at registration are found. Subclasses and unregistered IZenItem types
        /// return null.
        /// </summary>
        public Domain GetDomain(Type itemType)
        {
            if (itemType == null)
                return null;
            if (typeof(DataItems.IZenItem).IsAssignableFrom(itemType) == false)
                return null;
            if (itemTypeDomainMap.ContainsKey(itemType))
                return itemTypeDomainMap[itemType];
            return null;
        }

        public IDomainItemInfo FindItemInfo(System.Type itemType)
        {
            var d = GetDomain(itemType);
            if (d != null)
                return d.GetInfo(itemType);
            return null;
        }

        public DataItems.IZenItem[] GetRootItems()
        {
            List<DataItems.IZenItem> result = new List<DataItems.IZenItem>();
            IEnumerable<DataItems.IZenItem> element;
            // Concatenates root items in domain registration order and skips domains that return
            // null.
            foreach (var d in domains)
            {
                element = d.GetRootItems();
                if(element != null)
                    result.AddRange(element);
            }
            return result.ToArray();
        }

        private void RootItemChanged_EventRouter(object sender, DataItems.RootItemChangeEventArgs args)
        {
            // Reason code RootItemsChanged with the original args. Nothing happens when no
            // notification service is available.
            INotificationService n = Services.Get<INotificationService>();
            if(n != null)
                n.Notify(NotificationReasonCodes.RootItemsChanged, args);
        }

        public DataItems.IZenItem Convert(string fullPath)
        {
            if(string.IsNullOrEmpty(fullPath))
                return null;
            // The literal is two backslash characters, which always maps to the shared system root
            // item before any domain is asked.
            if (fullPath == "\\\\")
                return DataItems.SystemRootItem.Item;
            for(int i = 0; i < domains.Count; i++)
            {
                Domain d = domains[i];
                // The first domain in registration order whose CanConvert accepts the path wins,
                // so the order of registration decides ambiguous paths.
                if(d.CanConvert(fullPath))
                    return d.Convert(fullPath);
            }
            return null;
        }

        public T ConvertWithHint<T>(string fullPath)
            where T : DataItems.IZenItem
        {
            return (T)ConvertWithHint(fullPath, typeof(T));
        }

        public DataItems.IZenItem ConvertWithHint(string fullPath, Type hintType)
        {
            // Unlike Convert, an empty path is not rejected here. The domain is chosen from the
            // hint type, not from the path.
            if (fullPath == "\\\\")
                return DataItems.SystemRootItem.Item;

            Domain d = GetDomain(hintType);
            if (d == null)
                return null;
            return d.ConvertWithHint(fullPath, hintType);
        }

        public DataItems.IZenItem SetNewName(DataItems.IZenItem item, string newName)
        {
            if (item == null || string.IsNullOrEmpty(newName))
                return null;
            // Builds an item with the new name in the same folder. The FolderItem check comes
            // first, and any other item type gives null.
            if(item is DataItems.FolderItem)
            {
                return new DataItems.FolderItem(item.Folder, newName);
            }
            if(item is DataItems.FileItem)
            {
                return new DataItems.FileItem(item.Folder, newName);
            }
            return null;
        }
        public DataItems.IZenItem SetNewNameFromPattern(DataItems.IZenItem item, string pattern)
        {
            if (item == null || string.IsNullOrEmpty(pattern))
                return null;
            
            Type itemType = item.GetType();
            string newName = item.Name;
            // Trim removes dots at both ends, so ".txt" becomes "txt".
            string newExt = item.Extension.Trim(new char[] { '.' });
            // can be masked: [0.0.18]
            //    *: completes with the current name
            //    *: completes with the current extension
            //    %d: increase an integer value from 1
            string newPath = string.Empty;
            const char wildcard = '*';
            int tmp = 0;
            for (int i = 0; i < pattern.Length; i++)
            {
                if (pattern[i] == wildcard)
                {
                    // The first '*' inserts the current name, and every later '*' inserts the
                    // extension. With name "report", extension ".txt" and pattern "*_%d.*",
                    // newPath becomes "report_%d.txt".
                    newPath += tmp < 1 ? newName : newExt;
                    tmp++;
                }
                else
                    newPath += pattern[i];
            }
            // [0.0.18]
            if(newPath.Contains("%d"))
            {
                int n = 0;
                string tmpPath;
                DataItems.IZenItem tmpItem;
                // Every "%d" is replaced with the same n, counting from 1. "report_1.txt" is
                // tried, then "report_2.txt" if it exists, and so on. Items that cannot tell
                // whether they exist, including a null conversion, count as absent, so n=1 is
                // taken at once.
                do
                {
                    n++;
                    tmpPath = newPath.Replace("%d", n.ToString());
                    tmpItem = this.ConvertWithHint(System.IO.Path.Combine(item.Folder, tmpPath), itemType);
                } while (IsExist(tmpItem));
                newPath = tmpPath;
            }

            return this.ConvertWithHint(System.IO.Path.Combine(item.Folder, newPath), itemType); 
            
        }

        public bool IsExist(DataItems.IZenItem item, bool @default = false)
        {
            // Only items implementing ICanTellExisting are asked. For all others the caller's
            // default is returned, false unless given.
            if (item is DataItems.ICanTellExisting)
                return ((DataItems.ICanTellExisting)item).IsExisting();
            else
                return @default;
        }

        public bool IsItemNameValid(Type itemType, string name)
        {
            if (itemType == null)
                return false;
            // Only exact mapped types reach a domain. CurrentItem and SystemRootItem have no entry
            // and return false.
            if (itemTypeDomainMap.ContainsKey(itemType) == false)
                return false;
            Domain d = itemTypeDomainMap[itemType];
            return d.IsItemNameValid(itemType, name);
        }

        public DataItems.IZenItem GetParent(string fullPath, Type requiredType = null)
        {
            DataItems.IZenItem currentItem = this.Convert(fullPath);
            // Returns null if fullPath cannot be converted.
            // requiredType is not used.
            if (currentItem == null)
                return null;
            return this.Convert(currentItem.Folder);
        }

        public DataItems.IZenItem GetTopParent(string fullPath)
        {
            DataItems.IZenItem item = this.Convert(fullPath);
            if (item != null)
            {
                Domain d = GetDomain(item.GetType());
                if (d == null)
                    return null;

                // Delegates to the owning domain, whose default GetTopParent returns null.
                return d.GetTopParent(item);
            }
            else
                return null;
        }

        public List<DataItems.IZenItem> GetItemsWhithActionFlags(IEnumerable<DataItems.IZenItem> items, DomainItemCapabilities capabilities)
        {
            if (items == null)
                return null;

            List<DataItems.IZenItem> resultlist = new List<DataItems.IZenItem>();
            Type itemType;
            Domain d;
            foreach (var item in items)
            {
                itemType = item.GetType();
                // Items whose exact type has no domain are dropped. Kept items must have every
                // requested capability flag.
                d = itemTypeDomainMap.ContainsKey(itemType) ? itemTypeDomainMap[itemType] : null;
                if (d != null && d.CanItemDo(itemType, capabilities))
                    resultlist.Add(item);
            }
            return resultlist;
        }

        public bool CanItemDo(DataItems.IZenItem item, DomainItemCapabilities actionType)
        {
            if (item == null)
                return false;

            Type itemType = item.GetType();
            if (itemTypeDomainMap.ContainsKey(itemType) == false)
            {
                // CurrentItem and SystemRootItem are consulted only when their exact type is
                // unmapped.
                if (item is DataItems.CurrentItem)
                    return this.CanItemDoForInternalItemTypes(item, actionType);
                else if (item is DataItems.SystemRootItem)
                    return this.CanItemDoForInternalItemTypes(item, actionType);
                return false;
            }
            else
            {
                Domain d = itemTypeDomainMap[itemType];
                return d.CanItemDo(itemType, actionType);
            }
        }

        /// <summary>
        /// [2015-12-27]
        /// for Item from some internal Domains that be deleted already
        /// </summary>
        private bool CanItemDoForInternalItemTypes(DataItems.IZenItem item, DomainItemCapabilities action)
        {
            if (item is DataItems.CurrentItem)
            {
                const DomainItemCapabilities currentDiFlags = DomainItemCapabilities.Container
                    | DomainItemCapabilities.CopySource
                    | DomainItemCapabilities.CopyTarget | DomainItemCapabilities.Create;

                // True only when all requested bits are among the four fixed flags.
                // Container|Create gives true, while adding any other flag gives false, and an
                // action of zero gives true.
                return (currentDiFlags & action) == action;
            }
            else if(item is DataItems.SystemRootItem)
            {
                return false;
            }
            else
                return false;

        }


        public bool IsContainer(DataItems.IZenItem container)
        {
            if (container == null)
                return false;
            // The system root is never a container, and the current item always is. Both are
            // decided before any domain lookup.
            if (container is DataItems.SystemRootItem)
                return false;
            if (container is DataItems.CurrentItem)
                return true;
            Domain d = GetDomain(container.GetType());
            if (d == null)
                return false;
            return d.IsContainer(container);
        }

        public bool CanContain(DataItems.IZenItem container, DataItems.IZenItem item)
        {
            if (container == null || item == null)
                return false;
            if(container is DataItems.CurrentItem)
                return (item is DataItems.SystemRootItem) == false;
            if (container is DataItems.SystemRootItem)
                return false;
            Domain d = GetDomain(container.GetType());
            if (d == null)
                return false;
            return d.CanContain(container, item);
        }

        public bool IsFiltered(DataItems.IZenItem item, Operations.ItemFilterOptions options)
        {
            // A missing item or options object, or an item without a domain, counts as not
            // filtered.
            if (item == null || options == null)
                return false;
            Domain d = GetDomain(item.GetType());
            if (d == null)
                return false;
            return d.IsFiltered(item, options);
        }
    }
}
