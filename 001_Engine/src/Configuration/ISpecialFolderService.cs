namespace Engine.Configuration
{
	/// <summary>
	/// A service that manages application specific logical values that contains
	/// location of folders (physical paths), that depends on the actual computers
	/// environment (that is determined by current user) where the program i han execution,
	/// and that is represented on both internal & external side of the program.
	///
	/// This service deals with internal representation of special folders
	/// </summary>
	/// <remarks>
	/// Special Folder ID has a structure like this: "SpecialFolder.Desktop", 
	/// "SpecialFolder.ApplicationData", etc. and the special folder locations
	/// can be referred in the EvteVia specialized path representation format,
	/// e.g.: "@SpecialFolder.MyDocuments@\Performed Actions.txt".
	/// </remarks>
	public interface ISpecialFolderService
	{
		/// <summary>
		/// Registers a special folder path.
		/// </summary>
		/// <param name="id">The id of the folder, the logical name.</param>
		/// <param name="path">The path of the folder.</param>
		/// <returns>True: registration is successful.</returns>
		bool RegisterSpecialFolder(string id, string path);

		/// <summary>
		/// Removes a speficic folder from the registry...
		/// </summary>
		/// <param name="id">The logical qualifed name of the special folder.</param>
		/// <returns>True: the registration of the special folder has been successfully removed.</returns>
		bool UnRegisterSpecialFolder(string id);

		/// <summary>
		/// Evaluates a specialized path by convertig all special folder signs inside into the actual path of the folder.
		/// </summary>
		/// <param name="inPath">The input path that contains the special tags inside.</param>
		/// <param name="id">The special folder tag to be evaluated.</param>
		/// <returns>Evaluated path.</returns>
		string EvaluateSpecialFolder(string inPath, string id);

		string DevaluateSpecialFolder(string inPath, string id);

		/// <summary>
		/// Gets the special folder identyfied with the logical <paramref name="id"/>.
		/// </summary>
		/// <param name="id">The unique id of the special folder.</param>
		/// <returns>Real path of the special folder.</returns>
		string GetSpecialFolder(string id);
	}
}
