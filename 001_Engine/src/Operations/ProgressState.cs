namespace Engine.Operations
{
	/// <summary>
	/// A named stage of progress; the known values are in <see cref="ProgressStates"/> and are
	/// compared by reference.
	/// </summary>
	public class ProgressState
	{
		private readonly string name;

		/// <summary>
		/// Gets the name of the progress state.
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Creates a new progress state.
		/// </summary>
		/// <param name="name">Name of the state</param>
		public ProgressState(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
