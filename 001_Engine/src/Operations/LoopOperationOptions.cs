/*
 * Options with a maximum idle time. CopyFrom chains to the base copy and then takes the idle time
 * only from another LoopOperationOptions, and GetInstance clones through it.
 */
using System;

namespace Engine.Operations
{
	public class LoopOperationOptions: OperationOptionsBase
	{
		#region Private fields

		/// <summary>
		/// TimeSpan(0, 1, 0) is zero hours, one minute and zero seconds.
		/// </summary>
		private TimeSpan maxIdleTime =
			new TimeSpan (0, 1, 0);

		#endregion
		#region Public properties

		public TimeSpan MaxIdleTime
		{
			get { return maxIdleTime; }
			set { maxIdleTime = value; }
		}

		#endregion
		#region Protected methods

		protected override void CopyFrom (OperationOptionsBase otherOptions)
		{
			base.CopyFrom (otherOptions);
			// Other option kinds leave the current idle time as it is.
			if (otherOptions is LoopOperationOptions)
			{
				LoopOperationOptions loopOtherOptions =
					(LoopOperationOptions) otherOptions;
				maxIdleTime = loopOtherOptions.maxIdleTime;
			}
		}

		#endregion
		#region Public methods

		public override object GetInstance()
		{
			LoopOperationOptions instance = new LoopOperationOptions();
			instance.CopyFrom (this);
			return instance;
		}

		#endregion
	}
}
