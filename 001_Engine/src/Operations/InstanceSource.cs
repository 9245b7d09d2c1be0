using System.Collections;
using System.Collections.Generic;

namespace Engine.Operations
{
	/// <summary>
	/// A bag of objects found by their type, such as the options of an operation: Get&lt;T&gt;
	/// gives the first object added that is a T.
	/// </summary>
	public class InstanceSource : IEnumerable<object>
	{
		private readonly List<object> instances = new List<object>();

		/// <summary>
		/// Adds an object; null is not added.
		/// </summary>
		/// <param name="instance">Object to be added</param>
		public void Add(object instance)
		{
			if (instance == null)
				return;
			lock (instances)
				instances.Add(instance);
		}

		/// <summary>
		/// Gets the first object that is a T, or null (the default of T) when there is none.
		/// </summary>
		public T Get<T>()
		{
			lock (instances)
			{
				foreach (object instance in instances)
					if (instance is T)
						return (T)instance;
			}
			return default(T);
		}

		public IEnumerator<object> GetEnumerator()
		{
			lock (instances)
				return ((IEnumerable<object>)instances.ToArray()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
