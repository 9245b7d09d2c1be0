using System;
using System.Collections.Generic;

namespace Engine
{
	/// <summary>
	/// Holds method lists that can be called for notifications.
	///		Also an interface instance is availabel in Services.
	/// Methods are registered or unregistered by an Id and list is managed by a reason code
	/// </summary>
	class NotificationService : INotificationService
	{
		#region Private fields

		private readonly Dictionary<string, Action<NotificationEventArgs>> notificationMethods =
			new Dictionary<string, Action<NotificationEventArgs>>();
		private readonly Dictionary<string, List<Action<NotificationEventArgs>>> reasonMethods =
			new Dictionary<string, List<Action<NotificationEventArgs>>>();
		private readonly Dictionary<string, string> idReasons =
			new Dictionary<string, string>();

		private readonly object suspensionLock = new object();

		private int suspendedLevel = 0;

		// Container for suspended notifications
		// 1st string	- [string Reason]
		// 2nd object	- [object Data]
		private Dictionary<string, List<object>> collectedNotifications =
			new Dictionary<string, List<object>>();

		#endregion Private fields

		#region Constructor

		internal NotificationService()
		{
		} // NotificationService

		#endregion Constructor

		#region INotificationService implementation

		public bool RegisterCall(string id, string reasonCode, Action<NotificationEventArgs> notificationMethod)
		{
			if (string.IsNullOrEmpty(id))
				return false;
			// A repeated id succeeds only if it carries the same delegate instance; the first
			// reason code stays in use.
			if (this.notificationMethods.ContainsKey(id))
				return object.ReferenceEquals(this.notificationMethods[id], notificationMethod);

			this.notificationMethods.Add(id, notificationMethod);
			this.idReasons.Add(id, reasonCode);

			// Register call for notification reason
			List<Action<NotificationEventArgs>> toNotify = null;

			if (this.reasonMethods.ContainsKey(reasonCode))
				toNotify = this.reasonMethods[reasonCode];
			else
			{
				toNotify = new List<Action<NotificationEventArgs>>();
				this.reasonMethods.Add(reasonCode, toNotify);
			}

			toNotify.Add(notificationMethod);

			return true;
		} // RegisterCall
		public bool UnregisterCall(string id)
		{
			if (string.IsNullOrEmpty(id))
				return false;

			if (this.notificationMethods.ContainsKey(id))
			{
				Action<NotificationEventArgs> method = this.notificationMethods[id];
				string reason = this.idReasons[id];
				this.notificationMethods.Remove(id);
				this.idReasons.Remove(id);

				// Find method and remove it from lists
				List<string> disposable = new List<string>();

				// Removal is by delegate equality, only from the list of the reason the id was
				// registered under.
				foreach (string reasonKey in this.reasonMethods.Keys)
				{
					List<Action<NotificationEventArgs>> methods = this.reasonMethods[reasonKey];

					if (reasonKey == reason && methods.Contains(method))
					{
						methods.Remove(method);

						if (methods.Count < 1)
							disposable.Add(reasonKey);
					}
				}

				// Empty reason lists are dropped after the loop because removing keys while
				// enumerating them would throw.
				for (int i = 0; i < disposable.Count; i++)
					this.reasonMethods.Remove(disposable[i]);
			}

			return true;
		} // UnregisterCall

		public void Notify(string reasonCode, object data = null)
		{
			this.Notify(new NotificationEventArgs(reasonCode, data));
		} // Notify
		public void Notify(NotificationEventArgs args)
		{
			if (args == null || string.IsNullOrEmpty(args.Reason))
				throw new ArgumentNullException("args", "The argument should be valid, with a valid reason code.");

			// Don't Notify anything when the app is about to shut down
			if (Life.Instance.State == Life.StateEnum.Shutdown)
				return;

			// If we are in suspension state don't send notifications, collect them
			//		or fold them into collected
			lock (this.suspensionLock)
			{
				if (this.suspendedLevel > 0)
				{
					List<object> suspendedData = null;

					if (this.collectedNotifications.ContainsKey(args.Reason))
						suspendedData = this.collectedNotifications[args.Reason];
					else
					{
						suspendedData = new List<object>();
						this.collectedNotifications.Add(args.Reason, suspendedData);
					}

					// While suspended, equal data for the same reason is kept once; a null Data is
					// folded the same way.
					if (!suspendedData.Contains(args.Data))
						suspendedData.Add(args.Data);

					return;
				}
			}

			// If not in suspension state notify now
			this.CallNotification(args);
		}

		private void CallNotification(NotificationEventArgs args)
		{
			List<Action<NotificationEventArgs>> toNotify = null;

			if (this.reasonMethods.TryGetValue(args.Reason, out toNotify))
			{
				for (int i = 0; i < toNotify.Count; i++)
					toNotify[i](args);
			}
		}

		public void Suspend()
		{
			lock (this.suspensionLock)
			{
				this.suspendedLevel++;
			}
		} // Suspend
		public void Resume(bool doNotifications = true)
		{
			Dictionary<string, List<object>> backup = null;

			lock (this.suspensionLock)
			{
				// Nesting is counted; only the outermost Resume releases collected notifications.
				this.suspendedLevel--;

				// Actions on top level resume only
				if (this.suspendedLevel > 0)
					return;

				// The counter has already dropped below zero when this throws, so later Suspend
				// calls are off by one.
				if (this.suspendedLevel < 0)
					throw new InvalidOperationException("NotificationService: Resume called without suspension.");

				// The collection is swapped out under the lock so handlers can notify or suspend
				// again without deadlock or changing the list being sent.
				backup = this.collectedNotifications;
				this.collectedNotifications = new Dictionary<string, List<object>>();
			}

			// With doNotifications false the collected notifications are discarded.
			if (doNotifications)
			{
				foreach (KeyValuePair<string, List<object>> pair in backup)
				{
					for (int i = 0; i < pair.Value.Count; i++)
					{
						this.CallNotification(new NotificationEventArgs(pair.Key, pair.Value[i]));
					}
				}
			}
		} // Resume

		#endregion INotificationService implementation
	} // NotificationService

	public class NotificationEventArgs : EventArgs
	{
		#region Private fields

		private readonly string reason;
		private readonly object data;

		#endregion Private fields

		#region Public properties

		public string Reason { get { return this.reason; } }

		/// <summary>
		/// The data passed with the event. Ca be simple value or a structure or instance (reference).
		///		Equality check will be done with referenece checking.
		/// </summary>
		public object Data { get { return this.data; } }

		#endregion Public properties

		#region Constructor

		/// <summary>
		/// Sets reason
		/// </summary>
		public NotificationEventArgs(string reason)
		{
			this.reason = reason;
		}
		/// <summary>
		/// Sets reason and data
		/// </summary>
		public NotificationEventArgs(string reason, object data)
		{
			this.reason = reason;
			this.data = data;
		}

		#endregion Constructor
	} // NotificationEventArgs
}
