/*
 * Reads an "Array" XML node into a typed array. The base enumeration reader collects the items
 * into an ArrayList, and this class converts that list to an array of the first item type.
 */
using System;
using System.Collections;

namespace Engine.Configuration
{
    internal class ArraySerializer : EnumerationSerializer
    {
        private const string CListNodeName = "Array";

        public ArraySerializer() : base(typeof(Array))
        {
            this.xmlListNodeName = CListNodeName;
        }

        public override bool DeserializeFromXML(System.Xml.XmlNode data, Type[] arrayItemTypes, out object value)
        {
            value = null;

            object valueToConvert = null;
            if (!base.DeserializeFromXML(data, arrayItemTypes, out valueToConvert) || valueToConvert == null) return false;
            if (!(valueToConvert is ArrayList)) return false;

            try
            {
                ArrayList convertedList = (ArrayList)valueToConvert;
                // ArrayList.ToArray(Type) builds an array of that element type, so items 1 and 2
                // with typeof(int) give int[] {1, 2}. An item that cannot be stored in that array
                // throws InvalidCastException, which becomes false.
                value = convertedList.ToArray(arrayItemTypes[0]);
                return true;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }
    }
}
