using System;
using System.Linq;
using Engine.Tasks.Problems;

namespace Engine.Operations
{
	/// <summary>
	/// Stores a template of behaviour for existing items.
	/// </summary>
	public class ExistingItemOptions
	{
		#region Fields
		private AnswerAction defaultAnswer = AnswerActions.None;
		private string renamePattern = string.Empty;
		private bool tryContinue = true;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the default answer for when Engine found an existing item.
		/// </summary>
		public AnswerAction DefaultAnswer
		{
			get { return this.defaultAnswer; }
			set { this.defaultAnswer = value; }
		}

		/// <summary>
		/// Gets or sets a template string to be used for renaming purposes.
		/// </summary>
		public string RenamePattern
		{
			get { return this.renamePattern; }
			set { this.renamePattern = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating if the task might
		/// try to continue its execution if it fails the first time.
		/// </summary>
		public bool TryContinue
		{
			get { return this.tryContinue; }
			set { this.tryContinue = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Equal comparision
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals ( object obj )
		{
			if ( object.ReferenceEquals ( obj, this ) ) return true;

			if ( obj is ExistingItemOptions )
			{
				ExistingItemOptions otherEO = ( ExistingItemOptions ) obj;

				// Simple things first
				if ( otherEO.defaultAnswer != this.defaultAnswer ) return false;
				if ( otherEO.tryContinue != this.tryContinue ) return false;

				// The rename pattern only counts for equality when the answer renames, so options
				// differing only in an unused pattern compare equal.
				if ( ( this.defaultAnswer == AnswerActions.RenameTarget )
				 || ( this.defaultAnswer == AnswerActions.UseNewName ) )
				{
					if ( otherEO.renamePattern != this.renamePattern ) return false;
				}

				// Both sides must be the exact same runtime type, so a derived options class never
				// equals a base instance by value.
				if ( otherEO.GetType ().FullName == this.GetType ().FullName )
				{
					return true;
				}
			}

			// Falls back to reference equality, which is false here since the same reference
			// returned earlier.
			return base.Equals ( obj );
		}

		/// <summary>
		/// Hash function.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode ()
		{
			// The hash stays per reference, so two value-equal instances can hash differently and
			// should not be used as dictionary keys by value.
			return base.GetHashCode ();
		}

		/// <summary>
		/// Copies this instance from the given one.
		/// </summary>
		/// <param name="otherEO"></param>
		public virtual void CopyFrom ( ExistingItemOptions otherEO )
		{
			this.defaultAnswer = otherEO.defaultAnswer;
			this.tryContinue = otherEO.tryContinue;
			this.renamePattern = otherEO.renamePattern;
		}
		#endregion
	}
}
