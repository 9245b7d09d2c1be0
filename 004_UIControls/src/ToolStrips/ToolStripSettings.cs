/*
 * Holds the saved state of one tool strip: an identifier, the strip's type name, its owning panel
 * by ID and by reference, its location and visibility, and flags for context menu listing,
 * persistence and appearance event subscription. Most members are plain get/set properties with no
 * checks. Only the ID getter and the three-argument constructor compute values. That constructor
 * copies the strip's type, visibility and location once, so later changes to the strip show up
 * here only if the properties are set again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace UIControls.ToolStrips
{
    public class ToolStripSettings
    {
        string id;
        string typeid;
        ToolStrip toolStrip;
        ToolStripMenuItem contextMenuItem;
        /// <summary>
        /// showInContextMenuList and saveSettings start as true, and the other flags start as
        /// false.
        /// </summary>
        bool showInContextMenuList = true;
        string ownerPanelID;
        ToolStripPanel ownerPanel;
        Point location;
        bool visible;
        bool saveSettings = true;
        bool preventAppearanceEventsSubscription = false;

        public string ID
        {
            // A null or empty id is replaced with a new uppercase GUID in "D" form, which has 36
            // characters with hyphens. It is stored, so later reads return the same value.
            get
            {
                if (string.IsNullOrEmpty(id))
                    id = Guid.NewGuid().ToString("D").ToUpperInvariant();
                return id;
            }
            set
            {
                // Null becomes empty, so the next read of ID generates a fresh GUID instead of
                // returning null.
                id = string.IsNullOrEmpty(value) ? string.Empty : value.ToUpperInvariant();
            }
        }

        public string TypeID
        {
            get
            {
                return typeid;
            }
            set
            {
                typeid = value;
            }
        }

        public ToolStrip ToolStrip
        {
            get
            {
                return toolStrip;
            }
            set
            {
                toolStrip = value;
            }
        }

        public ToolStripMenuItem ContextMenuItem
        {
            get
            {
                return contextMenuItem;
            }
            set
            {
                contextMenuItem = value;
            }
        }

        public bool ShowInContextMenuList
        {
            get
            {
                return showInContextMenuList;
            }
            set
            {
                showInContextMenuList = value;
            }
        }

        public string OwnerPanelID
        {
            get
            {
                return ownerPanelID;
            }
            set
            {
                ownerPanelID = value;
            }
        }

        public ToolStripPanel OwnerPanel
        {
            get
            {
                return ownerPanel;
            }
            set
            {
                ownerPanel = value;
            }
        }

        public Point Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                visible = value;
            }
        }

        public bool SaveSettings
        {
            get
            {
                return saveSettings;
            }
            set
            {
                saveSettings = value;
            }
        }

        public bool PreventAppearanceEventsSubscription
        {
            get
            {
                return preventAppearanceEventsSubscription;
            }
            set
            {
                preventAppearanceEventsSubscription = value;
            }
        }

        public ToolStripSettings()
        { }

        /// <summary>
        /// Sets the field directly, so the value is not uppercased. A null or empty id still gets a
        /// GUID on the first read of ID.
        /// </summary>
        public ToolStripSettings(string id)
        {
            this.id = id;
        }

        /// <summary>
        /// dockPanelID is stored only as OwnerPanelID, and OwnerPanel stays null. With a null
        /// toolStrip, TypeID stays null, Visible is false and Location is Point.Empty.
        /// </summary>
        public ToolStripSettings(string id, ToolStrip toolStrip, string dockPanelID)
        {
            this.id = id;
            if (toolStrip != null)
            {
                // GetType returns the runtime type, so a subclass of ToolStrip records its own
                // full name rather than System.Windows.Forms.ToolStrip.
                this.typeid = toolStrip.GetType().FullName;
            }
            this.toolStrip = toolStrip;
            this.ownerPanelID = dockPanelID;
            this.visible = toolStrip != null && toolStrip.Visible;
            this.location = toolStrip != null ? toolStrip.Location : Point.Empty;
        }
    }
}
