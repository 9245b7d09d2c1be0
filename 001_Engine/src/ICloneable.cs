namespace Engine
{
	/// <summary>
	/// An interface that defines a public Clone method don't get contaminated with object.Clone();
	/// </summary>
	/// <typeparam name="T">The type of the class whichs reference will be returned by the clone method.</typeparam>
	/// <remarks>
	/// Don't confuse this interface with official <see cref="System.ICloneable"/> interface that is avoided in
	/// EvteVia source code.
	/// </remarks>
	internal interface ICloneable<T>
		where T : class
	{
		/// <summary>
		/// Returns a copy of this instance.
		/// </summary>
		T Clone();
	}
}
