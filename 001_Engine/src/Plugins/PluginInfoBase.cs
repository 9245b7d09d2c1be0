/*
 * Abstract description of a plugin: subclasses must supply its name, author, contact email and
 * logo, while Description defaults to an empty string and WebPage is virtual.
 */
namespace Engine.Plugins
{
    using System;
    using System.Drawing;
    using Engine.DataItems;
    using Engine.Operations;

    public abstract class PluginInfoBase
    {
        public abstract string Name { get; }

        public abstract string Author { get; }

        public virtual string Description
        {
            get { return string.Empty; }
        }

        public abstract string ContactEmail { get; }

        public virtual Uri WebPage
        {
            get { return new Uri(string.Empty); }
        }

        public abstract Image Logo { get; }
    }
}
