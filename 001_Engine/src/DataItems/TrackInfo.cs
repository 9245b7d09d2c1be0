namespace Engine.DataItems
{
	/// <summary>
	/// Describes one track of an optical medium.
	/// </summary>
	public class TrackInfo
	{
	}
}
