using System;
using System.Drawing;
using Resources;

namespace Engine.Plugins;

/// <summary>
/// This class creates an info object for a plugin that is disabled.
/// It displays a grayed out logo and the provided information.
/// </summary>
sealed class DisabledPluginInfo : PluginInfoBase {

    /// <summary>
    /// All values are fixed at construction, and none of them is checked for null.
    /// </summary>
    private readonly String name;
    private readonly String author;
    private readonly String contactEmail;
    private readonly String description;
    private readonly Uri uri;

    #region ConstructorID

    /// <param name="name">Plugin/Extension name.</param>
    /// <param name="author">Name of the developer.</param>
    /// <param name="contactEmail">Email address of the developer.</param>
    /// <param name="description">Optional.</param>
    /// <param name="uri">Optional.</param>
    public DisabledPluginInfo(String name, String author, String contactEmail,
        String description = null, String uri = null) {

        this.name = name;
        this.author = author;
        this.contactEmail = contactEmail;
        this.description = description;
        // Null or empty leaves WebPage null. Any other string must be an absolute URI, or the Uri
        // constructor throws UriFormatException from here.
        if (!String.IsNullOrEmpty(uri))
            this.uri = new Uri(uri);
    }
    #endregion End of ConstructorID

    #region PropertiesID

    public override String Name {
        get { return name; }
    }

    public override String Author {
        get { return author; }
    }

    public override String ContactEmail {
        get { return contactEmail; }
    }

    /// <summary>
    /// The same greyed-out image is returned for every disabled plugin.
    /// </summary>
    public override Image Logo {
        get { return Images.Plugin_DisabledLogo_32; }
    }

    /// <summary>
    /// Null when no description was passed.
    /// </summary>
    public override String Description {
        get { return description; }
    }

    public override Uri WebPage {
        get { return uri; }
    }
    #endregion End of PropertiesID

}
