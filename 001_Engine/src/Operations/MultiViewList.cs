/*
 * Keeps a keyed set of items for an operation, each wrapped in an Element that links the item to
 * its root task, its initial parent and a tree state, plus an ordered index of the items added
 * with Add. Filtered views (initial, done or skipped, all) are cached lists built from the keyed
 * set. They are rebuilt lazily after Invalidate or patched one item at a time through CheckItem,
 * raising ViewChanged either way. The default enumeration walks the index list round-robin,
 * handing out items whose task tree still has runnable work that is not marked as work in
 * progress. Removals call NotifyListsChanged so the enumeration cursor follows the shifted index
 * list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Engine.DataItems;
using Engine.Tasks;
using Engine.Tasks.Problems;

namespace Engine.Operations {
    /// <summary>
    /// Stores a list of <see cref="IZenItem"/>. Required for <see cref="MultiViewList"/>-interface in <see cref="MultiViewOperation{TOutput, TInput}"/>.
    /// </summary>
    public class MultiViewList {
        /// <summary>
        /// Locked around edits of dataList and indexList; the nested View class locks this same
        /// object while rebuilding or patching, so those rebuilds and the locked edits do not
        /// interleave.
        /// </summary>
        protected readonly object syncObject = new object();
        /// <summary>
        /// Ordered items as passed to Add; Count, the indexer, IndexOf and the default enumeration
        /// read only this list, so items from SetInitialItems are not in it.
        /// </summary>
        protected List<IZenItem> indexList = new List<IZenItem>();
        /// <summary>
        /// Every known item, initial or added, mapped to its Element; the views filter these values
        /// and Contains checks these keys.
        /// </summary>
        protected Dictionary<IZenItem, Element> dataList = new Dictionary<IZenItem, Element>();
        /// <summary>
        /// Sets are created on the first AddToWIP for a root item and are left in place when
        /// RemoveFromWIP empties them.
        /// </summary>
        protected Dictionary<IZenItem, HashSet<TaskBase>> wipList = new Dictionary<IZenItem, HashSet<TaskBase>>(); // List of work-in-progress-tasks, used to remove tasks from selectable items in enumerations

        /// <summary>
        /// Running total of SelfSize over IHasSize items passed to Add, less those removed; both
        /// clear methods reset it to zero, and SetInitialItems never adds to it.
        /// </summary>
        private long globalSize = 0;
        public long GlobalSize {
            get {
                return globalSize;
            }
        }

        protected readonly OperationBase owner;
        /// <summary>
        /// Created lazily on the first read of DefaultEnumeration; until then NotifyListsChanged
        /// has no cursor to correct.
        /// </summary>
        private BasicViewEnumeration defaultEnumeration;

        // View lists
        private View<Element, IZenItem> initialItems;
        /// <summary>
        /// Each view stays null until its property is first read, and every maintenance call checks
        /// for null, so views nobody asked for are never built or updated.
        /// </summary>
        private View<Element, IZenItem> doneItems = null;
        private View<Element, IZenItem> allItems = null;

        /// <summary>
        /// If this multiViewList is complete, so no items are missing.
        /// </summary>
        private bool isItemCollectionReady = false;

        /// <summary>
        /// Creates a new MultiViewList which belongs to the given owner operation.
        /// </summary>
        /// <param name="owner">Owner operation.</param>
        public MultiViewList(OperationBase owner) {
            this.owner = owner;
        }

        /// <summary>
        /// Initializes the enumeration list and sets initial items.
        /// </summary>
        protected virtual void InitializeEnumerations() {
            // Both filters are null, so the enumeration uses its defaults: every item passes the
            // MoveNext filter and the IsReady filter waives no item.
            this.defaultEnumeration = new BasicViewEnumeration(this, null, null);
        }

        /// <summary>
        /// Sets the given list of items as initial item list.
        /// </summary>
        /// <param name="items"></param>
        public void SetInitialItems(IEnumerable<IZenItem> items) {
            // Clears items, views and the enumeration cursor first, so the given items replace the
            // current contents rather than extend them.
            ClearEverything();

            lock (this.syncObject) {
                // Each item gets an element with no parent, which makes it an initial item; a
                // repeated item makes Dictionary.Add throw. These items enter only dataList, so
                // they appear in the views but not in Count or the default enumeration.
                foreach (IZenItem item in items)
                    this.dataList.Add(item, this.CreateNewListElement(item));
            }

            // dataList was rebuilt, so every cached view is marked stale.
            this.CleanupLists();
        }

        /// <summary>
        /// Indicates the number of currently registered objects.
        /// </summary>
        public int Count {
            get {
                return this.indexList.Count;
            }
        }

        /// <summary>
        /// Gets a registered item by index.
        /// </summary>
        /// <param name="index">Index of requested element.</param>
        /// <returns>Item on index.</returns>
        public IZenItem this[int index] {
            get {
                return this.indexList[index];
            }
        }

        /// <summary>
        /// Adds a new item. If already given, the existing instance will be used.
        /// </summary>
        /// <param name="item">Item to be added.</param>
        /// <param name="parentInitialItem">Optional item-definition, who's items contains the given item.</param>
        /// <returns>Index of item within list.</returns>
        public int Add(IZenItem item, IZenItem parentInitialItem) {
            // A known item keeps its existing element, with its task root and tree state;
            // otherwise a new element records parentInitialItem.
            Element elem = this.dataList.ContainsKey(item) ? this.dataList[item] : this.CreateNewListElement(item, parentInitialItem);

            lock (this.syncObject) {
                // An item that is already known is still appended to indexList again, so it can
                // occupy two positions in the enumeration order.
                if (!this.dataList.ContainsKey(item))
                    this.dataList.Add(item, elem);
                this.indexList.Add(item);
            }

            if (item is IHasSize)
                this.globalSize += ((IHasSize)item).SelfSize;

            // Only the all-items view is patched in place; its CheckItem adds the item when the
            // view is built and lacks it.
            if (this.allItems != null)
                this.allItems.CheckItem(item);

            // IndexOf returns the first position, so for a repeated item this is its earlier entry
            // rather than the one just appended.
            return this.indexList.IndexOf(item);
        }

        /// <summary>
        /// Removes the given item.
        /// </summary>
        /// <param name="item">Item to remove.</param>
        /// <returns>True if item removed from list, false otherwise.</returns>
        public bool Remove(IZenItem item) {
            // Unknown items return false without touching the size total, the views or the
            // enumeration.
            if (!this.dataList.ContainsKey(item))
                return false;

            // Taken before removal so NotifyListsChanged can shift the enumeration cursor past
            // entries that move down by one.
            int idx = this.indexList.IndexOf(item);

            lock (this.syncObject) {
                this.dataList.Remove(item);
                // List.Remove drops only the first occurrence of the item.
                this.indexList.Remove(item);
            }

            if (item is IHasSize)
                this.globalSize -= ((IHasSize)item).SelfSize;

            // The all-items view is flagged stale here rather than patched; its next read rebuilds
            // it.
            if (this.allItems != null)
                this.allItems.Invalidate();

            this.NotifyListsChanged(item, idx);
            return true;
        }

        /// <summary>
        /// Removes the item at the given index.
        /// </summary>
        /// <param name="index">Index of item to remove.</param>
        public void RemoveAt(int index) {
            // An index outside indexList throws ArgumentOutOfRangeException before anything is
            // changed.
            IZenItem item = this.indexList[index];

            lock (this.syncObject) {
                this.indexList.RemoveAt(index);
                // The element goes even if the same item still sits at another position in
                // indexList.
                this.dataList.Remove(item);
            }

            if (item is IHasSize)
                this.globalSize -= ((IHasSize)item).SelfSize;

            if (this.allItems != null)
                this.allItems.Invalidate();

            this.NotifyListsChanged(item, index);
        }

        /// <summary>
        /// Drops every added item but keeps the elements of initial items, including their task
        /// roots and tree states, so the same initial items can be run again.
        /// </summary>
        public void ClearExceptInitialItems() {
            lock (this.syncObject) {
                this.indexList.Clear();

                // Keys are copied to an array first because removing entries from a Dictionary
                // while enumerating it throws.
                IZenItem[] allItems = this.dataList.Keys.ToArray();
                for (int i = 0; i < allItems.Length; i++) {
                    IZenItem key = allItems[i];
                    if (this.dataList[key].IsInitialItem == false)
                        this.dataList.Remove(key);
                }
            }

            // Initial items never count toward the total, so zero matches what remains.
            this.globalSize = 0;
            
            this.CleanupLists();
            // With indexList now empty, the null item and index 0 make the enumeration reset its
            // cursor to the start.
            this.NotifyListsChanged(null, 0);
        }

        /// <summary>
        /// Removes all items in list.
        /// </summary>
        public void ClearEverything() {
            // Both collections are cleared under one lock so a view rebuild cannot see one cleared
            // and the other not.
            lock (this.syncObject) {
                this.dataList.Clear();
                this.indexList.Clear();
            }

            this.globalSize = 0;

            this.CleanupLists();
            // Called after the lock is released; the enumeration sees an empty index list and
            // resets.
            this.NotifyListsChanged(null, 0);
        }

        /// <summary>
        /// Checks if this list contains the given item.
        /// </summary>
        /// <param name="item">Item to check.</param>
        /// <returns>True if item in list, false otherwise.</returns>
        public bool Contains(IZenItem item) {
            // Covers initial items too, unlike IndexOf, which searches only indexList and returns
            // -1 for them.
            return this.dataList.ContainsKey(item);
        }

        /// <summary>
        /// Searches for an item based on the index.
        /// </summary>
        /// <param name="item">Item to look for.</param>
        /// <returns>Zero-based index of element.</returns>
        public int IndexOf(IZenItem item) {
            return this.indexList.IndexOf(item);
        }

        /// <summary>
        /// Tries to find an item by its associated task [root task].
        /// </summary>
        /// <param name="task">Task to search for.</param>
        /// <returns>The found item, null otherwise.</returns>
        public IZenItem FindItemByTask(TaskBase task) {
            if (task == null)
                return null;

            // Any task in a tree is mapped to its top parent, the level compared against each
            // element's TaskRoot.
            TaskBase root = task.TopParent;

            // Linear scan under the lock; the first element whose TaskRoot matches wins, in
            // dictionary enumeration order.
            lock (this.syncObject)
                foreach (KeyValuePair<IZenItem, Element> kv in this.dataList) {
                    if (kv.Value.TaskRoot == root)
                        return kv.Key;
                }

            return null;
        }

        /// <summary>
        /// Creates a new ListElement for internal use.
        /// </summary>
        /// <param name="item">Item to be stored.</param>
        /// <param name="parentInitialItem">OptionaL Item-Definition, who's parent contains the given item.</param>
        /// <returns>Newly created element.</returns>
        protected virtual Element CreateNewListElement(IZenItem item, IZenItem parentInitialItem = null) {
            // Virtual so derived lists can store their own element subtype; views select elements
            // with OfType of their element type.
            return new Element(item, parentInitialItem);
        }
        
        /// <summary>
        /// Notifies the enumeration to correct position, if required.
        /// </summary>
        /// <param name="item">Item, whose data has been changed.</param>
        /// <param name="itemIndex">Item position.</param>
        protected virtual void NotifyListsChanged(IZenItem item, int itemIndex) {
            // Skipped while the enumeration has not been created, because there is no cursor to
            // adjust yet.
            if (this.defaultEnumeration != null)
                this.defaultEnumeration.NotifyChanged(item, itemIndex);
        }

        /// <summary>
        /// Main-enumeration used for global iteration. Should not accessed for a view-enumeration.
        /// </summary>
        public IViewEnumeration DefaultEnumeration {
            get {
                // First access builds the enumeration through the virtual InitializeEnumerations,
                // so a derived list can supply its own.
                if (this.defaultEnumeration == null)
                    this.InitializeEnumerations();

                return this.defaultEnumeration;
            }
            protected set {
                // Only BasicViewEnumeration instances are kept; any other value is stored as null,
                // and the getter then builds the default one again.
                this.defaultEnumeration = value as BasicViewEnumeration;
            }
        }

        /// <summary>
        /// A list used for selfcontrolled iteration of initial items.
        /// </summary>
        public IReadOnlyList<IZenItem> InitialItems {
            get {
                if (this.initialItems == null)
                    this.initialItems = new View<Element, IZenItem>(this, (a) => a.IsInitialItem, null);

                return this.initialItems;
            }
        }
        /// <summary>
        /// Indicates if the initial-item view has been supplied (true) or not (false).
        /// </summary>
        /// <returns></returns>
        public bool HasInitialItemsView() {
            // Lets callers test for the view without the getter creating it as a side effect.
            return !(this.initialItems == null);
        }

        /// <summary>
        /// A list used for selfcontrolled iteration of done or skipped items.
        /// </summary>
        public IReadOnlyList<IZenItem> DoneItems {
            get {
                if (this.doneItems == null) {
                    // Membership depends on the element's computed State, so it reflects task
                    // status and tree state at the moment of a rebuild or a CheckItem call.
                    this.doneItems = new View<Element, IZenItem>(this,
                        (a) => (a.State == ItemState.Done || a.State == ItemState.Skipped),
                        null);
                }
                    
                return this.doneItems;
            }
        }
        /// <summary>
        /// Indicates if the done-items view has been supplied (true) or not (false).
        /// </summary>
        /// <returns></returns>
        public bool HasDoneItemsView() {
            return !(this.doneItems == null);
        }
        /// <summary>
        /// A list used for selfcontrolled iteration of all items.
        /// </summary>
        public IReadOnlyList<IZenItem> AllItems {
            get {
                if (this.allItems == null)
                    this.allItems = new View<Element, IZenItem>(this);

                return this.allItems;
            }
        }
        public bool HasAllItemsView() {
            return !(this.allItems == null);
        }

        /// <summary>
        /// Invalidation only flags the existing views; each rebuilds from dataList on its next
        /// read.
        /// </summary>
        private void CleanupLists() {
            if (this.initialItems != null)
                this.initialItems.Invalidate();
            if (this.doneItems != null)
                this.doneItems.Invalidate();
            if (this.allItems != null)
                this.allItems.Invalidate();
        }

        /// <summary>
        /// Only the done view is re-checked, as its membership follows task state; the method is
        /// virtual so derived lists can re-check their own views.
        /// </summary>
        public virtual void CheckItem(IZenItem item) {
            if (this.doneItems != null)
                this.doneItems.CheckItem(item);
        }

        /// <summary>
        /// Raised if the view of a view-list changed.
        /// </summary>
        public event EventHandler<ViewChangedEventArgs> ViewChanged;
        /// <summary>
        /// Raises the <see cref="ViewChanged"/>-event.
        /// </summary>
        /// <param name="args"></param>
        protected virtual void RaiseViewChanged<T>(ViewChangedEventArgs<T> args) where T : class {
            // Raised after full rebuilds with ChangeType Invalidated and after incremental patches
            // with ItemAdded or ItemRemoved.
            if (this.ViewChanged != null)
                this.ViewChanged(this, args);
        }

        /// <summary>
        /// Returns null for a null or unknown item, and an empty array for a known item with no
        /// open problems.
        /// </summary>
        public Tasks.Problems.ProblemDescription[] GetProblems(IZenItem rootItem) {
            if (rootItem == null)
                return null;

            if (this.dataList.ContainsKey(rootItem))
                return GetProblems(this.dataList[rootItem]);

            return null;
        }

        protected static Tasks.Problems.ProblemDescription[] GetProblems(MultiViewList.Element elem) {

            List<Tasks.Problems.ProblemDescription> result = new List<Tasks.Problems.ProblemDescription>();

            // A null TaskRoot yields an empty array, since the walk returns at once.
            GetProblemsFromTaskRoot(elem.TaskRoot, result);

            return result.ToArray();
        }

        /// <summary>
        /// Breadth-first walk of a task tree that follows only the branch each task is currently
        /// waiting on.
        /// </summary>
        private static void GetProblemsFromTaskRoot(TaskBase taskBase, List<Tasks.Problems.ProblemDescription> result) {
            if (taskBase == null)
                return;

            Queue<TaskBase> queue = new Queue<TaskBase>();
            queue.Enqueue(taskBase);

            while (queue.Count > 0) {
                TaskBase task = queue.Dequeue();

                TaskStatus status = TaskStatus.None;
                // Tasks whose status cannot be read are passed over together with everything below
                // them.
                if (!task.TryGetStatusSafe(out status))
                    continue;

                switch (status) {
                    // Descends into before-children; the waiting task's own problem is not
                    // collected in this state.
                    case TaskStatus.WaitingForBeforeChild:
                        foreach (TaskBase item in task.BeforeTasks)
                            queue.Enqueue(item);
                        break;
                    case TaskStatus.ReadyToRun:
                    case TaskStatus.Running:
                        // Only ready or running tasks contribute, and only when they carry a
                        // problem.
                        if (task.Problem != null)
                            result.Add(task.Problem);
                        break;
                    case TaskStatus.WaitingForAfterChild:
                        foreach (TaskBase item in task.AfterTasks)
                            queue.Enqueue(item);
                        break;
                    // Finished tasks and any other status add nothing and are not descended into.
                    case TaskStatus.Finished:
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// If this multiViewList is complete, so no items are missing.
        /// </summary>
        public bool IsItemCollectionReady {
            get {
                return this.isItemCollectionReady;
            }
        }

        /// <summary>
        /// One-way flag: nothing here clears it, and until it is set the default enumeration's
        /// IsReady reports false.
        /// </summary>
        public void SetItemCollectionReady() {
            this.isItemCollectionReady = true;
        }

        /// <summary>
        /// Unknown items are ignored; the tree state feeds Element.State, which can turn an item
        /// Skipped or waiting even before its task finishes.
        /// </summary>
        public void SetItemAffectedTreeState(IZenItem item, AffectedTreeState treeState) {
            if (item == null)
                return;

            if (this.dataList.ContainsKey(item))
                this.dataList[item].ItemTreeState = treeState;
        }

        /// <summary>
        /// Null for a null item, an unknown item, or a known item whose task has not been set.
        /// </summary>
        public TaskBase GetItemTask(IZenItem item) {
            if (item == null)
                return null;

            if (this.dataList.ContainsKey(item))
                return this.dataList[item].TaskRoot;

            return null;
        }

        /// <summary>
        /// CheckItem still runs for an unknown item; the done view then returns early because the
        /// item is not in dataList.
        /// </summary>
        public void SetItemTask(IZenItem item, TaskBase task) {
            if (item == null)
                return;

            if (this.dataList.ContainsKey(item))
                this.dataList[item].TaskRoot = task;

            // A new root task can change the computed State, so the done view is re-checked at
            // once.
            this.CheckItem(item);
        }

        /// <summary>
        /// Null both for unknown items and for initial items, whose elements have no parent.
        /// </summary>
        public IZenItem GetInitialParentItem(IZenItem item) {
            if (item == null)
                return null;

            if (this.dataList.ContainsKey(item))
                return this.dataList[item].InitialParentItem;

            return null;
        }

        /// <summary>
        /// Ignored unless both arguments are non-null and the root item is known to this list.
        /// </summary>
        public void AddToWIP(IZenItem rootItem, TaskBase task) {
            if (rootItem == null || task == null || !this.dataList.ContainsKey(rootItem))
                return;

            HashSet<TaskBase> set = null;
            if (this.wipList.ContainsKey(rootItem)) {
                set = this.wipList[rootItem];
            } else {
                set = new HashSet<TaskBase>();
                this.wipList.Add(rootItem, set);
            }

            // HashSet.Add ignores duplicates on its own; the Contains test does not change the
            // outcome.
            if (!set.Contains(task))
                set.Add(task);
        }

        /// <summary>
        /// Same guards as AddToWIP, plus an existing set; removing a task that is not marked
        /// changes nothing.
        /// </summary>
        public void RemoveFromWIP(IZenItem rootItem, TaskBase task) {
            if (rootItem == null || task == null || !this.dataList.ContainsKey(rootItem) || !this.wipList.ContainsKey(rootItem))
                return;

            HashSet<TaskBase> set = this.wipList[rootItem];

            if (set.Contains(task))
                set.Remove(task);
        }

        /// <summary>
        /// False for unknown items or items never marked, which HasAvailableTask treats as free to
        /// hand out.
        /// </summary>
        public bool IsTaskWIP(IZenItem rootItem, TaskBase task) {
            if (rootItem == null || task == null || !this.dataList.ContainsKey(rootItem) || !this.wipList.ContainsKey(rootItem))
                return false;

            HashSet<TaskBase> set = this.wipList[rootItem];
            return set.Contains(task);
        }

        /// <summary>
        /// Never stored: Element.State derives a value each time it is read from the root task, the
        /// tree state and open problems.
        /// </summary>
        protected enum ItemState { None, WaitingForMachine, WaitingForUser, WaitingForChild, WaitingForParent, Done, Skipped }

        /// <summary>
        /// Carried in ViewChangedEventArgs; views raise Invalidated on rebuild and ItemAdded or
        /// ItemRemoved on patches.
        /// </summary>
        public enum ViewChangeType { None, ViewCreated, ItemAdded, ItemRemoved, Invalidated }

        /// <summary>
        /// Represents an element within a <see cref="MultiViewList"/>.
        /// </summary>
        protected class Element {
            private readonly IZenItem item;
            /// <summary>
            /// Source item from which this element has been parsed.
            /// </summary>
            public IZenItem Item {
                get {
                    return this.item;
                }
            }

            /// <summary>
            /// Null marks an initial item; only the two-argument constructor can set it.
            /// </summary>
            private readonly IZenItem parentInitialItem;

            public bool IsInitialItem {
                get {
                    return this.parentInitialItem == null;
                }
            }

            public IZenItem InitialParentItem {
                get {
                    return this.parentInitialItem;
                }
            }

            public ItemState State {
                get {
                    // A finished root task decides the state outright only when it succeeded or
                    // was skipped; a finished task that is neither falls through to the checks
                    // below.
                    if (this.taskRoot != null) {
                        TaskStatus status = TaskStatus.None;
                        // A status that cannot be read counts as WaitingForMachine.
                        if (!this.taskRoot.TryGetStatusSafe(out status))
                            return ItemState.WaitingForMachine;

                        if (status == TaskStatus.Finished) {
                            if (this.taskRoot.IsSuccessful)
                                return ItemState.Done;
                            if (this.taskRoot.IsSkipped)
                                return ItemState.Skipped;
                        }
                    }

                    // Tree state is checked before problems, with ignored child or parent branches
                    // counting as skipped.
                    if (this.itemTreeState == AffectedTreeState.ChildIgnored || this.itemTreeState == AffectedTreeState.ParentIgnored)
                        return ItemState.Skipped;
                    else if (this.itemTreeState == AffectedTreeState.ChildWaitingAnswer || this.itemTreeState == AffectedTreeState.ChildNotRun)
                        return ItemState.WaitingForChild;
                    else if (this.itemTreeState == AffectedTreeState.ParentWaitingAnswer)
                        return ItemState.WaitingForParent;

                    // Any solved problem gives WaitingForMachine and stops the loop; all unsolved
                    // give WaitingForUser; none give None. Example: unsolved then solved sets
                    // WaitingForUser, then WaitingForMachine, then breaks.
                    ProblemDescription[] problems = GetProblems(this);
                    MultiViewList.ItemState result = MultiViewList.ItemState.None;
                    foreach (ProblemDescription pd in problems) {
                        if (result == ItemState.None || result == ItemState.WaitingForUser)
                            result = pd.IsSolved ? ItemState.WaitingForMachine : ItemState.WaitingForUser;
                        if (result == ItemState.WaitingForMachine)
                            break;
                    }
                    return result;
                }
            }

            private AffectedTreeState itemTreeState = AffectedTreeState.None;
            public AffectedTreeState ItemTreeState {
                get {
                    return this.itemTreeState;
                }
                set {
                    this.itemTreeState = value;
                }
            }

            private TaskBase taskRoot;
            public TaskBase TaskRoot {
                get {
                    return this.taskRoot;
                }
                set {
                    this.taskRoot = value;
                }
            }


            /// <summary>
            /// No parent is recorded, so this element counts as an initial item.
            /// </summary>
            public Element(IZenItem item) {
                this.item = item;
            }

            public Element(IZenItem item, IZenItem parentInitialItem) {
                this.item = item;
                this.parentInitialItem = parentInitialItem;
            }
        }

        /// <summary>
        /// Represents a sublist of all source-iterable items.
        /// </summary>
        /// <typeparam name="TElement">Type of underlying element.</typeparam>
        /// <typeparam name="TList">Possible element-type for this list.</typeparam>
        protected class View<TElement, TList> : IReadOnlyList<TList> where TElement : Element where TList : class {
            private readonly MultiViewList owner;
            private readonly Func<TElement, bool> filter;
            private readonly Func<TElement, TList> extractor;
            /// <summary>
            /// Starts true so the first read builds the list.
            /// </summary>
            private bool isInvalidated = true;
            /// <summary>
            /// Cached result; the same instance is returned to readers and refilled in place on
            /// each rebuild.
            /// </summary>
            private List<TList> innerList;

            public View(MultiViewList owner) {
                this.owner = owner;

                this.filter = (a) => true;
                // The as cast yields null for an item that is not a TList, so such an element
                // still takes a slot, as null.
                this.extractor = (a) => a.Item as TList;
            }

            public View(MultiViewList owner, Func<TElement, bool> filter, Func<TElement, TList> extractor) {
                this.owner = owner;

                // Null arguments fall back to accepting every element and listing its item, as in
                // the single-argument constructor.
                if (filter == null)
                    this.filter = (a) => true;
                else
                    this.filter = filter;

                if (extractor == null)
                    this.extractor = (a) => a.Item as TList;
                else
                    this.extractor = extractor;
            }

            #region Implementation of IEnumerable

            /// <summary>
            /// Every member below goes through GetItems, so any read can trigger a rebuild and a
            /// ViewChanged event.
            /// </summary>
            public void CopyTo(TList[] array, int arrayIndex) {
                List<TList> list = this.GetItems();
                list.CopyTo(array, arrayIndex);
            }

            public IEnumerator<TList> GetEnumerator() {
                List<TList> list = this.GetItems();
                return list.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator() {
                List<TList> list = this.GetItems();
                return list.GetEnumerator();
            }

            public bool Contains(TList item) {
                List<TList> list = this.GetItems();
                return list.Contains(item);
            }

            public int IndexOf(TList item) {
                List<TList> list = this.GetItems();
                return list.IndexOf(item);
            }

            public int Count {
                get {
                    List<TList> list = this.GetItems();
                    return list.Count;
                }
            }

            public TList this[int index] {
                get {
                    List<TList> list = this.GetItems();
                    return list[index];
                }
            }

            #endregion

            /// <summary>
            /// Fast path without the lock; the flag is checked again inside because another thread
            /// may have rebuilt the list while this one waited.
            /// </summary>
            private List<TList> GetItems() {
                if (this.isInvalidated == false)
                    return this.innerList;

                lock (this.owner.syncObject) {
                    if (this.isInvalidated == false)
                        return this.innerList;
                    if (this.innerList == null)
                        this.innerList = new List<TList>();
                    else
                        this.innerList.Clear();

                    // OfType skips elements that are not of TElement, so a view typed for a
                    // derived element ignores plain elements.
                    foreach (TElement elem in this.owner.dataList.Values.OfType<TElement>()) {
                        if (this.filter(elem))
                            this.innerList.Add(this.extractor(elem));
                    }

                    this.isInvalidated = false;
                }

                // Raised outside the lock after every rebuild, with ChangeType Invalidated,
                // whether or not the contents differ.
                this.owner.RaiseViewChanged(new ViewChangedEventArgs<TList>(this));
                return this.innerList;
            }

            /// <summary>
            /// Only flags the view; the list stays as it was until the next read.
            /// </summary>
            public void Invalidate() {
                this.isInvalidated = true;
            }

            /// <summary>
            /// A stale view is left alone because the next read rebuilds it anyway; an unknown item
            /// returns without change.
            /// </summary>
            public void CheckItem(IZenItem item) {
                if (item == null || this.isInvalidated)
                    return;

                lock (this.owner.syncObject) {
                    if (!this.owner.dataList.ContainsKey(item))
                        return;

                    // The as cast yields null for an element of another type, and the extractor
                    // then receives null.
                    TElement elem = this.owner.dataList[item] as TElement;

                    TList tElem = this.extractor(elem);
                    bool hasElement = this.innerList.Contains(tElem);
                    bool matchesFilter = this.filter(elem);

                    // Example: an item whose task just finished successfully matches the done
                    // filter but is not listed, so it is appended and ItemAdded is raised; an item
                    // that no longer matches is removed with ItemRemoved.
                    if (matchesFilter && !hasElement) {
                        this.innerList.Add(tElem);
                        this.owner.RaiseViewChanged(new ViewChangedEventArgs<TList>(this, tElem, ViewChangeType.ItemAdded));
                    }

                    if (!matchesFilter && hasElement) {
                        this.innerList.Remove(tElem);
                        this.owner.RaiseViewChanged(new ViewChangedEventArgs<TList>(this, tElem, ViewChangeType.ItemRemoved));
                    }
                }
            }

        }

        /// <summary>
        /// Passes information of view changes to <see cref="MultiViewList"/>.
        /// </summary>
        public class ViewChangedEventArgs : EventArgs {
            private readonly object item;
            public object Item {
                get {
                    return this.item;
                }
            }

            private readonly object view;
            public object View {
                get {
                    return this.view;
                }
            }

            private readonly ViewChangeType changeType = ViewChangeType.None;
            public ViewChangeType ChangeType {
                get {
                    return this.changeType;
                }
            }

            /// <summary>
            /// The one-argument form marks a whole-view rebuild, with no single item attached.
            /// </summary>
            public ViewChangedEventArgs(object view)
                : this(view, null, ViewChangeType.Invalidated) {

            }

            public ViewChangedEventArgs(object view, object item, ViewChangeType changeType) {
                this.view = view;
                this.item = item;
                this.changeType = changeType;
            }
        }

        /// <summary>
        /// Stores view change infos in a typed manner.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        protected class ViewChangedEventArgs<T> : ViewChangedEventArgs where T : class {
            /// <summary>
            /// Hides the untyped Item; the as cast returns null when the stored object is not a T.
            /// </summary>
            public new T Item {
                get {
                    return base.Item as T;
                }
            }

            public ViewChangedEventArgs(object view)
                : base(view, null, ViewChangeType.Invalidated) {

            }

            public ViewChangedEventArgs(object view, T item, ViewChangeType changeType)
                : base(view, item, changeType) {

            }
        }

        /// <summary>
        /// Basic enumeration to iterate over <see cref="MultiViewList"/> objects.
        /// </summary>
        protected class BasicViewEnumeration : IViewEnumeration {
            private readonly MultiViewList owner;

            protected Func<IZenItem, bool> moveNextFilter = null;
            protected Func<IZenItem, bool> isReadyFilter = null;

            private int currentItemIndex = 0;
            private IZenItem currentItem = null;
            public IZenItem CurrentItem {
                get {
                    return this.currentItem;
                }
            }

            public BasicViewEnumeration(MultiViewList owner, Func<IZenItem, bool> moveNextFilter = null, Func<IZenItem, bool> isReadyFilter = null) {
                this.owner = owner;
                // A null MoveNext filter accepts every item; a null IsReady filter waives none, so
                // every item must be done or skipped for IsReady.
                this.moveNextFilter = (moveNextFilter == null ? (item) => true : moveNextFilter);
                this.isReadyFilter = (isReadyFilter == null ? (item) => false : isReadyFilter);
            }

            public bool MoveNext() {
                if (this.owner.indexList.Count < 1)
                    return false;

                // The cursor is reset when removals left it out of range, including -1 set by
                // NotifyChanged.
                if (this.currentItemIndex < 0 || this.currentItemIndex >= this.owner.indexList.Count)
                    this.currentItemIndex = 0;

                int start = this.currentItemIndex;
                this.currentItem = null;

                bool loop = true;
                while (loop) {
                    // The cursor advances before any checks, so the next call resumes after this
                    // item whether or not it is returned.
                    IZenItem item = this.owner.indexList[this.currentItemIndex++];
                    Element elem = this.owner.dataList[item];

                    // Example: three items with the cursor at 2 visit 2, then 0, then 1; after
                    // reading 1 the cursor is back at 2 and the loop ends, so each item is tried
                    // once per call.
                    if (this.currentItemIndex >= this.owner.indexList.Count)
                        this.currentItemIndex = 0;
                    if (start == this.currentItemIndex)
                        loop = false;

                    TaskBase rootTask = elem.TaskRoot;
                    // An item whose root task lock cannot be acquired by AcquireLock(100) is
                    // skipped for this pass rather than waited on.
                    if (rootTask != null && !rootTask.AcquireLock(100))
                        continue;

                    // State, availability and the filter are read while the root task's lock is
                    // held; each path that continues or returns releases it first.
                    ItemState state = elem.State;
                    if (state == ItemState.Done || state == ItemState.Skipped) {
                        if (rootTask != null)
                            rootTask.ReleaseLock();
                        continue;
                    }

                    if (!this.HasAvailableTask(item, elem.TaskRoot)) {
                        if (rootTask != null)
                            rootTask.ReleaseLock();
                        continue;
                    }

                    if (!this.moveNextFilter(item)) {
                        if (rootTask != null)
                            rootTask.ReleaseLock();
                        continue;
                    }

                    // The lock is released before returning, so the caller receives the item
                    // without holding it.
                    if (rootTask != null)
                        rootTask.ReleaseLock();

                    this.currentItem = item;
                    return true;

                }
                // Reached when a full round finds nothing; currentItem stays null.
                return false;
            }

            public bool IsReady {
                get {
                    return IsReadyCore();
                }
            }
            /// <summary>
            /// Only items in indexList are checked; with the ready flag set and an empty index list
            /// the result is true.
            /// </summary>
            protected virtual bool IsReadyCore() {
                if (!this.owner.isItemCollectionReady)
                    return false;

                for (int i = 0; i < this.owner.indexList.Count; i++) {
                    IZenItem item = this.owner.indexList[i];
                    Element elem = this.owner.dataList[item];
                    ItemState state = elem.State;

                    if (state == ItemState.Skipped)
                        continue;
                    if (state == ItemState.Done)
                        continue;

                    // An item that is neither done nor skipped counts only when the IsReady filter
                    // waives it.
                    if (this.isReadyFilter(item))
                        continue;
                    return false;
                }

                return true;
            }

            public virtual void NotifyChanged(IZenItem item, int index) {
                // An empty list resets the cursor, covering both clear methods.
                if (this.owner.indexList.Count < 1) {
                    this.currentItem = null;
                    this.currentItemIndex = 0;
                } else {
                    if (this.currentItem == item)
                        this.currentItem = null;

                    // Keeps the cursor on the same next item. Example: items A, B, C with the
                    // cursor at 2 (C next); removing A at 0 moves the cursor to 1, where C now
                    // sits. Removing at 0 with the cursor at 0 gives -1, which MoveNext resets to
                    // 0.
                    if (index >= 0 && index <= this.currentItemIndex)
                        this.currentItemIndex--;
                }
            }

            /// <summary>
            /// Checks if the given cluster of tasks is available.
            /// </summary>
            /// <param name="task">Task to check availability.</param>
            /// <returns>True if at least one processable task in cluster is ready, false otherwise.</returns>
            protected virtual bool HasAvailableTask(IZenItem rootItem, TaskBase task) {
                // An item without a task counts as available so it can be handed out to be
                // started.
                if (task == null)
                    return true;

                TaskStatus status = TaskStatus.None;
                // Unreadable, finished and running tasks offer nothing to pick up.
                if (!task.TryGetStatusSafe(out status) ||
                    status == TaskStatus.Finished ||
                    status == TaskStatus.Running)
                    return false;

                // A task waiting on before-children is available when any of them is, checked
                // recursively.
                if (status == TaskStatus.WaitingForBeforeChild) {
                    foreach (TaskBase before in task.BeforeTasks)
                        if (this.HasAvailableTask(rootItem, before))
                            return true;
                    return false;
                }

                if (status == TaskStatus.ReadyToRun) {
                    // A ready task already marked as work in progress for this root item is not
                    // handed out again.
                    if (this.owner.IsTaskWIP(rootItem, task))
                        return false;

                    // A ready task whose problem has AnswerAction None is held back; without a
                    // problem or with another action it is available.
                    if (task.Problem != null && task.Problem.AnswerAction == AnswerActions.None)
                        return false;
                    return true;
                }

                if (status == TaskStatus.WaitingForAfterChild) {
                    foreach (TaskBase after in task.AfterTasks)
                        if (this.HasAvailableTask(rootItem, after))
                            return true;
                    return false;
                }

                // Any other status, such as None, counts as unavailable.
                return false;
            }
        }
    }
}
