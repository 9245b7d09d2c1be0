using System;
using System.ComponentModel;

using Engine.Configuration;
using SerializableAttribute = Engine.Configuration.SerializableAttribute;

namespace Engine.ApplicationUpdate
{
	/// <summary>
	/// The section's ID must equal OwnTypeID, which the constructor assigns. Only members marked
	/// WhenNotDefault or AskInstance are written out.
	/// </summary>
	[ConfigurationSection(ApplicationUpdateSection.OwnTypeID, "v0.50")]
	public class ApplicationUpdateSection : ConfigSectionBase
	{
		/// <summary>
		/// The type ID of this class.
		/// </summary>
		public const string OwnTypeID = "ApplicationUpdate";

		/// <summary>
		/// The release channel to download the new version.
		/// </summary>
		[Serializable(SerializableAttribute.Serialize.Never)]
		string channelID;

		/// <summary>
		/// Sets or gets the way the program will update itself.
		/// </summary>
		[Serializable(SerializableAttribute.Serialize.WhenNotDefault, Name = "UpdateManner")]
		[DefaultValue(UpdateManner.Download)]
		UpdateManner updateManner = UpdateManner.Download;
		/// <summary>
		/// Sets or gets how fast the program will check new update.
		/// </summary>
		[Serializable(SerializableAttribute.Serialize.WhenNotDefault, Name = "UpdateFrequency")]
		[DefaultValue(UpdateFrequency.OnceADay)]
		UpdateFrequency updateFrequency = UpdateFrequency.OnceADay;
		/// <summary>
		/// Sets or gets how to install the pending update.
		/// </summary>
		[Serializable(SerializableAttribute.Serialize.Never)]
		InstallUpdateManner installUpdateManner = InstallUpdateManner.InstallAtExit;
		/// <summary>
		/// Sets or gets the base address of the update server (ws.php and download.php lie below it).
		/// </summary>
		[Serializable(SerializableAttribute.Serialize.WhenNotDefault, Name = "UpdateServer")]
		[DefaultValue("http://updates.example")]
		string updateServer = "http://updates.example";

		/// <summary>
		/// Internal, so only this assembly creates the section.
		/// </summary>
		internal ApplicationUpdateSection()
		{
			//ID is the most important part here. It needs to be correct for the whole application works.
			this.ID = OwnTypeID;
		}

		/// <summary>
		/// Sets or gets the way the program will update itself.
		/// </summary>
		public UpdateManner UpdateManner
		{
			get { return updateManner; }
			set
			{
				// SetDirty is called only on a real change, so assigning the current value does
				// not mark the section for saving.
				if(updateManner != value)
				{
					updateManner = value;
					SetDirty();
				}
			}
		}

		/// <summary>
		/// Sets or gets how fast the program will check new update.
		/// </summary>
		public UpdateFrequency UpdateFrequency
		{
			get { return updateFrequency; }
			set
			{
				if(updateFrequency != value)
				{
					updateFrequency = value;
					SetDirty();
				}
			}
		}

		/// <summary>
		/// Sets or gets how to install the pending update.
		/// </summary>
		public InstallUpdateManner InstallUpdateManner
		{
			get { return installUpdateManner; }
			set
			{
				// No SetDirty here because this member is never serialized and needs no save.
				installUpdateManner = value;
			}
		}

		/// <summary>
		/// Sets or gets the base address of the update server (ws.php and download.php lie below it).
		/// </summary>
		public string UpdateServer
		{
			get { return updateServer; }
			set
			{
				if(updateServer != value)
				{
					updateServer = value;
					SetDirty();
				}
			}
		}

		/// <summary>
		/// Gets the release channel that will be used. May be different then the release channel originally specified.
		/// </summary>
		[Serializable(SerializableAttribute.Serialize.AskInstance)]
		public string ChannelID
		{
			get
			{
				// Fills the channel from the identity service on first read. If the service is
				// missing this stays null, and the lookup is retried on every read.
				if(string.IsNullOrEmpty(channelID))
					channelID = GetCurrentReleaseChannel();

				return channelID;
			}
			set
			{
				if(channelID != value)
				{
					channelID = value;
					SetDirty();
				}
			}
		}

		/// <summary>
		/// ChannelID is saved only when it was set and differs from the identity's channel,
		/// ignoring case. A value equal to the default is left out and read back from the identity.
		/// </summary>
		protected override bool QuerySaveMemberCore(string membername)
		{
			if(membername == "ChannelID")
			{
				if(string.IsNullOrEmpty(channelID))
					return false;

				return !string.Equals(GetCurrentReleaseChannel(), channelID, StringComparison.InvariantCultureIgnoreCase);
			}
			else return base.QuerySaveMemberCore(membername);
		}

		private string GetCurrentReleaseChannel()
		{
			// Returns null when no identity service is registered.
			ZenIdentity identity = Services.Get<ZenIdentity>();
			if(identity == null)
				return null;

			return identity.ChannelID;
		}
	}
}
