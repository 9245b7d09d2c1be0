using System;

namespace Engine.Configuration
{
	/// <summary>
	/// Attribute that specifies a property as serializable to the configuration system under an old value and optionally
	/// an old version string.
	/// </summary>
	/// <remarks>
	/// Specify with a <see cref="SerializableAttribute"/> but with the 'WhenNotNull' option on any serialized child classes
	/// or node styles, as an element and later with 'Always'.
	/// </remarks>
	/// <seealso cref="SerializableAttribute"/>
	/// <threadsafety static="true" instance="true"/>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public class SerializeOldName : Attribute
	{
		/// <summary>
		/// Several of these may be placed on one member, one for each earlier name or version under
		/// which it was stored.
		/// </summary>
		private string oldName;
		private string oldVersion;

		/// <summary>
		/// Gets the old name that this member is loaded with
		/// </summary>
		public string OldName { get { return oldName; } }
		/// <summary>
		/// Gets the old version that this member is loaded with.  Will be
		/// <c>null</c> if the variable isn't restricted to an old version.
		/// </summary>
		public string OldVersion { get { return oldVersion; } }

		/// <summary>
		/// Gets whether or not this old serializing attribute was specified as
		/// an XML 'attribute' (the serializable attribute was treated as
		/// <see cref="SerializableAttribute.NodeStyle.Attribute"/>) or an
		/// XML 'element' (the serializable attribute treated as 
		/// <see cref="SerializableAttribute.NodeStyle.Element"/>)
		/// </summary>
		public bool WasAttribute
		{
			get { return wasAttribute; }
		}
		/// <summary>
		/// Nothing in this class ever sets this, so it stays false and the old name is always
		/// treated as an element.
		/// </summary>
		private bool wasAttribute = false;

		/// <summary>
		/// Initializes a new instance of the <see cref="SerializeOldName"/> class for the old value.
		/// </summary>
		/// <param name="oldname">The oldname value that this class is serialized under</param>
		/// <param name="oldversion">The specific version string that this member is serialized under, or
		/// <c>null</c> if the member is serialized on all loads of the oldname.</param>
		public SerializeOldName(string oldname, string oldversion)
		{
			oldName = oldname;
			// A null oldversion lets the old name match on every load of that name, not only on
			// one version.
			oldVersion = oldversion;
		}
	}
}
