/*
 * Base for a named idle task: CanRun requires Enabled and, by default, that more than
 * SuspendTimeBetweenRuns has passed since LastRun, while Run executes RunCore and restamps LastRun
 * without checking CanRun itself.
 */
using System;

namespace Engine
{
	public abstract class IdleCallInfoBase
	{
		#region Data
		readonly string id;
		#endregion

		public IdleCallInfoBase(string id)
		{
			if (string.IsNullOrEmpty(id))
				throw new ArgumentNullException("id", "ID cannot be null nor empty string.");
			this.id = id;
		}

		#region Properties
		public string ID { get { return id; } }
		public bool Enabled { get { return enabled; }set { enabled = value; } }

		public DateTime LastRun { get { return lastRun; } protected set { lastRun = value; } }
		public TimeSpan SuspendTimeBetweenRuns { get { return suspendTimeBetweenRuns; } set { suspendTimeBetweenRuns = value; } }
		#endregion

		#region Methods
		internal bool CanRun()
		{
			if (!Enabled) return false;
			return this.CanRunCore();
		}
		protected virtual bool CanRunCore()
		{
			// by default, returns true if time elapsed is greater than suspended time
			return DateTime.Now > lastRun + suspendTimeBetweenRuns;
		}
		internal void Run()
		{
			// run core function
			this.RunCore();
			// LastRun is updated only after RunCore returns, so if RunCore throws, the old
			// timestamp stays.
			lastRun = DateTime.Now;
		}
		protected abstract void RunCore();
		#endregion

		#region Data
		bool enabled = true;
		/// <summary>
		/// Starting at construction time means the first run waits the full interval, one minute by
		/// default.
		/// </summary>
		DateTime lastRun = DateTime.Now;
		TimeSpan suspendTimeBetweenRuns = new TimeSpan(0,1,0);

		#endregion

	}
}
