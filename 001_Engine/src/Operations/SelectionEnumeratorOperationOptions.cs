/*
 * Extends multi-item options with a flag that decides whether a folder enters the enumerated list
 * before or after its contents, and compares the filters of two option sets. IsFilterDifferent
 * goes category by category (name, entity type, size, date, attributes, directory), returns true
 * at the first mismatch, and compares a category's values only when that category is on. CopyFrom
 * carries the flag only from another instance of this type. InternalCopyFrom lets the enumerator
 * operation call it, and GetInstance builds a copy through it.
 */
using System.ComponentModel;
using System.IO;

using Engine.DataItems;


namespace Engine.Operations
{
	/// <summary>
	/// Provides options for multi item enumerations.
	/// </summary>
	public class SelectionEnumeratorOperationOptions : MultiItemOperationOptions
	{
		public bool AddFoldersToTheListAtTheBeginning
		{
			get { return addFoldersToTheListAtTheBeginning; }
			set { addFoldersToTheListAtTheBeginning = value; }
		}
		/// <summary>
		/// True by default: a folder is added before its files and subfolders; false adds it after
		/// them.
		/// </summary>
		private bool addFoldersToTheListAtTheBeginning = true;

		public bool IsFilterDifferent(MultiItemOperationOptions otherOptions)
		{
			// Null counts as different. When neither side has any filter on, the two are equal
			// regardless of stored values. Otherwise, in each category a differing on/off flag
			// means different, and the stored values are compared only if the category is on. So
			// two sets with the name filter off but different NameFilter text still compare equal.
			if(otherOptions == null)
				return true;

			// No filter condition...
			if(this.FilterOptions.IsAnyFilterTurnedOn == otherOptions.FilterOptions.IsAnyFilterTurnedOn &&
				!this.FilterOptions.IsAnyFilterTurnedOn)
				return false;

			// Name filtering is different.
			if(this.FilterOptions.IsNameFilter != otherOptions.FilterOptions.IsNameFilter)
				return true;
			// If both has it, compare what are set.
			if(this.FilterOptions.IsNameFilter)
				if(this.FilterOptions.NameFilter != otherOptions.FilterOptions.NameFilter)
					return true;

			// Entity type filtering is different
			if(this.FilterOptions.IsEntityType != otherOptions.FilterOptions.IsEntityType)
				return true;
			// If both has it, compare what are set.
			if(this.FilterOptions.IsEntityType)
				if(this.FilterOptions.EntityType != otherOptions.FilterOptions.EntityType)
					return true;

			// Size filtering is different.
			if(this.FilterOptions.IsSizeFilter != otherOptions.FilterOptions.IsSizeFilter)
				return true;
			// If both has it, compare what are set.
			if(this.FilterOptions.IsSizeFilter)
			{
				// Two values are different.
				if(this.FilterOptions.SizeOperator != otherOptions.FilterOptions.SizeOperator)
					return true;

				// Size1 and Size2 are both compared, whatever the SizeOperator.
				if(this.FilterOptions.Size1 != otherOptions.FilterOptions.Size1 || this.FilterOptions.Size2 != otherOptions.FilterOptions.Size2)
					return true;
			}

			// Date filtering is different
			if(this.FilterOptions.IsDateFilter != otherOptions.FilterOptions.IsDateFilter)
				return true;
			// If both has it, compare what are set.
			if(this.FilterOptions.IsDateFilter)
			{
				// Date filtering follows the same pattern as size: the operator first, then both
				// dates.
				if(this.FilterOptions.DateOperator != otherOptions.FilterOptions.DateOperator)
					return true;

				if(this.FilterOptions.Date1 != otherOptions.FilterOptions.Date1 || this.FilterOptions.Date2 != otherOptions.FilterOptions.Date2)
					return true;
			}

			// Attribute filtering is different!
			if(this.FilterOptions.IsAttributeFilter != otherOptions.FilterOptions.IsAttributeFilter)
				return true;
			// Both has it, compare it!
			if(this.FilterOptions.IsAttributeFilter)
			{
				// First the six attributes must be selected alike on both sides. For example,
				// Hidden selected on one side only returns true before any state is read.
				if(this.FilterOptions.HasAttribute(FileAttributes.Archive) != otherOptions.FilterOptions.HasAttribute(FileAttributes.Archive) ||
					this.FilterOptions.HasAttribute(FileAttributes.ReadOnly) != otherOptions.FilterOptions.HasAttribute(FileAttributes.ReadOnly) ||
					this.FilterOptions.HasAttribute(FileAttributes.Hidden) != otherOptions.FilterOptions.HasAttribute(FileAttributes.Hidden) ||
					this.FilterOptions.HasAttribute(FileAttributes.System) != otherOptions.FilterOptions.HasAttribute(FileAttributes.System) ||
					this.FilterOptions.HasAttribute(FileAttributes.Encrypted) != otherOptions.FilterOptions.HasAttribute(FileAttributes.Encrypted) ||
					this.FilterOptions.HasAttribute(FileAttributes.Compressed) != otherOptions.FilterOptions.HasAttribute(FileAttributes.Compressed))
					return true;

				// Both has same attributes, then check their state.
				if(this.FilterOptions.HasAttribute(FileAttributes.Archive))
					if(this.FilterOptions.GetAttributeState(FileAttributes.Archive) != otherOptions.FilterOptions.GetAttributeState(FileAttributes.Archive))
						return true;
				// The state is compared for each selected attribute; since the selections already
				// match, checking this side's selection is enough.
				if(this.FilterOptions.HasAttribute(FileAttributes.ReadOnly))
					if(this.FilterOptions.GetAttributeState(FileAttributes.ReadOnly) != otherOptions.FilterOptions.GetAttributeState(FileAttributes.ReadOnly))
						return true;
				if(this.FilterOptions.HasAttribute(FileAttributes.Hidden))
					if(this.FilterOptions.GetAttributeState(FileAttributes.Hidden) != otherOptions.FilterOptions.GetAttributeState(FileAttributes.Hidden))
						return true;
				if(this.FilterOptions.HasAttribute(FileAttributes.System))
					if(this.FilterOptions.GetAttributeState(FileAttributes.System) != otherOptions.FilterOptions.GetAttributeState(FileAttributes.System))
						return true;
				if(this.FilterOptions.HasAttribute(FileAttributes.Encrypted))
					if(this.FilterOptions.GetAttributeState(FileAttributes.Encrypted) != otherOptions.FilterOptions.GetAttributeState(FileAttributes.Encrypted))
						return true;
				if(this.FilterOptions.HasAttribute(FileAttributes.Compressed))
					if(this.FilterOptions.GetAttributeState(FileAttributes.Compressed) != otherOptions.FilterOptions.GetAttributeState(FileAttributes.Compressed))
						return true;
			}

			// Directory folder filtering is different!
			if(this.FilterOptions.IsDirectoryFilter != otherOptions.FilterOptions.IsDirectoryFilter)
				return true;
			// The depth limit and IsDontCopyDirectory matter only when directory filtering is on.
			if(this.FilterOptions.IsDirectoryFilter)
			{
				// Directory level is different
				if(this.FilterOptions.DirectoryDepthLimit != otherOptions.FilterOptions.DirectoryDepthLimit)
					return true;

				// If they has it, compares major info.
				if(this.FilterOptions.IsDontCopyDirectory != otherOptions.FilterOptions.IsDontCopyDirectory)
					return true;
			}

			// Every enabled category matched.
			return false;
		}

		protected override void CopyFrom(OperationOptionsBase otherOptions)
		{
			base.CopyFrom(otherOptions);
			// Any other options type copies only the base options and leaves the flag as it was,
			// as when the enumerator copies from a plain MultiItemOperationOptions.
			if(otherOptions is SelectionEnumeratorOperationOptions)
			{
				SelectionEnumeratorOperationOptions sOtherOptions = (SelectionEnumeratorOperationOptions)otherOptions;
				this.addFoldersToTheListAtTheBeginning = sOtherOptions.addFoldersToTheListAtTheBeginning;
			}
		}

		/// <summary>
		/// Gives the enumerator operation in this assembly access to the protected CopyFrom.
		/// </summary>
		internal void InternalCopyFrom(OperationOptionsBase otherOptions)
		{
			CopyFrom(otherOptions);
		}

		public override object GetInstance()
		{
			SelectionEnumeratorOperationOptions newCopy = new SelectionEnumeratorOperationOptions();
			// Filling the new instance through CopyFrom carries both the base options and the
			// folder-order flag.
			newCopy.CopyFrom(this);

			return newCopy;
		}
	}
}
