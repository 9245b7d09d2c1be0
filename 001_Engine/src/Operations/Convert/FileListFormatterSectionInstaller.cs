using Engine.Configuration;

namespace Engine.Operations.Convert
{
	/// <summary>
	/// Makes the configuration files know the <see cref="FileListFormatterSection"/> type, so the
	/// formatters saved in them are created again when they are loaded.
	/// </summary>
	internal static class FileListFormatterSectionInstaller
	{
		/// <summary>
		/// Called at start-up, before the configuration files are loaded.
		/// </summary>
		public static void Initialize()
		{
			IConfigService configService = Services.Get<IConfigService>();
			configService.RegisterConfigSectionType(typeof(FileListFormatterSection));
		}
	}
}
