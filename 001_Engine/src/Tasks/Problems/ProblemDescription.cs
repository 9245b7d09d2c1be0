using System;
using Engine.DataItems;

namespace Engine.Tasks.Problems
{
	/// <summary>
	/// Represents a problem.
	/// </summary>
	public class ProblemDescription
	{
		#region Properties
		
		private ProblemManager owner;
		/// <summary>
		/// Gets the owner problem manager of the problem.
		/// </summary>
		public ProblemManager Owner
		{
			get { return owner; }
			internal set { owner = value; }
		}

		/// <summary>
		/// Raises the item changed event of the owner problem manager
		/// </summary>
		protected void NotifyChanged()
		{
			if (owner != null)
				owner.RaiseItemChanged(this);
		}

		/// <summary>
		/// Gets or sets the action that will be performed when the related 
		/// problem occurs.
		/// </summary>
		/// <remarks>When sets a new value, the changed event will be raised.</remarks>
		public AnswerAction AnswerAction
		{
			get { return answerAction; }
			set
			{
				// Only a real change raises the owner's item changed event, so setting the same
				// answer twice notifies once.
				if (answerAction != value)
				{
					answerAction = value;
					NotifyChanged();
				}
			}
		}
		/// <summary>
		/// A new problem starts unanswered.
		/// </summary>
		private AnswerAction answerAction = AnswerActions.None;
		
		/// <summary>
		/// The task that was reported the problem.
		/// </summary>
		public TaskBase SourceTask
		{
			get { return sourceTask; }
		}
		/// <summary>
		/// Fixed at construction; the constructor with a type only leaves it null, and handlers
		/// that use it need a source task.
		/// </summary>
		private readonly TaskBase sourceTask;

		/// <summary>
		/// The reported time of the problem.
		/// </summary>
		public DateTime ReportedTime
		{
			get { return reportedTime; }
		}
		private readonly DateTime reportedTime;

		/// <summary>
		/// Problem type
		/// </summary>
		public string ProblemType
		{
			get { return problemType; }
		}
		private readonly string problemType;

		/// <summary>
		/// Gets or sets the related item.
		/// </summary>
		public IZenItem RelatedItem
		{
			get { return relatedItem; }
			// Not announced to the owner, unlike the answer and tree affect changes.
			set { relatedItem = value; }
		}
		private IZenItem relatedItem = null;

		/// <summary>
		/// Gets whether this instance is solved or not.
		/// </summary>
		/// <remarks>This value cannot be set to false.</remarks>
		public bool IsSolved
		{
			get { return isSolved; }
		}
		private bool isSolved = false;

		/// <summary>
		/// Sets this problem instance as solved.
		/// </summary>
		/// <remarks>When the value is set to true succeessfully, the changed event 
		/// will be raised.</remarks>
		public void SetSolved()
		{
			// Solving is one way and raises the event once; handlers see IsSolved as true only
			// after the change.
			if (!isSolved)
			{
				isSolved = true;
				NotifyChanged();
			}
		}

		/// <summary>
		/// Gets or sets the how does this problem affect the task tree's state.
		/// </summary>
		/// <remarks>When sets a new value, the changed event will be raised.</remarks>
		public TreeAffect TreeAffect
		{
			get { return treeAffect; }
			set
			{
				if (treeAffect != value)
				{
					treeAffect = value;
					NotifyChanged();
				}
			}
		}
		/// <summary>
		/// A new problem affects no part of its tree until set.
		/// </summary>
		private TreeAffect treeAffect = TreeAffect.None;
		
		#endregion Properties

		#region Lifecycle

		/// <summary>
		/// Creates a new instance of the problem.
		/// </summary>
		/// <param name="problemType">Problem type</param>
		public ProblemDescription(string problemType)
		{
			// The report time is taken when the problem is built, not when it is added to the
			// manager.
			this.reportedTime = DateTime.Now;
			this.problemType = problemType;
		}
		
		/// <summary>
		/// Creates a new instance of the problem.
		/// </summary>
		/// <param name="problemType">Problem type</param>
		/// <param name="sourceTask">Source task</param>
		public ProblemDescription(string problemType, TaskBase sourceTask)
		{
			this.reportedTime = DateTime.Now;
			this.problemType = problemType;
			this.sourceTask = sourceTask;
		}

		#endregion Lifecycle
	}
}
