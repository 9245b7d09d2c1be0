namespace Engine
{
	/// <summary>
	/// A method, that is called externally and internally after the service instance has been
	/// successfully created.
	/// </summary>
	/// <remarks>
	/// If the <see cref="ServiceRegistration">Publicity</see> of the service is defined as
	/// internal, the second parameter of this method passed -justonly internally- as null,
	/// since no external use is identified for a service, that is defined as an internal 
	/// service.
	/// <para>
	/// External calls are performed only if a service is defined and registered as public.
	/// </para>
	/// </remarks>
	public delegate void ServiceInstantiated(object newService, ServiceEventArgs args);
}
