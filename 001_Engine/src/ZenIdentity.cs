using System;
using System.IO;
using System.Reflection;

using Engine.ApplicationUpdate.WebAccess;

namespace Engine
{
    /// <summary>
    /// Identity of the running program (version, release date, release channel and the tags its
    /// downloads are filtered by), registered as a service by <see cref="EngineHQ"/>.
    /// </summary>
    public class ZenIdentity
    {
        #region variables

        private readonly Version version;
        private readonly DateTime releaseDate;
        private readonly string channelID;
        private readonly string tags;

        #endregion

        #region constructor

        /// <summary>
        /// Reads the identity from the program's entry assembly (this assembly when there is
        /// none, e.g. under a test host).
        /// </summary>
        public ZenIdentity()
        {
            Assembly program = Assembly.GetEntryAssembly() ?? typeof(ZenIdentity).Assembly;
            version = program.GetName().Version;

            // The build writes the program file, so its time stamp is the release date.
            string location = program.Location;
            releaseDate = string.IsNullOrEmpty(location) ? DateTime.Today : File.GetLastWriteTime(location).Date;

            // No channel is recorded in the build: null asks the update server for its default channel.
            channelID = null;
            tags = ContactTags.FormatTags(ContactTags.CEvteViaTag, ContactTags.CWindowsTag, ContactTags.CAnyCPUTag);
        }

        #endregion

        #region properties

        /// <summary>
        /// Version of the running program.
        /// </summary>
        public Version Version
        {
            get { return version; }
        }

        /// <summary>
        /// Date the running program was built.
        /// </summary>
        public DateTime ReleaseDate
        {
            get { return releaseDate; }
        }

        /// <summary>
        /// Release channel the running program belongs to; null for the default channel.
        /// </summary>
        public string ChannelID
        {
            get { return channelID; }
        }

        /// <summary>
        /// Tags of the downloads that fit this program (product, operating system, platform),
        /// joined as the update server expects them.
        /// </summary>
        public string Tags
        {
            get { return tags; }
        }

        #endregion
    }
}
