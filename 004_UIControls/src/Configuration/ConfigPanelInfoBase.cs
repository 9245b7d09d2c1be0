/*
 * Describes a configuration panel entry with a fixed ID plus a parent ID, text and image that only
 * subclasses can set. Each setter raises Changed only when the value really differs, tagging the
 * kind of change so listeners can tell hierarchy moves from text or image updates. Subclasses
 * supply the actual panel through CreatePanel.
 */
using System.Drawing;
using Resources;

namespace UIControls.Configuration
{
public abstract class ConfigPanelInfoBase : ITranslatable
{
    private readonly string id;
    private string parentID;
    private string text;
    private Image image = null;

    public ConfigPanelInfoBase(string id)
    {
        this.id = id;
    }

    /// <summary>
    /// Each subclass decides which panel object this entry produces.
    /// </summary>
    public abstract ConfigPanelBase CreatePanel();

    public string ID
    {
        get
        {
            return id;
        }
    }

    public string ParentID
    {
        get
        {
            return parentID;
        }
        protected set
        {
            // Strings compare by value, so assigning an equal parent ID again raises no
            // HierarchyChanged event.
            if (parentID != value)
            {
                parentID = value;
                FireChanged(new ConfigPanelInfoChangedEventArgs(
                    ConfigPanelInfoChangedType.HierarchyChanged));
            }
        }
    }

    public string Text
    {
        get
        {
            return text;
        }
        protected set
        {
            if (text != value)
            {
                text = value;
                FireChanged(new ConfigPanelInfoChangedEventArgs(
                    ConfigPanelInfoChangedType.TextChanged));
            }
        }
    }

    public Image Image
    {
        get
        {
            return image;
        }
        protected set
        {
            // Images compare by reference, so a new but identical-looking Image still raises
            // ImageChanged.
            if (image != value)
            {
                image = value;
                FireChanged(new ConfigPanelInfoChangedEventArgs(
                    ConfigPanelInfoChangedType.ImageChanged));
            }
        }
    }

    public event ConfigPanelInfoChanged Changed;

    protected void FireChanged(ConfigPanelInfoChangedEventArgs args)
    {
        // Changed is null when nobody has subscribed, so this check avoids a
        // NullReferenceException.
        if (Changed != null)
            Changed(this, args);
    }

    /// <summary>
    /// Does nothing by default; subclasses override it when they have text to translate.
    /// </summary>
    public virtual void Translate()
    {
    }    
}

}
