/*
 * Declares the domain service contract: registering domains, mapping item types and path strings
 * to items, renaming, existence and name checks, parent lookup, and capability, containment and
 * filter queries. IDomainItemInfo describes one item type through its root status and capability
 * flags.
 */
using System;
using System.Collections.Generic;

using Path = System.IO.Path;

using SReg = System.Text.RegularExpressions;

using Engine.DataItems;
using Engine.Operations;
using Engine.Tasks;
using Engine.Tasks.Problems;

using Exception = System.Exception;

namespace Engine.DomainSystem
{
    public interface IDomainService
    {
        IZenItem[] GetRootItems();

        bool RegisterDomain(Domain domain);

        bool UnregisterDomain(Domain domain);

        bool IsRegistered(Domain domain);

        /// <summary>
        /// The type lookup has two overloads, one taking a runtime Type and one a generic T
        /// constrained to IZenItem.
        /// </summary>
        Domain GetDomain(Type itemType);
        Domain GetDomain<T>() where T : IZenItem;


        IDomainItemInfo FindItemInfo(Type itemType);


        IZenItem Convert(string fullpath);

        T ConvertWithHint<T>(string fullPath) where T : IZenItem;

        IZenItem ConvertWithHint(string fullPath, Type hintType);

        /// <summary>
        /// ConvertOperationProcessorBase uses the returned item as its new target, not the item it
        /// passed in.
        /// </summary>
        IZenItem SetNewName(IZenItem item, string newName);

        IZenItem SetNewNameFromPattern(IZenItem item, string pattern);


        bool IsExist(IZenItem item, bool @default = false);

        bool IsItemNameValid(Type itemType, string name);


        IZenItem GetParent(string fullPath, Type requiredType = null);

        IZenItem GetTopParent(string fullPath);


        /// <summary>
        /// Takes capability flags, so one call can ask for several capabilities at once.
        /// </summary>
        List<IZenItem> GetItemsWhithActionFlags(
            IEnumerable<IZenItem> items, DomainItemCapabilities actionType);

        bool CanItemDo(IZenItem item, DomainItemCapabilities actionType);


        bool IsContainer(IZenItem container);

        bool CanContain(IZenItem container, IZenItem item);


        bool IsFiltered(IZenItem item, ItemFilterOptions options);
    }

    public interface IDomainItemInfo
    {
        Type Type { get; }

        bool IsRoot { get; }

        DomainItemCapabilities Capabilities { get; }
    }
}
