/*
 * Abstract base for a domain: the set of item types it owns, each described by an IDomainItemInfo,
 * plus path-to-item conversion that subclasses must supply. Subclasses register their types with
 * RegisterType, typically from their constructor, so the set is filled before a domain service
 * reads it through GetOwnedDomainItems. Capability and containment checks look up the info by the
 * item's exact runtime type and test its capability flags. Root item changes are published through
 * an internal event whose accessors update the delegate field without locks.
 */
using System;
using System.Collections.Generic;
using Engine.DataItems;
using Engine.Tasks;
using Engine.Operations;
namespace Engine.DomainSystem
{
    public abstract class Domain
    {
        /// <summary>
        /// <para>Summary:
        /// Returns the name of this domain.
        /// </para>
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// <para>Summary:
        /// Returns a boolean flag indicating whether the given string can be converted into an IZenItem object.
        /// </para>
        /// </summary>
        /// <param name="fullPath">A unique string (at least within its domain).</param>
        public abstract bool CanConvert(string fullPath);
        /// <summary>
        /// <para>Summary:
        /// Converts the given string into an IZenItem object.
        /// </para>
        /// </summary>
        /// <param name="fullPath">A unique string (at least within its domain).</param>
        public abstract DataItems.IZenItem Convert(string fullPath);
        /// <summary>
        /// <para>Summary:
        /// Converts the given full path into a Type-IZenItem according to the hint type.
        /// </para>
        /// </summary>
        /// <param name="fullPath">A unique string (at least within its domain).</param>
        /// <param name="hintType">Type: the required result type.</param>
        public abstract DataItems.IZenItem ConvertWithHint(string fullPath, Type hintType);

        public Guid ID { get { return id; } }
        private readonly Guid id;

        /// <summary>
        /// Keys are exact runtime types. A subclass of a registered type is not found by the
        /// lookups below.
        /// </summary>
        private Dictionary<Type, IDomainItemInfo> itemTypes = new Dictionary<Type, Engine.DomainSystem.IDomainItemInfo>();

        public Domain(Guid id)
        {
            this.id = id;
        }

        /// <summary>
        /// Rejects a missing info or type, and any type that does not implement IZenItem.
        /// Registering an already known type returns true only for the very same info instance, and
        /// returns false for a different one without replacing it.
        /// </summary>
        protected bool RegisterType(IDomainItemInfo itemInfo)
        {
            if (itemInfo == null || itemInfo.Type == null)
                return false;
            if (typeof(DataItems.IZenItem).IsAssignableFrom(itemInfo.Type) == false)
                return false;
            if (itemTypes.ContainsKey(itemInfo.Type))
                return object.ReferenceEquals(itemTypes[itemInfo.Type], itemInfo);
            itemTypes.Add(itemInfo.Type, itemInfo);
            return true;
        }

        /// <summary>
        /// Returns true for any non-null type, even one that was never registered.
        /// </summary>
        protected bool UnregisterType(Type itemType)
        {
            if (itemType == null)
                return false;
            if (itemTypes.ContainsKey(itemType))
                itemTypes.Remove(itemType);
            return true;
        }

        public bool IsRegistered(Type itemType)
        {
            if (itemType == null)
                return false;
            return itemTypes.ContainsKey(itemType);
        }

        public IDomainItemInfo[] GetOwnedDomainItems()
        {
            // Builds a fresh array each call, so callers get a snapshot that later registrations
            // do not change.
            IDomainItemInfo[] IResult = new IDomainItemInfo[itemTypes.Count];
            itemTypes.Values.CopyTo(IResult, 0);
            return IResult;
        }

        public IDomainItemInfo GetInfo(Type itemType)
        {
            return IsRegistered(itemType) ? itemTypes[itemType] : null;
        }

        /// <summary>
        /// <para>Summary:
        /// Returns a list of root node items.
        /// </para>
        /// </summary>
        public virtual IEnumerable<DataItems.IZenItem> GetRootItems()
        {
            // The default yields an empty sequence. Overrides may return null instead, as
            // ZipDomain does.
            yield break;
        }

        private EventHandler<DataItems.RootItemChangeEventArgs> rootItemsChanged;
        internal event EventHandler<DataItems.RootItemChangeEventArgs> RootItemsChanged
        {
            add
            {
                EventHandler<DataItems.RootItemChangeEventArgs> current = rootItemsChanged;
                EventHandler<DataItems.RootItemChangeEventArgs> prevEvent;
                // Lock-free add: combine onto the value read, and store it only if the field still
                // holds that value. If another thread changed it meanwhile, retry with the newer
                // delegate.
                do
                {
                    prevEvent = current;
                    EventHandler<DataItems.RootItemChangeEventArgs> newEvent =
                        (EventHandler<DataItems.RootItemChangeEventArgs>)Delegate.Combine(prevEvent, value);
                    current = System.Threading.Interlocked.CompareExchange(ref rootItemsChanged, newEvent, prevEvent);
                } while (current != prevEvent);
            }
            remove
            {
                EventHandler<DataItems.RootItemChangeEventArgs> current = rootItemsChanged;
                EventHandler<DataItems.RootItemChangeEventArgs> prevEvent;
                // Removal uses the same compare-and-swap retry loop as add.
                do
                {
                    prevEvent = current;
                    EventHandler<DataItems.RootItemChangeEventArgs> newEvent =
                        (EventHandler<DataItems.RootItemChangeEventArgs>)Delegate.Remove(prevEvent, value);
                    current = System.Threading.Interlocked.CompareExchange(ref rootItemsChanged, newEvent, prevEvent);
                } while (current != prevEvent);
            }
        }

        /// <summary>
        /// <para>Summary:
        /// Raises the RootItemsChanged event.
        /// </para>
        /// </summary>
        /// <param name="rootItemType">Root node type</param>
        /// <param name="rootItemChangeType">Type of change</param>
        protected void RaiseRootItemsChanged(Type rootItemType, RootItemChangeType rootItemChangeType)
        {
            // Reads the field into a local once, so a concurrent remove between the null check and
            // the call cannot leave a null delegate to invoke.
            EventHandler<DataItems.RootItemChangeEventArgs> @event = this.rootItemsChanged;
            if (@event != null)
                @event(this, new DataItems.RootItemChangeEventArgs(rootItemType, rootItemChangeType));
        }


        public virtual bool IsItemNameValid(Type itemType, string name)
        {
            // The default rejects every name until a subclass overrides it.
            return false;
        }

        public virtual bool CanItemDo(Type itemType, DomainItemCapabilities action)
        {
            if (itemType == null)
                return false;
            IDomainItemInfo itemInfo = this.GetInfo(itemType);
            // HasFlag needs every bit of action. With action Container|Create, an item with only
            // Container yields false.
            return itemInfo != null && itemInfo.Capabilities.HasFlag(action);
        }

        public virtual void Initialize(object data)
        { }

        public virtual bool CanContain(DataItems.IZenItem container, DataItems.IZenItem item)
        {
            if (container == null || item == null)
                return false;
            // The container must have the Container capability, and the item's exact type must be
            // registered in this same domain.
            return IsContainer(container) && itemTypes.ContainsKey(item.GetType());
        }

        public virtual bool IsContainer(DataItems.IZenItem container)
        {
            if (container == null)
                return false;
            return CanItemDo(container.GetType(), DomainItemCapabilities.Container);
        }

        public virtual bool IsFiltered(IZenItem item, ItemFilterOptions options)
        {
            return false;
        }

        public virtual IZenItem GetTopParent(IZenItem item)
        {
            // The default returns null, meaning no top parent is known.
            return null;
        }


    }
}
