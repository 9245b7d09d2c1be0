namespace Engine.Operations
{
	/// <summary>
	/// Holds all known <see cref="ProgressState"/> values.
	/// </summary>
	public static class ProgressStates
	{
		/// <summary>
		/// No progress state.
		/// </summary>
		public const ProgressState None = null;

		/// <summary>
		/// Queued: waiting, before any reading, writing, deleting or moving has started.
		/// </summary>
		public static readonly ProgressState Queued = new ProgressState("Queued");

		/// <summary>
		/// Processing input, reading data/structures.
		/// </summary>
		public static readonly ProgressState Reading = new ProgressState("Reading");

		/// <summary>
		/// Reading has finished; each active state in this class is paired with a Complete state
		/// like this one.
		/// </summary>
		public static readonly ProgressState ReadComplete = new ProgressState("ReadComplete");

		/// <summary>
		/// Processing output, writing data. 
		/// </summary>
		public static readonly ProgressState Writing = new ProgressState("Writing");

		public static readonly ProgressState WriteComplete = new ProgressState("WriteComplete");

		/// <summary>
		/// Deleting data (files, etc.)
		/// </summary>
		public static readonly ProgressState Deleting = new ProgressState("Deleting");

		public static readonly ProgressState DeleteComplete = new ProgressState("DeleteComplete");

		/// <summary>
		/// Moving data (filesystem)
		/// </summary>
		public static readonly ProgressState Moving = new ProgressState("Moving");

		public static readonly ProgressState MoveComplete = new ProgressState("MoveComplete");
	}
}
