using System;

namespace Engine.Operations.Convert
{
    /// <summary>
    /// Container for a tag's name and any alternate names.
    /// </summary>
    public class TagInfo
        : IComparable
    {
        /// <summary>
        /// The name is the primary sort key in CompareTo. Aliases only break ties between equal
        /// names.
        /// </summary>
        private readonly string name;
        private readonly string[] aliases;

        /// <summary>
        /// Gets the name of this tag.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Gets all alternate names of this tag.
        /// </summary>
        public string[] Aliases
        {
            get { return aliases; }
        }

        /// <summary>
        /// Initializes a new <see cref="TagInfo"/> instance.
        /// </summary>
        /// <param name="name">Name of the tag.</param>
        /// <param name="aliases">All alternate names in the tag.</param>
        public TagInfo(string name, string[] aliases)
        {
            this.name = name;
            // The array is kept and exposed by reference. Changes made through Aliases affect
            // later comparisons.
            this.aliases = aliases;
        }

        /// <summary>
        /// Gets whether or not the given tag is a tag.
        /// </summary>
        /// <param name="tag">A string to check if it is a tag or not.</param>
        /// <returns>true if the given tag is tag; otherwise, false.</returns>
        public static bool IsTag(string tag)
        {
            // Length of at least 3 requires content between the brackets, so "[]" is rejected and
            // "[a]" accepted. Inner whitespace is not checked, so "[ ]" passes.
            if (String.IsNullOrWhiteSpace(tag))
                return false;
            
            else if (tag.Length < 3)
                return false;
            
            else if (!tag.StartsWith("["))
                return false;
             
            else if (!tag.EndsWith("]"))
                return false;
            
            else
                return true;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same position in the sort order
        /// as the other object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings: 
        /// Less than zero - This instance precedes <paramref name="obj"/> in the sort order.
        /// Zero - This instance occurs in the same position in the sort order as <paramref name="obj"/>. 
        /// Greater than zero - This instance follows <paramref name="obj"/> in the sort order.
        ///  </returns>
        public int CompareTo(object obj)
        {
            // Non-empty instance is always greater than empty instance.
            if (obj == null)
                return 1;
 
            // If the two references are to the same instance, they are not greater or lesser than each other.
            if (ReferenceEquals(this, obj))
                return 0;

            // This class can only be compared against against instances of this class, otherwise we don't know how to
            // compare tags.
            if (!(obj is TagInfo))
                return 1;

            // The is-check above guarantees this cast succeeds. The name comparison below calls
            // string.CompareTo on this name, so this instance's name must not be null.
            TagInfo other = (TagInfo)obj;

            // TagInfo instances with different names are not the same, otherwise check it's aliases.
            if (this.name != other.name)
                return this.name.CompareTo(other.name);

            // There cannot be differing number of aliases.
            else if (other.aliases.Length != this.aliases.Length)
                return 1;

            // Now we know that these instances have the same name and same number or aliases, so it's alright walk
            // through all aliases.
            else
            {
                // Reached only with equal names and equal alias counts. Aliases are matched by
                // position, so the same aliases in a different order compare unequal.
                for (int i = 0; i < this.aliases.Length; i++)
                {
                    // We've found a difference.
                    if (this.aliases[i] != other.aliases[i])
                        return this.aliases[i].CompareTo(other.aliases[i]);
                }

                // Seems like all aliases match onto one another.
                return 0;
            }
        }
    }
}
