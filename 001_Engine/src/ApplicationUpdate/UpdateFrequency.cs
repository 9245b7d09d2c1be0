namespace Engine.ApplicationUpdate
{
	/// <summary>
	/// Describes the possible frmequencies upon EvteVia checks the availability of new updates.
	/// This enum is the same like UpdateFrequency in the Config.UpdateBehavior namespace.
	/// </summary>
	public enum UpdateFrequency
	{
		/// <summary>
		/// Checks once an hour.
		/// </summary>
		EveryHour,
		
		/// <summary>
		/// Checks at every six hours.
		/// </summary>
		Every6Hours,
		
		/// <summary>
		/// Checks only once a day.
		/// </summary>
		OnceADay,
		
		/// <summary>
		/// Checks only once a week.
		/// </summary>
		OnceAWeek,
		
		/// <summary>
		/// Checks only at application startup.
		/// </summary>
		OnlyApplicationStartup, 
	}
}
