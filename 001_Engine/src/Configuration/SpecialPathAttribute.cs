using System;

namespace Engine.Configuration
{
	/// <summary>
	/// Attribute that marks a property or field as containing a "special" path for an application
	/// and marks it as being of a special type so that non-portable system directories can be stored
	/// without the Configuration service trying to treat them as relative to the main application folder.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public class SpecialPathAttribute : Attribute
	{
		/// <summary>
		/// Special path name that will be serialized.
		/// </summary>
		public string SpecialPathName { get; private set; }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SpecialPathAttribute"/> class for the given special path name.
		/// </summary>
		/// <param name="specialPathName">Name of the special path.</param>
		public SpecialPathAttribute(string specialPathName)
		{
			// The name is stored as given; the path is kept under this special name instead of
			// being made relative to the application folder.
			SpecialPathName = specialPathName;
		}
	}
}
