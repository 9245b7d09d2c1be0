using System;

namespace Engine.Operations
	{
	/// <summary>
	/// This <see cref="System.Attribute"/> is used
	/// to describe the usage of any instance of new operation processor class
	/// derived from the <see cref="ConvertOperationProcessor"/> class therefore
	/// allowing the <see cref="OperationManager"/> object to create new operation in accordance
	/// with the given string ID.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple =  false)]
	public class ConvertOperationProcessorIDAttribute: System.Attribute
		{
		/// <summary>
		/// Gets the string ID of new operation type.
		/// </summary>
		/// <value>
		/// A string representing the ID of new operation type.
		/// </value>
		public string ID
			{
			get
				{
				return id;
				}
			}

		#region Construction

		/// <summary>
		/// Constructs new <see cref="ConvertOperationProcessorIDAttribute"/> with the
		/// specified string ID of new operation type.
		/// </summary>
		/// <param name="id">
		/// The string ID of new operation element type.
		/// </param>
		public ConvertOperationProcessorIDAttribute(string id)
			{
			// The ID is stored as given, with no check for null or empty. The attribute is not
			// inherited, so each derived processor must declare its own ID.
			this.id = id;
			}

		#endregion

		#region Private data

		/// <summary>
		/// Read-only, so the ID cannot change after the attribute is built.
		/// </summary>
		private readonly string	id;

		#endregion
		}
	} // namespace Engine.Operations
