namespace Engine.DataItems
{
	/// <summary>
	/// Gives the qualification of the supports; one instance is shared by all of them.
	/// </summary>
	public class QualificationProvider
	{
		private static readonly QualificationProvider instance = new QualificationProvider();

		/// <summary>
		/// Gets the shared instance.
		/// </summary>
		public static QualificationProvider Instance
		{
			get { return instance; }
		}
	}
}
