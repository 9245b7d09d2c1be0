/*
 * Stores values of any type, boxed as object, under TProp keys. AllowDefault governs two things.
 * When it is false, Set ignores default values and Get returns default for a missing name. When it
 * is true, defaults are stored and Get throws for a missing name.
 */
using System;
using System.Collections.Generic;

namespace Engine {
	/// <summary>
	/// Registry of named property values.
	/// </summary>
	public class PropertyRegistry<TProp> where TProp:class {

		/// <summary>
		/// Control property value override setting.
		/// </summary>
		public bool AllowDefault { get; set; }
		
		private Dictionary<TProp, object> props = new Dictionary<TProp, object>();

		public PropertyRegistry() {
			AllowDefault = false;
		}

		public bool Set<T>(TProp name, T value) {
			if (name == null)
				throw new ArgumentNullException("name", "Name must be valid");
			// With AllowDefault false, Set(name, 0) or a null value returns false and leaves any
			// earlier value in place.
			if (!AllowDefault && EqualityComparer<T>.Default.Equals(value, default(T)))
				return false;
			props[name] = value;
			return true;
		}

		/// <summary>
		/// The cast throws InvalidCastException on a type mismatch. For example, an int stored
		/// earlier cannot be unboxed as long.
		/// </summary>
		public T Get<T>(TProp name) {
			if (name == null)
				throw new ArgumentNullException("name", "Name must be valid");
			object ret = null;
			// test if preregistered
			if (props.TryGetValue(name, out ret)) {
				// test type
				return (T)ret;
			} else if (!AllowDefault)
				return default(T);
			else
				throw new ArgumentException("Property not exists with this name.", "name");
		}
		
		public bool Has(TProp name) {
			return props.ContainsKey(name);
		}
		
		/// <summary>
		/// A stored null never matches, because "null is T" is false.
		/// </summary>
		public bool Has<T>(TProp name) {
			object ret = null;
			if (props.TryGetValue(name, out ret))
				return (ret is T);
			else
				return false;
		}
		
		public bool TryGet<T>(TProp name, out T value) {
			value = default(T);
			// test if preregistered
			object ret = null;
			if (props.TryGetValue(name, out ret)) {
				// test type
				if (ret is T) {
					value = (T)ret;
					return true;
				}
				return false;
			} else
				return false;
		}
		
		/// <summary>
		/// Returns a copy, so later changes to the registry do not affect it.
		/// </summary>
		public TProp[] GetNames() {
			TProp[] arr = new TProp [props.Count];
			props.Keys.CopyTo(arr, 0);
			return arr;
		}
		
		public void Reset() {
			props.Clear();
		}

	}
}
