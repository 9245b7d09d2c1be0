namespace Engine.Tasks.Problems
{
	/// <summary>
	/// Defines an ID of answer action.
	/// </summary>
	public class AnswerAction
	{
		/// <summary>
		/// Local ID.
		/// </summary>
		private readonly System.String actionID;

		/// <summary>
		/// This is the identity used by Equals and GetHashCode.
		/// </summary>
		public System.String ID
		{
			get { return actionID; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AnswerAction"/> class.
		/// Answer Action ID.
		/// </summary>
		/// <param name="actionID">Action ID.</param>
		public AnswerAction(System.String actionID)
		{
			this.actionID = actionID;
		}

		/// <summary>
		/// Determines whether the specified OBJ is equal to this instance.
		/// </summary>
		/// <param name="obj">The OBJ.</param>
		/// <returns>
		/// 	<c>true</c> if the specified OBJ is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override System.Boolean Equals(System.Object obj)
		{
			if (System.Object.ReferenceEquals(this, obj))
				return true;
			// cast it
			AnswerAction action = obj as AnswerAction;
			if (action == null)
				return false;
			// Two actions are equal when their ID strings are equal, whatever their runtime type,
			// so an AnswerActionWithData equals a plain AnswerAction with the same ID.
			return this.actionID == action.actionID;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </returns>
		public override int GetHashCode()
		{
			// A null ID falls back to the reference hash, yet Equals still treats two null IDs as
			// equal. Such instances should not be used as dictionary keys.
			if (actionID == null)
				return base.GetHashCode();
			return actionID.GetHashCode();
		}

		/// <summary>
		/// Returns a <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </returns>
		public override string ToString()
		{
			return this.actionID;
		}
	}

	/// <summary>
	/// Defines an ID of answer action with typed data.
	/// </summary>
	public class AnswerActionWithData<T> : AnswerAction
	{
		/// <summary>
		/// The data.
		/// </summary>
		private T data;

		/// <summary>
		/// Gets or sets the data.
		/// </summary>
		/// <value>The data.</value>
		public T Data
		{
			get { return this.data; }
			set { this.data = value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AnswerActionWithData&lt;T&gt;"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		public AnswerActionWithData(System.String id) : base(id)
		{
		}
	}
}
