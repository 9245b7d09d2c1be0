/*
 * Describes one entry inside an archive file as a browsable item. Its path parts, unpacked and
 * packed sizes, three timestamps and attributes are exposed read-only, and its full path joins the
 * archive's own path with the entry's folder and file name. Only selection and activation are
 * offered as actions.
 */
using System;
using System.IO;
using System.Drawing;


namespace Engine.DataItems
{
	public class PackedFileItem: IZenItem, IHasSize, IHasAttributes, IHasCreateDate
	{
		#region Private Members

		const ItemActionType availableActions = ItemActionType.Select | ItemActionType.Active;

		// container archive full path
		protected string containerFileFullPath;
		protected string folder;
		protected string name;
		protected string extension;

		// sizes
		protected long size;
		protected long packedSize;

		// dates
		DateTime createDate;
		DateTime modifiedDate;
		DateTime accessDate;

		// attributes
		FileAttributes attributes;
		#endregion

		#region Public Properties

		public long Size { get { return size; } }
		public long PackedSize { get { return packedSize; } }

		/// <summary>
		/// Callers that go through IHasSize get the packed size, while the public Size property
		/// returns the unpacked size.
		/// </summary>
		long IHasSize.SelfSize { get { return packedSize; } }

		public DateTime CreateDate{ get { return createDate; } }
		public DateTime ModifiedDate{ get { return modifiedDate; } }
		public DateTime AccessDate{ get { return accessDate; } }

		DateTime IHasCreateDate.CreateDate	{ get { return createDate; } }

		public FileAttributes Attributes{ get { return attributes; } }
		#endregion

		#region IZenItem Members

		/// <summary>
		/// Treats the archive like a directory; for example, archive C:\a.zip, folder docs, name
		/// readme and extension txt give C:\a.zip\docs\readme.txt.
		/// </summary>
		public string FullPath { get { return Path.Combine( containerFileFullPath, Path.Combine( folder, FullName ) ); } }

		/// <summary>
		/// The dot is added only when an extension exists, so a null or empty extension yields just
		/// the name.
		/// </summary>
		public string FullName { get { return name + ( String.IsNullOrEmpty( extension ) ? "" : "." + extension ); } }
		public string Folder { get { return folder; } }
		public string Name { get { return name; } }
		public string Extension { get { return extension; } }
		public Object Image { get { return null; } }

		public virtual bool CanDoAction( ItemActionType action )
		{
			// True only if every flag in action is one of the available flags, so a request that
			// combines Select with any flag other than Active returns false.
			return ( availableActions & action ) == action;
		}
		#endregion

		// construction
		public PackedFileItem( Object obj )
		{
		FillData( obj );
		}

		// helper method to fill class structure
		void FillData( Object obj )
		{
		}
	}	// ------------------------------------------------
}	// ------------------------------------------------
