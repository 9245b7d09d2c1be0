/*
 * Constant string keys naming special folders: the running executable, the app data home, and
 * language, background and theme folders, each in built-in and user variants.
 */
namespace Engine.Configuration
{
	public static class SpecialFolderIDs
	{
		public const string RunningExe = "RunningExe";

		public const string AppDataHome = "AppDataHome";
		public const string Languages = "languages";
		public const string BackgroundImages = "backgrounds";
		public const string UserBackgroundImages = "user_backgrounds";
		public const string Themes = "themes";
		public const string UserThemes = "user_themes";
	}
}
