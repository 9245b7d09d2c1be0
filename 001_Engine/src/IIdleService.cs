namespace Engine
{
	/// <summary>
	/// Service that performs special idle calls/actions. These are various methods, 
	/// that are called periodically or idle time, and can be enabled/disabled at runtime.
	/// </summary>
	public interface IIdleService
	{
		/// <summary>
		/// Registers the specified <see cref="IdleCallInfoBase"/> instance. This call registers a new idle call
		/// in the list, and after that it will be called periodically (if it's active.)
		/// </summary>
		/// <param name="idleCall">The idle call.</param>
		/// <returns>True: the idle call has been registered successfully.</returns>
		bool RegisterIdleCall(IdleCallInfoBase idleCall);

		/// <summary>
		/// Unregisters the specified idle call. The idle call is removed from the container.
		/// </summary>
		/// <param name="idleCallId">ID of the idle call.</param>
		/// <returns>True: the specified call has been removed. False: failure.</returns>
		bool UnregisterIdleCall(string idleCallId);

		/// <summary>
		/// Gets the <see cref="IdleCallInfoBase">idle call info</see> associated with th specified id.
		/// </summary>
		/// <param name="idleCallId">ID of the idle call.</param>
		/// <returns>Reference to an <see cref="IdleCallInfoBase"/>, if found. Otherwise: null.</returns>
		IdleCallInfoBase GetIdleCallInfo(string idleCallId);

		/// <summary>
		/// Determines whether the specified idle call is enabled.
		/// </summary>
		/// <param name="idleCallId">ID of the idle call.</param>
		/// <returns><c>true</c> if the call is active; otherwise, <c>false</c>.</returns>
		bool GetIdleCallEnabled(string idleCallId);

		/// <summary>
		/// Sets the state of the idle call s (enabled/disabled)
		/// </summary>
		/// <param name="idleCallId">ID of the idle call.</param>
		/// <param name="enabled">if set to <c>true</c> [enabled].</param>
		void SetIdleCallEnabled(string idleCallId, bool enabled);
	}
}
