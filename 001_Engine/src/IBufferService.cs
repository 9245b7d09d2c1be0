namespace Engine
{
	using Engine.DataItems;
	using Engine.Operations;

	/// <summary>
	/// The interface of the <see cref="Buffer"/>, that can be shared between <see cref="IOperation"/> instances.
	/// This service allows to centralize 
	/// </summary>
	public interface IBufferService
	{
		/// <summary>
		/// Gets the size of all buffers created by the service.
		/// </summary>
		long AllBufferSize { get; }

		/// <summary>
		/// Gets an existing buffer owned by the specified <see cref="OperationBase"/>.
		/// </summary>
		/// <param name="operation">The owner operation of the buffer.</param>
		/// <returns>Reference to an existing buffer owned by the specified <see cref="OperationBase"/>.</returns>
		Buffer GetExistingBuffer(OperationBase operation);

		/// <summary>
		/// Gets an existing buffer owned by the specified operation, or creates a new one.
		/// Only one buffer is created for each <see cref="OperationBase"/>.
		/// </summary>
		/// <param name="operation">The owner operation of the buffer.</param>
		/// <param name="size">The size of the internal buffer.</param>
		/// <returns>Reference to a <see cref="Buffer"/> instance.</returns>
		Buffer GetBuffer(OperationBase operation, long size);

		/// <summary>
		/// Releases a formerly owned buffer (by the specified <see cref="OperationBase"/>.)
		/// </summary>
		/// <param name="operation">The owner operation of the buffer.</param>
		/// <returns>True: buffer has been successfully released.</returns>
		bool ReleaseBuffer(OperationBase operation);
	}
}
