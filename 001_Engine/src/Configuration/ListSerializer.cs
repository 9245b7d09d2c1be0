/*
 * Reads a "List" element into a List<T> of the first item type. The base reader yields an
 * ArrayList, a List<T> is created by reflection, and each item is copied into it. Writing uses the
 * inherited IEnumerable layout unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Engine.Configuration
{
    internal class ListSerializer : EnumerationSerializer
    {
        public ListSerializer() : base(typeof(List<>))
        {
        }

        public override bool DeserializeFromXML(System.Xml.XmlNode data, Type[] listItemTypes, out object value)
        {
            value = null;

            object valueToConvert = null;
            // A failed or null base result stops here, before any list is created.
            if (!base.DeserializeFromXML(data, listItemTypes, out valueToConvert) || valueToConvert == null) return false;
            if (!(valueToConvert is ArrayList)) return false;

            // GetInstance returns null when the generic list cannot be built, and that ends the
            // call with false.
            IList convertedList = this.GetInstance(listItemTypes[0]);
            if (convertedList == null) return false;

            value = convertedList;
            ArrayList inputList = (ArrayList)valueToConvert;
            foreach (object obj in inputList)
            {
                // IList.Add on a List<T> checks each item's type at runtime.
                convertedList.Add(obj);
            }
            return true;
        }

        protected IList GetInstance(Type innerType)
        {
            try
            {
                // Closes List<> over the item type and calls its parameterless constructor. Any
                // exception becomes null.
                Type listType = typeof(List<>).MakeGenericType(new Type[] { innerType });
                if (listType == null) return null;
                ConstructorInfo listCI = listType.GetConstructor(Type.EmptyTypes);
                if (listCI == null) return null;
                return listCI.Invoke(null) as IList;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
