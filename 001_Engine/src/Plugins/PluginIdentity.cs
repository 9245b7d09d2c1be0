/*
 * An unchangeable plugin identity made of a Guid, a Version and a date that defaults to
 * DateTime.MaxValue when none is given. ToIDString gives the Guid in the hyphenated 8-4-4-4-12 hex
 * digit form, lowercased.
 */
using System;

namespace Engine.Plugins
{
    public sealed class PluginIdentity
    {
        #region properties
        private readonly Guid id;
        public Guid ID
        {
            get
            {
                return id;
            }
        }

        private readonly Version version;
        public Version Version
        {
            get
            {
                return version;
            }
        }

        private DateTime date = DateTime.MaxValue;
        public DateTime Date
        {
            get
            {
                return date;
            }
        }
        #endregion

        #region constructors
        public PluginIdentity(Guid id, Version version)
            : this(id, version, DateTime.MaxValue)
        { }

        public PluginIdentity(Guid id, Version version, DateTime date)
        {
            this.id = id;
            this.version = version;
            this.date = date;
        }
        #endregion

        #region methods
        public string ToIDString()
        {
            return id.ToString("D").ToLowerInvariant();
        }
        #endregion
    }
}
