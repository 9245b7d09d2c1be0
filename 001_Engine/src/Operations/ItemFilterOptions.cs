/*
 * Describes a set of item filters (name, entity type, size, date, attributes and directory depth),
 * each switched on by its own flag and holding its values separately. Attribute rules live in a
 * dictionary that is created on the first AddAttribute, so a missing key and a false state are
 * distinct. CopyFrom always copies every flag but copies a filter's values only when that flag is
 * on. A filter that is off in the source therefore leaves the target's old values in place.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Engine.Operations
{
	public class ItemFilterOptions
	{

		#region Enumerated types

		public enum SizeComparison
		{
			Equals,
			LessThan,
			LessOrEqual,
			GreaterThan,
			GreaterOrEqual,
			Between,
			NotBetween
		}

		public enum DateComparison
		{
			Is,
			YoungerThan,
			OlderThan,
			Between,
			NotBetween
		}

		#endregion
		#region Private fields

		private bool isNameFilter = false;
		private string nameFilter = string.Empty;
		private bool isEntityType = false;
		private string entityType = string.Empty;
		private bool isSizeFilter = false;
		SizeComparison sizeOperator = SizeComparison.Equals;
		private long size1 = 0;
		private long size2 = 0;
		private bool isDateFilter = false;
		DateComparison dateOperator = DateComparison.Is;
		private DateTime date1;
		private DateTime date2;
		private bool isAttributeFilter = false;
		/// <summary>
		/// Null until the first AddAttribute. A key records that the attribute takes part in the
		/// filter, and its bool holds the state given for it.
		/// </summary>
		private Dictionary<FileAttributes, bool> itemAttrutes = null;
		private bool isDirectoryFilter = false;
		/// <summary>
		/// Starts at -1. Like the don't-copy flag, it passes through CopyFrom only while the
		/// directory filter flag is on.
		/// </summary>
		private int directoryDepthLimit = -1;
		private bool isDontCopyDirectory = false;

		#endregion
		#region Public properties

		/// <summary>
		/// ORs six of the on flags. IsDontCopyDirectory is not among them, so setting it alone
		/// leaves this false.
		/// </summary>
		public bool IsAnyFilterTurnedOn
		{
			get
			{
				return isNameFilter || isEntityType || isSizeFilter || 
					isDateFilter || isAttributeFilter || isDirectoryFilter;
			}
		}

		public bool IsNameFilter
		{
			get { return isNameFilter; }
			set { isNameFilter = value; }
		}

		public string NameFilter
		{
			get { return nameFilter; }
			set { nameFilter = value; }
		}

		public bool IsEntityType
		{
			get { return isEntityType; }
			set { isEntityType = value; }
		}

		public string EntityType
		{
			get { return entityType; }
			set { entityType = value; }
		}

		public bool IsSizeFilter
		{
			get { return isSizeFilter; }
			set { isSizeFilter = value; }
		}

		public SizeComparison SizeOperator
		{
			get { return sizeOperator; }
			set { sizeOperator = value; }
		}
		
		public long Size1
		{
			get { return size1; }
			set { size1 = value; }
		}

		public long Size2
		{
			get { return size2; }
			set { size2 = value; }
		}

		public bool IsDateFilter
		{
			get { return isDateFilter; }
			set { isDateFilter = value; }
		}

		public DateComparison DateOperator
		{
			get { return dateOperator; }
			set { dateOperator = value; }
		}
		
		public DateTime Date1
		{
			get { return date1; }
			set { date1 = value; }
		}

		public DateTime Date2
		{
			get { return date2; }
			set { date2 = value; }
		}

		public bool IsAttributeFilter
		{
			get { return isAttributeFilter; }
			set { isAttributeFilter = value; }
		}

		/// <summary>
		/// Indexer assignment replaces any earlier state for the same attribute rather than
		/// throwing on a duplicate key.
		/// </summary>
		public void AddAttribute (FileAttributes attrib, bool state)
		{
			if (itemAttrutes == null)
				itemAttrutes = new Dictionary<FileAttributes, bool> ();
			itemAttrutes [attrib] = state;
		}

		/// <summary>
		/// Empties the dictionary but keeps it allocated; before anything has been added, it does
		/// nothing.
		/// </summary>
		public void ClearAttributes ()
		{
			if (itemAttrutes != null)
				itemAttrutes.Clear();
		}

		public bool HasAttribute (FileAttributes attrib)
		{
			if (itemAttrutes == null)
				return false;
			else
				return itemAttrutes.ContainsKey (attrib);
		}

		/// <summary>
		/// Returns false both for an unrecorded attribute and for one recorded as false; call
		/// HasAttribute to tell the two apart.
		/// </summary>
		public bool GetAttributeState (FileAttributes attrib)
		{
			if (itemAttrutes == null)
				return false;
			else
			{
				if (!itemAttrutes.ContainsKey (attrib))
					return false;
				else
					return itemAttrutes [attrib];
			}
		}

		public bool IsDirectoryFilter
		{
			get { return isDirectoryFilter; }
			set { isDirectoryFilter = value; }
		}

		public int DirectoryDepthLimit
		{
			get { return directoryDepthLimit; }
			set { directoryDepthLimit = value; }
		}

		public bool IsDontCopyDirectory
		{
			get { return isDontCopyDirectory; }
			set { isDontCopyDirectory = value; }
		}

		#endregion
		#region Public methods

		/// <summary>
		/// otherFO must not be null, because its fields are read directly. Example: a target with
		/// NameFilter "a" and a source with IsNameFilter false and NameFilter "b" give a target
		/// with the flag off and NameFilter still "a".
		/// </summary>
		public virtual void CopyFrom (ItemFilterOptions otherFO)
		{
			isNameFilter = otherFO.isNameFilter;
			if (isNameFilter)
			{
				nameFilter = otherFO.nameFilter;
			}
			isEntityType = otherFO.isEntityType;
			if (isEntityType)
			{
				entityType = otherFO.entityType;
			}
			isSizeFilter = otherFO.isSizeFilter;
			if (isSizeFilter)
			{
				sizeOperator = otherFO.sizeOperator;
				size1 = otherFO.size1;
				size2 = otherFO.size2;
			}
			isDateFilter = otherFO.isDateFilter;
			if (isDateFilter)
			{
				dateOperator = otherFO.dateOperator;
				date1 = otherFO.date1;
				date2 = otherFO.date2;
			}
			isAttributeFilter = otherFO.isAttributeFilter;
			if (isAttributeFilter)
			{
				// Cleared first so that attributes from the target's earlier state do not survive.
				// Only these six attributes are then taken from the source, and any other key it
				// holds is not copied.
				ClearAttributes ();
				if (otherFO.HasAttribute (FileAttributes.Archive))
					AddAttribute (FileAttributes.Archive,
					              otherFO.GetAttributeState (FileAttributes.Archive));
				if (otherFO.HasAttribute (FileAttributes.ReadOnly))
					AddAttribute (FileAttributes.ReadOnly,
					              otherFO.GetAttributeState (FileAttributes.ReadOnly));
				if (otherFO.HasAttribute (FileAttributes.Hidden))
					AddAttribute (FileAttributes.Hidden,
					              otherFO.GetAttributeState (FileAttributes.Hidden));
				if (otherFO.HasAttribute (FileAttributes.System))
					AddAttribute (FileAttributes.System,
					              otherFO.GetAttributeState (FileAttributes.System));
				if (otherFO.HasAttribute (FileAttributes.Encrypted))
					AddAttribute (FileAttributes.Encrypted,
					              otherFO.GetAttributeState (FileAttributes.Encrypted));
				if (otherFO.HasAttribute (FileAttributes.Compressed))
					AddAttribute (FileAttributes.Compressed,
					              otherFO.GetAttributeState (FileAttributes.Compressed));
			}
			isDirectoryFilter = otherFO.isDirectoryFilter;
			if (isDirectoryFilter)
			{
				directoryDepthLimit = otherFO.directoryDepthLimit;
				isDontCopyDirectory = otherFO.isDontCopyDirectory;
			}
		}

		#endregion
	}
}
