using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Engine;
using Engine.Configuration;
using Engine.DataItems;
using Resources;

namespace UIControls
{
    // the color section for item colors
    [ConfigurationSection("ItemColorSettings", "v0.50")]
    public class ItemColorSection : ConfigSectionBase
    {
        #region Constants

        /// <summary>
        /// Also the section ID in the configuration, set in the constructor.
        /// </summary>
        public const string OwnTypeID = "ItemColorSettings";

        #endregion

        #region Field

        [DefaultValue(true)]
        private bool allowNameColoring = true;


        [Engine.Configuration.Serializable(Name = "Patterns")]
        private List<PatternColorPair> patterns = new List<PatternColorPair>();

        // size coloring
        [DefaultValue(true)]
        private bool allowSizeColoring = true;

        [DefaultValue("RGB(255;0;0;0)")]
        private Color sizeColorSmall = Color.Black;

        [DefaultValue("RGB(255;255;0;0)")]
        private Color sizeColorLarge = Color.Red;
        #endregion

        #region Constructor & Co

        public ItemColorSection()
        {
            ID = OwnTypeID;
        }
        #endregion

        #region Implement ConfigSectionBase

        protected override bool CanLoadThemeSectionCore()
        {
            return true;
        }

        public override void LoadTheme(ConfigSectionBase themeSection)
        {
            ItemColorSection section = themeSection as ItemColorSection;
            if (section == null)
                return;

            // The pattern list is copied, so this section and the theme section each hold
            // their own list afterwards.
            this.patterns = new List<PatternColorPair>(section.patterns);
            this.sizeColorSmall = section.sizeColorSmall;
            this.sizeColorLarge = section.sizeColorLarge;            

            // Marked dirty even when the theme values equal the current ones.
            SetDirty();
        }
        #endregion

        #region Properities

        // name coloring on/off
        public bool AllowNameColoring
        {
            get
            {
                return allowNameColoring;
            }
            set
            {
                if (allowNameColoring != value)
                {
                    allowNameColoring = value;
                    SetDirty();
                }
            }
        }

        // get a array of the patternColor pairs
        public PatternColorPair[] PatternColorPairs
        {
            get
            {
                // Returns a copy so callers cannot change the stored list without going through
                // the methods that mark the section dirty.
                return this.patterns.ToArray();
            }
        }

        // adds a new pattern, with check if it already exist, returns if this was done sucessfull
        public bool AddPattern(PatternColorPair newPattern)
        {
            if (newPattern == null)
                return false;


            // Adding the same instance again counts as success and changes nothing.
            if (patterns.Contains(newPattern))
                return true;

            for (int i = 0; i <patterns.Count; i++ )
            {
                PatternColorPair p = patterns[i];
                // A different pair with an existing ID is refused, keeping IDs unique within the
                // list.
                if (p.ID == newPattern.ID)
                    return false;
            }   // for i end

            patterns.Add(newPattern);
            SetDirty();

            return true;
        }   // AddPattern

        // removes a pattern by its id
        public bool RemovePattern (string id)
        {
            if (string.IsNullOrEmpty(id))
                return false;

            for (int i = 0; i < patterns.Count; i++)
            {
                // IDs are unique through AddPattern, so removing the first match is enough.
                if (patterns[i].ID == id)
                {
                    patterns.RemoveAt(i);
                    SetDirty();

                    return true;
                }   // if i end
            }   // for i end

            return false;
        }   // RemovePattern() end

        // removes all pattern entries
        public void ClearPatterns ()
        {
            // Marks the section dirty even if the list was already empty.
            patterns.Clear();
            SetDirty();
        }   // ClearPatterns() end


        // size coloring on/off
        public bool AllowSizeColoring
        {
            get
            {
                return allowSizeColoring;
            }
            set
            {
                if (allowSizeColoring != value)
                {
                    allowSizeColoring = value;
                    SetDirty();
                }
            }
        }   // AllowSizeColoring end

        // the color of small files
        public Color SizeColorSmall
        {
            get
            {
                return sizeColorSmall;
            }
            set
            {
                if (sizeColorSmall != value)
                {
                    sizeColorSmall = value;
                    SetDirty();
                }
            }
        }   // SizeColorSmall end

        // the color of large files
        public Color SizeColorLarge
        {
            get
            {
                return sizeColorLarge;
            }
            set
            {
                if (sizeColorLarge != value)
                {
                    sizeColorLarge = value;
                    SetDirty();
                }
            }
        }   // SizeColorLarge end
        #endregion
    }   // class ItemColorSection() end
}   // namespace end
