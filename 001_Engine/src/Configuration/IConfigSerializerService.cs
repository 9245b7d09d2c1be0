namespace Engine.Configuration
{
	using System;
	using System.Xml;

	/// <summary>
	/// A service that makes serialization of data to or from strings/xml nodes.
	/// </summary>
	public interface IConfigSerializerService
	{
		#region Registration

		/// <summary>
		/// Registers a serializer instance for reading/writing the serialized
		/// string and xml node of the data.
		/// </summary>
		/// <param name="serializer">The serializer.</param>
		/// <returns>True: successfully registered.</returns>
		bool RegisterSerializer(ConfigTypeSerializer serializer);

		/// <summary>
		/// Registers the specified serializer instance for a specific type.
		/// </summary>
		/// <param name="type">The type (data) that the serializer can handle.</param>
		/// <param name="serializer">The serializer.</param>
		/// <returns>True: successfully registered.</returns>
		bool RegisterSerializer(System.Type type, ConfigTypeSerializer serializer);

		/// <summary>
		/// Unregisters a serializer instance for the specified type.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <returns>True: successfully unregistered.</returns>
		bool UnregisterSerializer(System.Type type);

		#endregion

		#region Tests

		/// <summary>
		/// Determines whether the specified type is registered as complex serializable type.
		/// </summary>
		/// <param name="type">The type to be tested.</param>
		/// <returns>True: it <b>is</b> registered. False: it is <b>not</b> registered.</returns>
		bool HasComplexSerializer(Type type);

		/// <summary>
		/// Determines whether the specified type is registered as enumerable serializable type.
		/// </summary>
		/// <param name="type">The type to be tested.</param>
		/// <returns>True: it <b>is</b> registered. False: it is <b>not</b> registered.</returns>
		bool HasEnumerableSerializer(Type type);

		/// <summary>
		/// Determines whether a serializer exists for the specified type.
		/// </summary>
		/// <param name="type">The type of the serializer.</param>
		/// <returns>True: Yes, it has a registration. False: No, it is not serializable.</returns>
		bool HasSerializer(Type type);

		/// <summary>
		/// Determines whether the specified type is registered as simple serializable type.
		/// </summary>
		/// <param name="type">The type to be tested.</param>
		/// <returns>True: it <b>is</b> registered. False: it is <b>not</b> registered.</returns>
		bool HasSimpleSerializer(Type type);
		#endregion

		#region Serialization

		/// <summary>
		/// Gets the complex serializer for xml node.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <returns></returns>
		ComplexTypeSerializer GetComplexSerializerForXmlNode(XmlNode node);

		/// <summary>
		/// Gets serializer for data of the specified type of the data.
		/// </summary>
		/// <param name="type">Type of the strongly typed data.</param>
		/// <returns>Reference to a specialized config type serializer.</returns>
		ConfigTypeSerializer GetSerializerForType(Type type);

		#endregion
	}
}
