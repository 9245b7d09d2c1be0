namespace Engine.ApplicationUpdate
{
	/// <summary>
	/// Hom EvteVia behaves upon publishing a new upgrate/version.
	/// </summary>
	public enum UpdateManner
	{
		/// <summary>
		/// Don't check at all.
		/// </summary>
		DontCheck,
		
		/// <summary>
		/// Only warning.
		/// </summary>
		WarnOnly,
		
		/// <summary>
		/// Download only, upon new release.
		/// </summary>
		Download,
		
		/// <summary>
		/// Download and install, upon new version publish.
		/// </summary>
		InstallAutomatically,
	}
}
