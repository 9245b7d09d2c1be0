namespace Engine
{
	/// <summary>
	/// The internal management side of the idle service.
	/// </summary>
	internal interface IIdleServiceManager
	{
		/// <summary>
		/// Gets or sets whether the idle calls are performed.
		/// </summary>
		bool Enabled { get; set; }

		/// <summary>
		/// Runs the registered idle calls.
		/// </summary>
		void RunIdleCalls();

		/// <summary>
		/// Destroys the service.
		/// </summary>
		void Destroy();
	}
}
