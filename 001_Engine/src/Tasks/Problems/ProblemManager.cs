/*
 * Keeps the problems found for a set of base items in a ProblemTree and exposes them through live
 * read-only views. ProblemList forwards every call to the tree, while FilterView keeps the tree
 * positions that match a predicate and rescans lazily once it is marked invalid. AddProblem and
 * Clear change the tree under lockObject, and then RaiseCollectionChanged updates the created
 * filter views before firing the public event. RaiseItemChanged does the same for a change to a
 * single problem. A new problem takes the global answer for its type or, failing that, the default
 * answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Engine.DataItems;

namespace Engine.Tasks.Problems
{
    public class ProblemManager
    {
        /// <summary>
        /// One object serves as both the problem list and the item list; it stores nothing itself
        /// and reads the owner's current tree on each call.
        /// </summary>
        private class ProblemList : IReadOnlyList<ProblemDescription>, IReadOnlyList<IZenItem>
        {
            private readonly ProblemManager owner;

            public ProblemList(ProblemManager owner)
            {
                if (owner == null)
                    throw new ArgumentNullException("owner", "Owner must be set.");
                this.owner = owner;
            }
                        
            public bool Contains(ProblemDescription problem)
            {
                return owner.problemTree.Contains(problem);
            }

            public bool Contains(IZenItem item)
            {
                return owner.problemTree.Contains(item);
            }

            public int IndexOf(ProblemDescription problem)
            {
                return owner.problemTree.IndexOf(problem);
            }

            public int IndexOf(IZenItem item)
            {
                return owner.problemTree.IndexOf(item);
            }

            public void CopyTo(ProblemDescription[] array, int arrayIndex)
            {
                // Copy only the number of entries that can fit in the destination array starting at arrayIndex.
                int counter = arrayIndex;
                foreach (ProblemDescription problem in owner.problemTree.Problems)
                {                    
                    array[counter++] = problem;
                    // Stops once the array is full: with arrayIndex 3, a 5-slot array and 4
                    // problems, slots 3 and 4 are written and the loop breaks.
                    if (array.Length <= counter)
                    {
                        break;
                    }
                }
            }

            public void CopyTo(IZenItem[] array, int arrayIndex)
            {
                // Copy only the number of entries that can fit in the destination array starting at arrayIndex.                
                int counter = arrayIndex;
                foreach (IZenItem problem in owner.problemTree.Items)
                {                    
                    array[counter++] = problem;
                    if (array.Length <= counter)
                    {
                        break;
                    }
                }
            }
                        
            public int Count
            {
                get { return owner.problemTree.Count; }
            }

            ProblemDescription IReadOnlyList<ProblemDescription>.this[int index]
            {
                get { return owner.problemTree[index]; }
            }

            /// <summary>
            /// Indexes the tree's item collection, whereas the problem indexer indexes the tree
            /// directly.
            /// </summary>
            IZenItem IReadOnlyList<IZenItem>.this[int index]
            {
                get { return owner.problemTree.Items[index]; }
            }

            /// <summary>
            /// Non-generic enumeration yields problems, not items.
            /// </summary>
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return owner.problemTree.Problems.GetEnumerator();
            }

            IEnumerator<ProblemDescription> IEnumerable<ProblemDescription>.GetEnumerator()
            {
                return owner.problemTree.Problems.GetEnumerator();
            }

            System.Collections.Generic.IEnumerator<IZenItem> IEnumerable<IZenItem>.GetEnumerator()
            {
                return owner.problemTree.Items.GetEnumerator();
            }
        }

        /// <summary>
        /// Live view of the problems that pass a filter. indexMap holds their tree positions, in
        /// ascending order after a full rebuild. Later incremental adds go to the end of the list.
        /// </summary>
        private class FilterView : IReadOnlyList<ProblemDescription>
        {
           private readonly ProblemManager owner;
           private readonly Func<ProblemDescription, bool> filter;
           private List<int> indexMap = new List<int>();
           /// <summary>
           /// Starts true so the constructor builds the map. While it is true, change notifications
           /// are ignored, because the next rescan picks them up.
           /// </summary>
           private bool isInvalid = true;

            public FilterView(ProblemManager owner, Func<ProblemDescription, bool> filter)
            {
                if (owner == null)
                    throw new ArgumentNullException("owner", "Owner must be set.");
                if (filter == null)
                    throw new ArgumentNullException("filter", "Filter must be set.");

                this.owner = owner;
                this.filter = filter;
                BuildIndexMap();
            }

            public int Count
            {
                get 
                {
                    BuildIndexMap();
                    return indexMap.Count;
                }
            }

            /// <summary>
            /// Checks the map as it stands without rebuilding it; a null problem or one missing
            /// from the tree gives false.
            /// </summary>
            public bool Contains(ProblemDescription item)
            {
                if (item == null)
                    return false;
                int index = owner.problemTree.IndexOf(item);
                if (index < 0)
                    return false;
                return indexMap.Contains(index);
            }
                        
            public int IndexOf(ProblemDescription item)
            {
                BuildIndexMap();
                var idx = owner.problemTree.IndexOf(item);
                // Returns -1 both when the problem is not in the tree and when it fails the
                // filter, because the map holds only non-negative positions.
                return indexMap.IndexOf(idx);
            }

            /// <summary>
            /// Copies every match starting at arrayIndex, with no clipping to the array length.
            /// </summary>
            public void CopyTo(ProblemDescription[] array, int arrayIndex)
            {
                BuildIndexMap();

                lock (owner.lockObject)
                {
                    for (int i = 0; i < indexMap.Count; i++)
                    {
                        array[i + arrayIndex] = owner.problemTree[indexMap[i]];
                    }
                }
            }

            public ProblemDescription this[int index]
            {
                get 
                {
                    BuildIndexMap();

                    // Maps the view position to a tree position: with indexMap [1, 4], this[1]
                    // returns the tree's problem at position 4.
                    return owner.problemTree[indexMap[index]];
                }
            }
            
            public IEnumerator<ProblemDescription> GetEnumerator()
            {
                BuildIndexMap();
                return new Enumerator(this);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                BuildIndexMap();
                return new Enumerator(this);
            }

            /// <summary>
            /// Compares membership before the change (the map) with after it (the filter) and adds
            /// or removes only the tree position. For example, if problem 4 becomes solved, the
            /// unsolved view drops position 4.
            /// </summary>
            internal void NotifyChangedItem(ProblemDescription item)
            {
                if (isInvalid)
                    return;
                bool previous = Contains(item);
                bool current = filter(item);
                if (previous == current)
                    return;
                int idx = owner.problemTree.IndexOf(item);
                if (current)
                    indexMap.Add(idx);
                else
                    indexMap.Remove(idx);
            }

            /// <summary>
            /// Only an added problem that passes the filter is applied in place, and the Contains
            /// check avoids a duplicate entry. Any other change, including a clear or an added
            /// problem the filter rejects, marks the map for a full rescan.
            /// </summary>
            internal void NotifyChangedCollection(CollectionChangedType changeType, ProblemDescription item)
            {
                if (isInvalid)
                    return;
                if (changeType == CollectionChangedType.Added && filter(item))
                {
                    var idx = owner.problemTree.IndexOf(item);
                    if (!indexMap.Contains(idx))
                        indexMap.Add(idx);                    
                }
                else
                    this.isInvalid = true;
            }

            private void BuildIndexMap()
            {
                // A valid map is reused, so reads between changes cost no rescan.
                if (!isInvalid)
                    return;

                // Clearing and the scan happen under the lock, so two readers rebuild one after
                // the other and the scan reads a consistent tree.
                lock (owner.lockObject)
                {
                    indexMap.Clear();
                    for (int i = 0; i < owner.problemTree.Count; i++)
                    {
                        var current = owner.problemTree[i];
                        if (filter(current))
                            indexMap.Add(i);
                    }
                }
                // Cleared only after the scan completes, so a reader that sees the flag false
                // finds a complete map.
                isInvalid = false;
            }

            /// <summary>
            /// Walks the view by position, reading through the map on each access of Current, so it
            /// sees the tree as it is at that moment.
            /// </summary>
            private class Enumerator : IEnumerator<ProblemDescription>
            {
                private readonly FilterView owner;
                private int currentIndex = -1;

                public Enumerator(FilterView owner)
                {
                    this.owner = owner;
                }

                public ProblemDescription Current
                {
                    get { return owner.owner.problemTree[owner.indexMap[currentIndex]]; }
                }

                public void Dispose()
                {
                }

                object System.Collections.IEnumerator.Current
                {
                    get { return owner.owner.problemTree[owner.indexMap[currentIndex]]; }
                }

                public bool MoveNext()
                {
                    currentIndex++;
                    // Uses the view's Count, which rebuilds an invalid map first. Past the end,
                    // the position resets to -1, so with 2 matches MoveNext returns true, true,
                    // false and then true again.
                    if (currentIndex >= owner.Count)
                    {
                        currentIndex = -1;
                        return false;
                    }
                    return true;
                }

                public void Reset()
                {
                    currentIndex = -1;
                }
            }
        }

        /// <summary>
        /// Guards tree changes and the scans that must see a consistent tree, in both this class
        /// and FilterView.
        /// </summary>
        private readonly object lockObject = new object();
        private ProblemTree problemTree = new ProblemTree();
        /// <summary>
        /// Position of the problem last returned by GetNextAnsweredProblem; -1 makes the first
        /// search begin at position 0.
        /// </summary>
        private int lastAnsweredProblemIndex = -1;
        private AnswerAction defaultProblemAnswer = AnswerActions.None;
        /// <summary>
        /// Answer per problem type; it is applied to new problems and, by SetGlobalAnswer, to
        /// unsolved existing ones.
        /// </summary>
        private Dictionary<string, AnswerAction> globalAnswer = new Dictionary<string, AnswerAction>();
        
        public ProblemManager()
        {
        }

        public void Initialize(IZenItem baseItem)
        {
            lock (lockObject)
            {
                problemTree.AddBaseItem(baseItem);
            }
        }

        /// <summary>
        /// Adds each base item under one lock, so the set appears in the tree all at once; both
        /// overloads can be called more than once.
        /// </summary>
        public void Initialize(IEnumerable<IZenItem> baseItems)
        {
            lock (lockObject)
            {
                foreach (IZenItem itm in baseItems)
                    problemTree.AddBaseItem(itm);
            }
        }

        public void AddProblem(ProblemDescription problem)
        {
            lock (lockObject)
            {
                problemTree.AddProblem(problem);
                problem.Owner = this;
            }
            // Raised outside the lock, and before the answer is assigned, so views and handlers
            // see the problem as added before it gets its global or default answer.
            RaiseCollectionChanged(CollectionChangedType.Added, problem);

            // The type's global answer takes precedence. For example, with type X mapped to
            // Ignore, a new X problem gets Ignore whatever the default is; the default is used
            // only when no global answer exists.
            var tmp = GetGlobalAnswer(problem.ProblemType);
            if (tmp != AnswerActions.None)
                problem.AnswerAction = tmp;
            else if (this.defaultProblemAnswer != AnswerActions.None)
                problem.AnswerAction = this.defaultProblemAnswer;

        }

        public void Clear()
        {
            lock (lockObject)
            {
                problemTree.Clear();
            }
            // The Cleared notification makes every created filter view rescan on its next read.
            RaiseCollectionChanged(CollectionChangedType.Cleared, null);
        }

        public int Count
        {
            get { return problemTree.Count; }
        }

        public bool HasProblem
        {
            get { return problemTree.Count > 0; }
        }

        /// <summary>
        /// Reading the view's Count may trigger a rescan of the tree.
        /// </summary>
        public bool HasUnsolvedProblem()
        {
            return UnsolvedProblems.Count > 0;
        }

        public bool HasUnansweredProblem()
        {
            return UnansweredList.Count > 0;
        }

        /// <summary>
        /// A problem counts as answered only when it is unsolved and its answer is not None.
        /// </summary>
        public bool HasAnsweredProblem()
        {
            lock (lockObject)
            {
                foreach (ProblemDescription problem in problemTree.Problems)
                    if (!problem.IsSolved && problem.AnswerAction != AnswerActions.None)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Round-robin search that resumes after the last problem returned and wraps to 0. The
        /// counter limits it to one pass over the tree, and it returns null if no problem
        /// qualifies.
        /// </summary>
        public ProblemDescription GetNextAnsweredProblem()
        {
            lock (lockObject)
            {
                int counter = 0;
                lastAnsweredProblemIndex++;
                while (counter < problemTree.Count)
                {
                    // For example, with 3 problems, the last index at 1 and only problem 0
                    // answered, the search checks 2, wraps, returns 0, and the next call starts at
                    // 1.
                    if (lastAnsweredProblemIndex >= problemTree.Count)
                        lastAnsweredProblemIndex = 0;
                    var problem = problemTree[lastAnsweredProblemIndex];
                    if (!problem.IsSolved && problem.AnswerAction != AnswerActions.None)
                        return problem;
                    counter++;
                    lastAnsweredProblemIndex++;
                }
            }
            return null;
        }

        public AnswerAction DefaultProblemAnswer
        {
            get { return defaultProblemAnswer; }
            set { defaultProblemAnswer = value; }
        }

        public AnswerAction GetGlobalAnswer(string problemType)
        {
            if (globalAnswer.ContainsKey(problemType))
                return globalAnswer[problemType];
            return AnswerActions.None;
        }

        /// <summary>
        /// Replaces any earlier answer for the type and applies it to every unsolved problem of
        /// that type; solved problems keep their answer.
        /// </summary>
        public void SetGlobalAnswer(string problemType, AnswerAction answer)
        {
            lock (lockObject)
            {
                globalAnswer[problemType] = answer;
                foreach (ProblemDescription problem in problemTree.Problems)
                {
                    if (problem.IsSolved)
                        continue;
                    if (problem.ProblemType == problemType)
                        problem.AnswerAction = answer;
                }
            }
        }

        /// <summary>
        /// Views are created on first access and then reused. Only views that already exist receive
        /// change notifications.
        /// </summary>
        private ProblemList cachedList = null;
        private FilterView unsolvedList = null;
        private FilterView unansweredList = null;

        public IReadOnlyList<ProblemDescription> Problems
        {
            get
            {
                if (cachedList == null)
                    cachedList = new ProblemList(this);
                return cachedList;
            }
        }

        /// <summary>
        /// Returns the same ProblemList object as Problems, seen through its item interface.
        /// </summary>
        public IReadOnlyList<IZenItem> Items
        {
            get
            {
                if (cachedList == null)
                    cachedList = new ProblemList(this);
                return cachedList;
            }
        }

        public ProblemDescription this[IZenItem item]
        {
            get { return problemTree[item]; }
        }

        public IReadOnlyList<ProblemDescription> UnsolvedProblems
        {
            get
            {
                if (unsolvedList == null)
                    unsolvedList = new FilterView(this, p => !p.IsSolved);
                return unsolvedList;
            }
        }

        public IReadOnlyList<ProblemDescription> UnansweredList
        {
            get
            {
                if (unansweredList == null)
                    unansweredList = new FilterView(this, p => !p.IsSolved && p.AnswerAction == AnswerActions.None);
                return unansweredList;
            }
        }

        private void NotifyCollectionChanged(CollectionChangedType changeType, ProblemDescription problem)
        {
            if (unsolvedList != null)
                unsolvedList.NotifyChangedCollection(changeType, problem);
            if (unansweredList != null)
                unansweredList.NotifyChangedCollection(changeType, problem);
        }

        private void NotifyItemChanged(ProblemDescription problem)
        {
            if (unsolvedList != null)
                unsolvedList.NotifyChangedItem(problem);
            if (unansweredList != null)
                unansweredList.NotifyChangedItem(problem);
        }

        /// <summary>
        /// Checks the problems of the item's children first, counting only those flagged to affect
        /// the parent, and then the problems of its parents, counting only those flagged to affect
        /// children. The first match decides: ignored and solved gives an Ignored state, unsolved
        /// gives a WaitingAnswer state, and solved with another answer is skipped. An unsolved
        /// child problem therefore yields ChildWaitingAnswer even when a parent problem is ignored.
        /// </summary>
        public AffectedTreeState GetAffectedTreeState(IZenItem item)
        {
            lock (lockObject)
            {
                // Items outside the tree are never affected.
                if (!problemTree.IsItemInTree(item))
                    return AffectedTreeState.None;

                foreach (ProblemDescription pDesc in problemTree.GetChildItemProblems(item))
                {
                    if ((pDesc.TreeAffect & TreeAffect.Parent) != TreeAffect.Parent)
                        continue;

                    if (pDesc.IsSolved && pDesc.AnswerAction == AnswerActions.Ignore)
                        return AffectedTreeState.ChildIgnored;

                    if (!pDesc.IsSolved)
                        return AffectedTreeState.ChildWaitingAnswer;
                }

                foreach (ProblemDescription pDesc in problemTree.GetParentItemProblems(item))
                {
                    if ((pDesc.TreeAffect & TreeAffect.Children) != TreeAffect.Children)
                        continue;

                    if (pDesc.IsSolved && pDesc.AnswerAction == AnswerActions.Ignore)
                        return AffectedTreeState.ParentIgnored;

                    if (!pDesc.IsSolved)
                        return AffectedTreeState.ParentWaitingAnswer;
                }
            }
            return AffectedTreeState.None;
        }

        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public event EventHandler<ProblemsChangedEventArgs> CollectionChanged;

        /// <summary>
        /// The filter views are updated before handlers run, so a handler that reads
        /// UnsolvedProblems sees the change; the handler is copied into a local so that it stays
        /// the same between the null check and the call.
        /// </summary>
        private void RaiseCollectionChanged(CollectionChangedType changeType, ProblemDescription problem)
        {
            NotifyCollectionChanged(changeType, problem);
            var handler = CollectionChanged;
            if (handler != null)
                handler(this, new ProblemsChangedEventArgs(changeType, problem));
        }

        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
        public event EventHandler<ProblemChangedEventArgs> ProblemItemChanged;

        /// <summary>
        /// Applies the same order as for collection changes: the filter views are adjusted first,
        /// then ProblemItemChanged fires.
        /// </summary>
        internal void RaiseItemChanged(ProblemDescription problem)
        {
            NotifyItemChanged(problem);
            var handler = ProblemItemChanged;
            if (handler != null)
                handler(this, new ProblemChangedEventArgs(problem));
        }
    }
}
