/*
 * Wraps the domain item resolved from a path, passing name, path and extension through to it while
 * storing its own folder value, and allows only the Execute and Active actions.
 */
using System;

using Engine.DomainSystem;

namespace Engine.DataItems
{
	/// <summary>
	/// Provides temporary path-only access to the current item.
	/// </summary>
	public sealed class CurrentItem : IZenItem
	{
		const ItemActionType availableActions = ItemActionType.Execute | ItemActionType.Active;

		readonly string folder;
		readonly IZenItem realItem;
		public string FullPath
		{
			get { return realItem.FullPath; }
		}
		public string FullName
		{
			get { return realItem.FullName; }
		}
		public string Folder
		{
			get { return folder; }
		}
		public string Name
		{
			get { return realItem.Name; }
		}
		public string Extension
		{
			get { return realItem.Extension; }
		}
		public IZenItem RealItem
		{
			get { return realItem; }
		}

		public CurrentItem(string fullpath)
		{
			IDomainService domain = Services.Get<IDomainService>();
			realItem = domain.Convert(fullpath);
			IZenItem parent = domain.GetParent(fullpath, null);
			// Uses the domain parent's full path; when the path has no parent, it falls back to
			// the real item's own Folder.
			folder = parent == null ? realItem.Folder : parent.FullPath;
		}

		#region IZenItem interface

		public bool CanDoAction(ItemActionType action)
		{
			// True only if every requested flag is in the allowed set, so Execute|Active passes
			// and any other flag makes it fail.
			return (availableActions & action) == action;
		}

		#endregion
	}
}
