namespace Engine.DataItems
{
	/// <summary>
	/// Marks a support holder that stands for a file support implementation.
	/// </summary>
	public interface IFileSupport
	{
	}
}
