namespace Engine
{
	using System;

	/// <summary>
	/// Something reasonCode and something data (or no data).
	/// This is passed to methods/events that want to listen to notifications.
	/// </summary>
	public interface INotificationService
	{
		/// <summary>
		/// Fires an event. Delegates the call to the config file.
		/// </summary>
		/// <param name="reasonCode">The event identifier.</param>
		/// <param name="data">The event arguments.</param>
		void Notify(string reasonCode, object data = null);
		
		/// <summary>
		/// Fires an event. Delegates the call to the Notify method.
		/// </summary>
		/// <param name="args">The arguments.</param>
		void Notify(NotificationEventArgs args);

		/// <summary>
		/// Registers a registration of a callback method. Want to refresh cache, etc.
		/// </summary>
		/// <param name="id">The unique identifier of the caller.</param>
		/// <param name="reasonCode">The reason code identifier.</param>
		/// <param name="refreshMethod">The refresh method.</param>
		/// <returns>True: registration successful.</returns>
		bool RegisterCall(string id, string reasonCode, Action<NotificationEventArgs> refreshMethod);

		/// <summary>
		/// Unregisters a notification registration, if exist.
		/// </summary>
		/// <param name="id">The unique identifier of the caller.</param>
		/// <returns>True: registration only if exist, false: id not found.</returns>
		bool UnregisterCall(string id);

		/// <summary>
		/// Suspends notifications. No notifications are fired while suspended.
		/// </summary>
		void Suspend();

		/// <summary>
		/// Resumes notifications. If <paramref name="doNotifications"/> is true, then it performs all notifications
		/// that has been suspended. If this parameter is false, then the object just sets the resume state.
		/// </summary>
		/// <param name="doNotifications">if set to <c>true</c> [do notifications].</param>
		void Resume(bool doNotifications = true);
	}
}
