using System;
using System.Collections.Generic;
using System.Text;
using Engine.DomainSystem;

namespace Engine.Tasks.Problems
{
	/// <summary>
	/// Builds and defines a tree of item with problems.
	/// </summary>
	/// <remarks>
	/// This class works the same as a tree built of all base items added to it with
	/// removing non-needed items.
	/// Items chain should have AT LEAST one item.
	/// </remarks>
	internal class ProblemTree
	{
		/// <summary>
		/// Root items.
		/// </summary>
		private List<DataItems.IZenItem> baseItems = new List<Engine.DataItems.IZenItem>();

		/// <summary>
		/// All problem items.
		/// </summary>
		private List<DataItems.IZenItem> indexList = new List<Engine.DataItems.IZenItem>();

		/// <summary>
		/// Items map by their full paths.
		/// </summary>
		private Dictionary<System.String, Engine.DataItems.IZenItem> idItemMap = new Dictionary<String, Engine.DataItems.IZenItem>();

		/// <summary>
		/// Problem map.
		/// </summary>
		private Dictionary<Engine.DataItems.IZenItem, ProblemDescription> problems = new Dictionary<DataItems.IZenItem, ProblemDescription>();
		
		/// <summary>
		/// Problems tree.
		/// </summary>
		private Dictionary<DataItems.IZenItem, DataItems.IZenItem> tree = new Dictionary<Engine.DataItems.IZenItem, Engine.DataItems.IZenItem>();

		/// <summary>
		/// Synchronization object.
		/// </summary>
		private System.Object lockObject = new System.Object();

		/// <summary>
		/// New instance.
		/// </summary>
		public ProblemTree()
		{
		}

		/// <summary>
		/// Adds the base item value. Not null and chain beyond the root items are allowed.
		/// </summary>
		/// <param name="baseItem">The base item.</param>
		internal void AddBaseItem(Engine.DataItems.IZenItem baseItem)
		{
			// This Contains check compares the instance given, not its path. The duplicate test
			// that counts is the path lookup inside the lock.
			if (baseItem == null || baseItems.Contains(baseItem))
				return;
			// cache item and get item from cache
			baseItem = GetOrCacheItem(baseItem);
			lock (lockObject)
			{
				// Base items are matched by FullPath, so a second item with the same path is not
				// added again.
				Engine.DataItems.IZenItem existItem = GetBaseItem(baseItem.FullPath);
				if (existItem == null)
				{
					baseItems.Add(baseItem);
					// A base item maps to a null parent, which marks a top of the tree. AddToTree
					// stops when it reaches an item that is already present.
					tree[baseItem] = null;
				}
			}
		}

		/// <summary>
		/// Adds a problem record to the tree. If the record already exists the
		/// problem is replaced by new one. New instances of the same problem 
		/// provided are updates.
		/// </summary>
		/// <param name="problem">The problem record.</param>
		internal void AddProblem(ProblemDescription problem)
		{
			if (problem == null)
				return;
			Engine.DataItems.IZenItem item = problem.RelatedItem;
			if (item == null)
				return;
			lock (lockObject)
			{
				// cache and get problem related item
				item = GetOrCacheItem(item);
				// if already exists - replace
				if (problems.ContainsKey(item))
					problems[item] = problem;
				else
				{
					problems.Add(item, problem);
					indexList.Add(item);
					// The item is added to the tree only when its problem is first recorded. A
					// replacement keeps the original position in indexList.
					AddToTree(item);
				}
			}
		}

		/// <summary>
		/// Adds the problem related item - and its parents, parent's parents, etc - to the items tree.
		/// </summary>
		/// <param name="item">The item with problem.</param>
		private void AddToTree(DataItems.IZenItem item)
		{
			// An item already in the tree keeps the parent link it has.
			if (tree.ContainsKey(item))
				return;
			// add parent
			DataItems.IZenItem parent = GetItemParent(item);
			while (parent != null)
			{
				// The link is added before the parent is tested, so the walk stops at the first
				// ancestor that is already known. If GetItemParent returns null before such an
				// ancestor is reached, the item last visited is added with a null parent below.
				tree.Add(item, parent);
				// if was added - done!
				if (tree.ContainsKey(parent))
					return;
				// item is parent
				item = parent;
				// move up
				parent = GetItemParent(item);
			}
			tree.Add(item, null);
		}

		/// <summary>
		/// Gets the parent item of the specified one.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns></returns>
		private DataItems.IZenItem GetItemParent(DataItems.IZenItem item)
		{
			// get item folder
			IDomainService service = Services.Get<IDomainService>();
			// Only cached items can be parents. A folder that was never cached through AddBaseItem
			// or AddProblem yields null and ends the chain.
			DataItems.IZenItem parent = GetCachedItem(service.Convert(item.Folder));
			return parent;
		}

		/// <summary>
		/// Determines whether the specified folder is a base folder.
		/// </summary>
		/// <param name="folder">The folder.</param>
		/// <returns></returns>
		private DataItems.IZenItem GetBaseItem(string folder)
		{
			System.String path = folder;
			// seek by path
			foreach (Engine.DataItems.IZenItem item in baseItems)
			{
				if (item.FullPath == path)
					return item;
			}
			return null;
		}

		/// <summary>
		/// Checks if item exists in cash: returns it or caches.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns></returns>
		private Engine.DataItems.IZenItem GetOrCacheItem(Engine.DataItems.IZenItem item)
		{
			if (item == null)
				return null;
			System.String fullPath = item.FullPath;
			// if already item - get existing and drop provided
			lock (lockObject)
			{
				// The first instance stored for a path wins, and later instances with the same
				// path resolve to it. This is what lets reference-keyed dictionaries be used for
				// lookups by path.
				if (idItemMap.ContainsKey(fullPath))
					return idItemMap[fullPath];
				// if not exist -- cache item
				idItemMap.Add(fullPath, item);
			}
			return item;
		}

		/// <summary>
		/// Checks if item exists in cash: returns it.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns></returns>
		private Engine.DataItems.IZenItem GetCachedItem(Engine.DataItems.IZenItem item)
		{
			// A folder no domain can convert (such as the empty folder of a drive) has no item.
			if (item == null)
				return null;
			System.String fullPath = item.FullPath;
			// if already item - get existing and drop provided
			lock (lockObject)
			{
				if (idItemMap.ContainsKey(fullPath))
					return idItemMap[fullPath];
			}
			return null;
		}

		/// <summary>
		/// Gets the count of problems in this tree.
		/// </summary>
		/// <value>The count.</value>
		public System.Int32 Count
		{
			get { return indexList.Count; }
		}

		/// <summary>
		/// Gets the items list in order as items are added. 
		/// </summary>
		/// <value>The items.</value>
		public IList<Engine.DataItems.IZenItem> Items
		{
			get { return indexList; }
		}

		/// <summary>
		/// Gets the problems enumerable.
		/// </summary>
		/// <value>The problems.</value>
		public IEnumerable<ProblemDescription> Problems
		{
			// This returns a copy, so callers can enumerate it while problems change.
			get { lock (lockObject) { return new List<ProblemDescription>(problems.Values); } }
		}

		/// <summary>
		/// Gets the <see cref="Engine.ProblemDescription" /> at the specified index.
		/// </summary>
		/// <value></value>
		public ProblemDescription this[int index]
		{
			get { return this.problems[indexList[index]]; }
		}

		/// <summary>
		/// Gets the <see cref="Engine.ProblemDescription" /> with the specified item.
		/// </summary>
		/// <value></value>
		public ProblemDescription this[Engine.DataItems.IZenItem item]
		{
			get
			{
				item = GetCachedItem(item);
				// An item that is cached but has no problem, such as a base item, is missing from
				// problems and yields null.
				return item == null || !problems.ContainsKey(item) ? null : problems[item];
			}
		}

		/// <summary>
		/// Clears all problems, base items and removes all cached items.
		/// </summary>
		public void Clear()
		{
			lock (lockObject)
			{
				baseItems.Clear();
				indexList.Clear();
				idItemMap.Clear();
				problems.Clear();
				tree.Clear();
			}
		}

		/// <summary>
		/// Determines whether there is a specified problem.
		/// </summary>
		/// <param name="problem">The problem.</param>
		/// <returns>
		/// 	<c>true</c> if the specified problem is in the tree; otherwise, <c>false</c>.
		/// </returns>
		public System.Boolean Contains(ProblemDescription problem)
		{
			return Contains(problem.RelatedItem);
		}

		/// <summary>
		/// Determines whether the specified item has a problem record.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns>
		/// 	<c>true</c> if the specified item has problem the record; otherwise, <c>false</c>.
		/// </returns>
		public System.Boolean Contains(Engine.DataItems.IZenItem item)
		{
			item = this.GetCachedItem(item);
			return item == null ? false : problems.ContainsKey(item);
		}

		/// <summary>
		/// Returns -1 when the related item was never cached.
		/// </summary>
		public System.Int32 IndexOf(ProblemDescription problem)
		{
			return IndexOf(problem.RelatedItem);
		}

		public System.Int32 IndexOf(Engine.DataItems.IZenItem item)
		{
			item = this.GetCachedItem(item);
			return item == null ? -1 : indexList.IndexOf(item);
		}

		/// <summary>
		/// This is true for base items and for every ancestor linked while adding problems, not
		/// only for items that have problems.
		/// </summary>
		public System.Boolean IsItemInTree(Engine.DataItems.IZenItem item)
		{
			item = this.GetCachedItem(item);
			return item == null ? false : tree.ContainsKey(item);
		}

		/// <summary>
		/// Gets the problem recordes belonging to child items of provided item. 
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns></returns>
		public IEnumerable<ProblemDescription> GetChildItemProblems(Engine.DataItems.IZenItem item)
		{
			System.String itemPath = item.FullPath;
			List<ProblemDescription> result = new List<ProblemDescription>();
			lock (lockObject)
			{
				// order is matter
				foreach (KeyValuePair<Engine.DataItems.IZenItem, ProblemDescription> pair in problems)
				{
					Engine.DataItems.IZenItem passingItem = pair.Key;
					// skip the item itself
					if (passingItem.FullPath == itemPath)
						continue;
					// move up to check if provided item is one of the parents
					while (passingItem != null)
					{
						if (passingItem.FullPath == itemPath)
						{
							result.Add(pair.Value);
							break;
						}
						// This follows the parent links up to a null parent; AddToTree and AddBaseItem
						// give every problem item and each linked ancestor a tree entry.
						passingItem = tree[passingItem];
					}
				}
			}
			foreach (ProblemDescription found in result)
				yield return found;
		}

		/// <summary>
		/// Gets the problem recordes belonging to parent items of provided item. 
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns></returns>
		public IEnumerable<ProblemDescription> GetParentItemProblems(Engine.DataItems.IZenItem item)
		{
			// The item itself is excluded, because the walk starts at its parent.
			Engine.DataItems.IZenItem parentItem = GetItemParent(item);
			if (parentItem != null)
			{
				// dive as deep as possible but no higher than base item
				while (parentItem != null)
				{
					if (problems.ContainsKey(parentItem))
					{
						yield return problems[parentItem];
					}
					// top of the list base items
					if (baseItems.Contains(parentItem))
						yield break;
					parentItem = GetItemParent(parentItem);
					// A parent whose path is "\\\\" ends the walk without being checked.
					if (parentItem != null && parentItem.FullPath == "\\\\")
						parentItem = null;
				}
			}
		}
	}
}
