/*
 * Static helpers for configuration code. One resolves the ID of a configuration type, preferring
 * the TypeID of its ConfigurationSectionAttribute and falling back to the type's full name. The
 * other two build new string arrays with one item appended or one index removed, and leave the
 * input array unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Engine.Configuration
{
    public static class ConfigHelper
    {

        public static string GetTypeIDFromAttribute(Type type)
        {
            if(type == null)
                return null;
            string result = type.FullName;
            // Passing false means only attributes declared on the type itself count, not
            // attributes inherited from base classes.
            object[] attributes = type.GetCustomAttributes(typeof(ConfigurationSectionAttribute), false);
            if(attributes.Length > 0)
            {
                ConfigurationSectionAttribute attribute = attributes.First() as ConfigurationSectionAttribute;
                // An attribute with a null or empty TypeID keeps the FullName fallback.
                if(attribute != null && string.IsNullOrEmpty(attribute.TypeID) == false)
                    result = attribute.TypeID;
            }
            return result;
        }

        /// <summary>
        /// [0.50]
        /// </summary>
        public static string[] AddToArray(string[] array, string newitem)
        {
            // Allocates a new array one slot longer. For example, ["a","b"] plus "c" gives
            // ["a","b","c"].
            string[] result = new string[array.Length + 1];
            array.CopyTo(result, 0);
            result[result.Length - 1] = newitem;
            return result;
        }

        /// <summary>
        /// [0.50]
        /// </summary>
        public static string[] RemoveItem(string[] array, int index)
        {
            // index must lie inside the array. Otherwise the loop copies every element into an
            // array one slot too short and throws IndexOutOfRangeException.
            string[] result = new string[array.Length - 1];
            // rItem starts at 0 and falls one behind aItem after the skipped index. For example,
            // ["a","b","c"] with index 1 gives ["a","c"].
            for (int aItem = 0, rItem = aItem; aItem < array.Length; aItem++)
            {
                if (aItem == index)
                    continue;
                result[rItem] = array[aItem];
                rItem++;
            }
            return result;
        }
    }

}
