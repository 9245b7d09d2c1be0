using Engine.Tasks;
using Engine.Tasks.Problems;
using System;
using System.IO;

namespace Engine.DataItems
{
	public interface ICanTellExisting
	{
		bool IsExisting();
	}

	public interface IContainerEnumeratorSource
	{
		System.Collections.Generic.IEnumerator<IZenItem> GetContainerEnumerator(object extraData);
	}

	/// <summary>
	/// To be implemented by data items that are able to create them selfs (physically)
	/// </summary>
	public interface ICreateable
	{
		/// <summary>
		/// Because problem is an out parameter, it must be assigned on every return path, including
		/// success. The same holds for each problem parameter in this file.
		/// </summary>
		bool Create(CreateTask task, out ProblemDescription problem);
	}

	/// <summary>
	/// To be implemented by data items that are able to delete them selfs (physically)
	/// </summary>
	public interface IDeletable
	{
		bool Delete(DeleteTask task, out ProblemDescription problem);
	}

	public interface IFilterable
	{
		bool IsPatternFit(string pattern);
	}

	public interface IFixedSizeContainer
	{
		long TotalSize { get; }
		long FreeSize { get; }
		long UsedSize { get; }
		void RefreshSize();
	}

	public interface IHasAccessDate
	{
		DateTime AccessDate { get; }
	}

	public interface IHasAttributes
	{
		System.IO.FileAttributes Attributes { get; }
	}

	/// <summary>
	/// This does not extend IHasAttributes, so an item must implement both to be found through
	/// either.
	/// </summary>
	public interface IHasAttributesWritable
	{
		System.IO.FileAttributes Attributes { get; set; }
	}

	public interface IHasCreateDate
	{
		DateTime CreateDate { get; }
	}

	public interface IHasLabel
	{
		string VolumeLabel { get; }

		void RefreshVolumeLabel();
	}

	public interface IHasModifiedDate
	{
		DateTime ModifiedDate { get; }
	}

	public interface IHasSize
	{
		/// <summary>
		/// Size of datablock
		/// Exludes metadata and overhead
		/// </summary>
		long Size { get; }

		/// <summary>
		/// Size of item including all metadata and overhead
		/// </summary>
		long SelfSize { get; }
	}

	public interface IMovable
	{
		bool CanMove(IZenItem target);

		bool Move(MoveTask task, out ProblemDescription problem);
	}

	public interface IReadStreamSource
	{
		/// <summary>
		/// relatedTask defaults to null, so implementations must accept calls made without a task.
		/// </summary>
		Stream GetReadDataStream(out ProblemDescription problem, TaskBase relatedTask = null);
	}

	/// <summary>
	/// To be implemented by data items that are able to rename them selfs (physically)
	/// </summary>
	public interface IRenameable
	{
		bool Rename(RenameTask task, out ProblemDescription problem);
	}

	/// <summary>
	/// This derives from IReadStreamSource, so every stream source must also implement
	/// GetReadDataStream.
	/// </summary>
	public interface IStreamSource : IReadStreamSource
	{
		Stream GetDataStream(StreamOpenType openType, WriteType writeType, out ProblemDescription problem, TaskBase relatedTask = null);
	}
}
