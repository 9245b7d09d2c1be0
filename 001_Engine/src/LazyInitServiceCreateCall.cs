namespace Engine
{
	/// <summary>
	/// The method that is called to create a new custom specialized instance of the service.
	/// </summary>
	/// <typeparam name="T">The type of the service.</typeparam>
	/// <returns>Reference to the new service instance.</returns>
	/// <remarks>
	/// Please avoid usage of Services.Get{t}.<see cref="Services.Get"/> method in this kind of implementation,
	/// because the instances that are called inside the service-creation method, can cause unexpected exceptions.
	/// </remarks>
	public delegate T LazyInitServiceCreateCall<T>();
}
