/*
 * Holds a pattern string, a delimiter and a color under a read-only identifier fixed at
 * construction; the properties store and return values without checks.
 */
namespace UIControls
{
    using System;
    using System.Drawing;

    public class PatternColorPair
    {
        private string patterns = string.Empty;
        private string delimeter = ";";
        /// <summary>
        /// Color.Empty means no color is chosen until Color is set.
        /// </summary>
        private Color color = Color.Empty;
        private readonly string id;

        public PatternColorPair()
        {
            // The "B" format gives a new GUID as hyphenated hex digits inside braces.
            this.id = System.Guid.NewGuid().ToString("B");
        }

        public PatternColorPair(string id)
        {
            // The given id is stored as is, so null or duplicate values are accepted.
            this.id = id;
        }

        public string ID { get { return id; } }

        public string Patterns 
        {
            get
            {
                return patterns;
            }
            set
            {
                patterns = value;
            }
        }
        
        public string Delimeter 
        {
            get 
            {
                return delimeter; 
            }
            set
            {
                delimeter = value; 
            }
        }

        public System.Drawing.Color Color 
        {
            get 
            {
                return color;
            }
            set
            {
                color = value; 
            }
        }
    }
}
