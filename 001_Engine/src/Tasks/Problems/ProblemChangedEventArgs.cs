/*
 * Carries a problem, and for list changes also a change type, to handlers of problem events.
 */
using System;

namespace Engine.Tasks.Problems
{
	/// <summary>
	/// All the EventArgs types used with Problem events
	/// </summary>
	public class ProblemChangedEventArgs : System.EventArgs
	{
		#region Private fields

		private readonly ProblemDescription problem;

		#endregion Private fields

		#region Public properties

		public ProblemDescription Problem { get { return this.problem; } }

		#endregion Public properties

		#region Constructor

		public ProblemChangedEventArgs(ProblemDescription problem)
		{
			this.problem = problem;
		}

		#endregion Constructor
	}

	public class ProblemsChangedEventArgs : System.EventArgs
	{
		#region Private fields

		private readonly CollectionChangedType changeType = CollectionChangedType.Unknown;
		private readonly ProblemDescription problem;

		#endregion Private fields

		#region Public properties

		public CollectionChangedType ChangeType { get { return this.changeType; } }
		public ProblemDescription Problem { get { return this.problem; } }

		#endregion Public properties

		#region Constructor

		public ProblemsChangedEventArgs(CollectionChangedType changeType)
		{
			this.changeType = changeType;
		}
		/// <summary>
		/// With this constructor Problem is set as well; with the one-argument form it stays null.
		/// </summary>
		public ProblemsChangedEventArgs(CollectionChangedType changeType, ProblemDescription problem)
		{
			this.changeType = changeType;
			this.problem = problem;
		}

		#endregion Constructor
	}
}
