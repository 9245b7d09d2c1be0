/*
 * Holds the colours and flags used to draw tool strips, dock panels, menus and progress
 * indicators, as a configuration section. Each property setter calls SetDirty only when the value
 * actually changes. LoadTheme copies colours from another section of this type without calling
 * SetDirty. Get returns the section registered with the configuration service, creating and adding
 * a default one when none is found.
 */
using Engine.Configuration;
using System.Drawing;
using System.ComponentModel;
using Engine;

namespace UIControls.ToolStrips
{
    [ConfigurationSection("ToolStripAppearance", "v0.50")]
    public class ToolStripAppearance : ConfigSectionBase
    {
        /// <summary>
        /// Hides the base OwnTypeID with new. It repeats the attribute's section name, and both the
        /// constructor and Get use it, so changing it changes which section Get finds.
        /// </summary>
        public new const string OwnTypeID = "ToolStripAppearance";

        /// <summary>
        /// Each DefaultValue string lists alpha, red, green and blue separated by semicolons,
        /// matching the initialiser: here full alpha 255 with FromArgb(240, 240, 240).
        /// </summary>
        [DefaultValue("RGB(255;240;240;240)")]
        private Color dockPanelBackColor1 = Color.FromArgb(240, 240, 240);

        [DefaultValue("RGB(255;240;240;240)")]
        private Color dockPanelBackColor2 = Color.FromArgb(240, 240, 240);

        [DefaultValue("RGB(255;240;240;240)")]
        private Color backColor1 = Color.FromArgb(240, 240, 240);

        [DefaultValue("RGB(255;200;200;200)")]
        private Color backColor2 = Color.FromArgb(200, 200, 200);

        [DefaultValue("RGB(255;222;222;222)")]
        private Color menuBackColor = Color.FromArgb(222, 222, 222);

        [DefaultValue("RGB(255;0;0;0)")]
        private Color textColor = Color.Black;

        /// <summary>
        /// The selected-item fill is semi-transparent black with alpha 100 of 255, paired with an
        /// opaque border below; the ItemMO and pressed pairs follow the same pattern.
        /// </summary>
        [DefaultValue("RGB(100;0;0;0)")]
        private Color itemSelectedBackColor = Color.FromArgb(100, 0, 0, 0);

        [DefaultValue("RGB(255;0;0;0)")]
        private Color itemSelectedBorderColor = Color.Black;

        [DefaultValue("RGB(100;255;255;100)")]
        private Color itemMOBackColor = Color.FromArgb(100, 255, 255, 100);

        [DefaultValue("RGB(255;255;255;0)")]
        private Color itemMOBorderColor = Color.Yellow;

        [DefaultValue("RGB(100;255;200;100)")]
        private Color itemPressedBackColor = Color.FromArgb(100, 255, 200, 100);

        [DefaultValue("RGB(255;255;200;100)")]
        private Color itemPressedBorderColor =Color.FromArgb(255, 255, 200, 100);

        [DefaultValue(true)]
        private bool displayProgressIndicator = true;

        [DefaultValue("RGB(255;169;169;169)")]
        private Color progressBorderColor = Color.FromArgb(169, 169, 169);

        /// <summary>
        /// Alpha 0, matching Color.Transparent. LoadTheme leaves this field unchanged.
        /// </summary>
        [DefaultValue("RGB(0;0;0;0)")]
        private Color progressBG = Color.Transparent;

        [DefaultValue("RGB(255;50;205;50)")]
        private Color progressColorOK = Color.FromArgb(50, 205, 50);

        [DefaultValue("RGB(255;255;255;0)")]
        private Color progressColorWarn = Color.FromArgb(255, 255, 255, 0);

        [DefaultValue("RGB(255;255;0;0)")]
        private Color progressColorFull = Color.FromArgb(255, 255, 0, 0);

        [DefaultValue(true)]
        private bool displayProgressAsGradient = true;

        /// <summary>
        /// Every instance carries the fixed section ID that Get searches for.
        /// </summary>
        public ToolStripAppearance()
        {
            this.ID = OwnTypeID;
        } 
      
        public Color DockPanelBackColor1
        {
            get { return dockPanelBackColor1; }
            set
            {
                // Comparing first means assigning the current value does not call SetDirty. Color
                // equality includes the colour's name, so Color.Black and FromArgb(255, 0, 0, 0)
                // compare unequal, and assigning one where the other is stored counts as a change.
                if (dockPanelBackColor1 != value)
                {
                    dockPanelBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        public Color DockPanelBackColor2
        {
            get { return dockPanelBackColor2; }
            set
            {
                if (dockPanelBackColor2 != value)
                {
                    dockPanelBackColor2 = value;
                    this.SetDirty();
                }
            }
        }

        public Color BackColor1
        {
            get { return backColor1; }
            set
            {
                if (backColor1 != value)
                {
                    backColor1 = value;
                    this.SetDirty();
                }
            }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set
            {
                if (backColor2 != value)
                {
                    backColor2 = value;
                    this.SetDirty();
                }
            }
        }

        public Color MenuBackColor
        {
            get { return menuBackColor; }
            set
            {
                if (menuBackColor != value)
                {
                    menuBackColor = value;
                    this.SetDirty();
                }
            }
        }

        public Color TextColor
        {
            get { return textColor; }
            set
            {
                if (textColor != value)
                {
                    textColor = value;
                    this.SetDirty();
                }
            }
        }

        public Color ItemSelectedBackColor
        {
            get { return itemSelectedBackColor; }
            set
            {
                if (itemSelectedBackColor != value)
                {
                    itemSelectedBackColor = value;
                    this.SetDirty();
                }
            }
        }

        public Color ItemSelectedBorderColor
        {
            get { return itemSelectedBorderColor; }
            set
            {
                if (itemSelectedBorderColor != value)
                {
                    itemSelectedBorderColor = value;
                    this.SetDirty();
                }
            }
        }

        public Color ItemMOBackColor
        {
            get { return itemMOBackColor; }
            set
            {
                if (itemMOBackColor != value)
                {
                    itemMOBackColor = value;
                    this.SetDirty();
                }
            }
        }

        public Color ItemMOBorderColor
        {
            get { return itemMOBorderColor; }
            set
            {
                if (itemMOBorderColor != value)
                {
                    itemMOBorderColor = value;
                    this.SetDirty();
                }
            }
        }

        public Color ItemPressedBackColor
        {
            get { return itemPressedBackColor; }
            set
            {
                if (itemPressedBackColor != value)
                {
                    itemPressedBackColor = value;
                    this.SetDirty();
                }
            }
        }

        public Color ItemPressedBorderColor
        {
            get { return itemPressedBorderColor; }
            set
            {
                if (itemPressedBorderColor != value)
                {
                    itemPressedBorderColor = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// LoadTheme does not copy this flag, so loading a theme does not turn the indicator on or
        /// off.
        /// </summary>
        public bool DisplayProgressIndicator
        {
            get { return displayProgressIndicator; }
            set
            {
                if (displayProgressIndicator != value)
                {
                    displayProgressIndicator = value;
                    this.SetDirty();
                }
            }
        }

        public Color ProgressBorderColor
        {
            get { return progressBorderColor; }
            set
            {
                if (progressBorderColor != value)
                {
                    progressBorderColor = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// Unlike the other progress colours, this one is not copied by LoadTheme.
        /// </summary>
        public Color ProgressBG
        {
            get { return progressBG; }
            set
            {
                if (progressBG != value)
                {
                    progressBG = value;
                    this.SetDirty();
                }
            }
        }

        public Color ProgressColorOK
        {
            get { return progressColorOK; }
            set
            {
                if (progressColorOK != value)
                {
                    progressColorOK = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// Backed by the field progressColorWarn.
        /// </summary>
        public Color ProgressColorWarning
        {
            get { return progressColorWarn; }
            set
            {
                if (progressColorWarn != value)
                {
                    progressColorWarn = value;
                    this.SetDirty();
                }
            }
        }

        public Color ProgressColorFull
        {
            get { return progressColorFull; }
            set
            {
                if (progressColorFull != value)
                {
                    progressColorFull = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// LoadTheme does not copy this flag either.
        /// </summary>
        public bool DisplayProgressAsGradient
        {
            get { return displayProgressAsGradient; }
            set
            {
                if (displayProgressAsGradient != value)
                {
                    displayProgressAsGradient = value;
                    this.SetDirty();
                }
            }
        }



        /// <summary>
        /// Always reports that a theme section can be loaded into this one.
        /// </summary>
        protected override bool CanLoadThemeSectionCore()
        {
            return true;
        }

        public override void LoadTheme(ConfigSectionBase themeSection)
        {
            ToolStripAppearance app = themeSection as ToolStripAppearance;
            // Sections of any other type are ignored.
            if (app == null) return;

            // Fields are assigned directly, so SetDirty is not called. Sixteen colours are copied;
            // progressBG and both boolean flags keep their current values.
            dockPanelBackColor1 = app.dockPanelBackColor1;
            dockPanelBackColor2 = app.dockPanelBackColor2;
            backColor1 = app.backColor1;
            backColor2 = app.backColor2;
            menuBackColor = app.menuBackColor;
            textColor = app.textColor;
            itemSelectedBackColor = app.itemSelectedBackColor;
            itemSelectedBorderColor = app.itemSelectedBorderColor;
            itemMOBackColor = app.itemMOBackColor;
            itemMOBorderColor = app.itemMOBorderColor;
            itemPressedBackColor = app.itemPressedBackColor;
            itemPressedBorderColor = app.itemPressedBorderColor;

            // The progress colours are copied after the item and menu colours. ProgressBG is not
            // among them.
            progressBorderColor = app.progressBorderColor;
            progressColorOK = app.progressColorOK;
            progressColorWarn = app.progressColorWarn;
            progressColorFull = app.progressColorFull;
        }

        public static ToolStripAppearance Get()
        {
            IConfigService confServ = Services.Get<IConfigService>();

            // The section is looked up by OwnTypeID. When none is found, a default instance is
            // created, added to MainSettings and returned.
            ToolStripAppearance appearance = confServ.FindSection<ToolStripAppearance>(OwnTypeID);
            if (appearance == null)
            {
                appearance = new ToolStripAppearance();
                confServ.MainSettings.AddConfigSection(appearance);
            }

            return appearance;
        }
    }
}
