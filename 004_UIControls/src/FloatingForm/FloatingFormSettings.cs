/*
 * Stores, as a configuration section, whether floating windows are kept inside the desktop. Get
 * finds this section in the config service or creates and registers it.
 */
using System.ComponentModel;
using Engine;
using Engine.Configuration;

namespace UIControls.FloatingForm
{
	/// <summary>
	/// Floating form configuration
	/// </summary>
	[ConfigurationSection(OwnTypeID, "v0.50")]
	public class FloatingFormSettings : ConfigSectionBase
	{
		#region const
		internal const string OwnTypeID = "FloatingFormSettings";
		#endregion

		#region private member variable
		[DefaultValue(true)]
		private bool keepWindowInsideDesktop = true;
		#endregion

		#region properties
		public bool KeepWindowInsideDesktop
		{
			get
			{
				return keepWindowInsideDesktop;
			}
			set
			{
				// Only a real change marks the section dirty, so assigning the current value
				// leaves it clean.
				if (keepWindowInsideDesktop != value)
				{
					keepWindowInsideDesktop = value;
					SetDirty();
				}
			}
		}
		#endregion

		/// <summary>
		/// Class constructor
		/// </summary>
		public FloatingFormSettings()
			: base()
		{
			ID = OwnTypeID;
		}

		#region static methods
		public static FloatingFormSettings Get()
		{
			IConfigService cs = Services.Get<IConfigService>();
			// Without a config service the caller gets a fresh default instance that is not stored
			// anywhere, so changes made to it are not kept.
			if (cs == null)
				return new FloatingFormSettings();

			FloatingFormSettings settings = cs.FindSection<FloatingFormSettings>(OwnTypeID);
			// The first request creates the section with default values and registers it in the
			// main settings, so later calls find that same instance.
			if (settings == null)
			{
				settings = new FloatingFormSettings();
				cs.MainSettings.AddConfigSection(settings);
			}
			return settings;
		}
		#endregion
	}
}
