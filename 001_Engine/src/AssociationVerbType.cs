namespace Engine
{
	/// <summary>
	/// Defines the possible verbs
	/// </summary>
	public enum AssociationVerbType
	{
		/// <summary>
		/// Values follow declaration order: Open 0, Edit 1, Print 2.
		/// </summary>
		Open,
		Edit,
		Print,
	}
}
