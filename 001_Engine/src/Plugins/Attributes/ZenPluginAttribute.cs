/*
 * Assembly-level attribute that carries a plugin's GUID, parsed once from the string given in the
 * attribute.
 */
using System;

namespace Engine.Plugins.Attributes
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ZenPluginAttribute : Attribute
    {
        private readonly Guid pluginID;

        public Guid PluginID
        {
            get { return this.pluginID; }
        }

        public ZenPluginAttribute(string pluginID)
        {
            // Text that is not in a GUID format makes new Guid throw when the attribute is
            // constructed.
            this.pluginID = new Guid(pluginID);
        }
    }
}
