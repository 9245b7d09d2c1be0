namespace Engine
{
	using Engine.DataItems;

	/// <summary>
	/// The interface of an item of the <see cref="IBufferService"/>.
	/// </summary>
	public interface IBufferItem
	{
		/// <summary>
		/// Gets the source item, which the <see cref="IBufferItem"/> belongs to.
		/// </summary>
		IZenItem SourceItem { get; }

		/// <summary>
		/// Gets or sets the offset of this item in the file.
		/// </summary>
		/// <value>The offset in file.</value>
		long OffsetInFile { get; set; }

		/// <summary>
		/// Gets the offset of this item in the <see cref="IBufferService"/>.</summary>
		long OffsetInBuffer { get; }

		/// <summary>
		/// Gets the size of this item.</summary>
		long Size { get; }

		/// <summary>
		/// Gets whether the <see cref="IBufferItem"/> is locked.
		/// </summary>
		/// <value><c>true</c> if the <see cref="IBufferItem"/> is locked; otherwise, <c>false</c>.</value>
		bool IsLocked { get; }
	}
}
