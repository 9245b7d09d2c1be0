using Engine.Operations.Options;
using Engine.Tasks.Problems;

namespace Engine.Operations
{
	/// <summary>
	/// Base of the option classes of the operations. Each operation gets its own copy of the
	/// registered default options through <see cref="GetInstance()"/>.
	/// </summary>
	public abstract class OperationOptionsBase : IPrivateOptionSource
	{
		#region Properties

		private AnswerAction defaultProblemAnswer = AnswerActions.None;
		/// <summary>
		/// Gets or sets the answer given to every problem of the operation without asking; None
		/// means that the user is asked.
		/// </summary>
		public AnswerAction DefaultProblemAnswer
		{
			get { return defaultProblemAnswer; }
			set { defaultProblemAnswer = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Copies the options from the given instance into this one.
		/// </summary>
		/// <param name="otherOptions">Options to copy from</param>
		protected virtual void CopyFrom(OperationOptionsBase otherOptions)
		{
			if (otherOptions != null)
				defaultProblemAnswer = otherOptions.defaultProblemAnswer;
		}

		/// <summary>
		/// Returns a new instance holding the same options.
		/// </summary>
		public abstract object GetInstance();

		public T GetInstance<T>()
		{
			return (T)GetInstance();
		}

		#endregion Methods
	}
}
