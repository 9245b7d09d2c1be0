using System;

namespace Engine.Operations
{
	/// <summary>
	/// Provides statistical information about a container load operation result.
	/// </summary>
	public sealed class ContainerLoadStatistics
	{
		/// <summary>
		/// Creates a new instance of container statistics.
		/// </summary>
		public ContainerLoadStatistics() { }


		#region Methods

		/// <summary>
		/// Increments the count for the specified type.
		/// </summary>
		/// <param name="type">Type of the loaded item.</param>
		public void Increment(Type type)
		{
			lock (this.sync)
			{
				// TryGet may leave value at 0 for a type not seen yet, so the first item of a type
				// stores 1.
				int value = 0;
				this.properties.TryGet<int>(type, out value);
				value++;
				this.properties.Set<int>(type, value);
			}
		}

		/// <summary>
		/// Resets the statistics.
		/// </summary>
		public void Reset()
		{
			lock (this.sync)
			{
				this.properties.Reset();
			}
		}

		/// <summary>
		/// Returns the total count of all recorded types.
		/// </summary>
		/// <returns>The sum of the counts of all recorded types.</returns>
		public int GetCountAll()
		{
			// The sum is taken under the lock, so it is a consistent snapshot while a load on
			// another thread keeps incrementing.
			lock (this.sync)
			{
				var names = this.properties.GetNames();

				int result = 0;
				for (int i = 0; i < names.Length; i++)
				{
					result += this.properties.Get<int>(names[i]);
				}
				return result;
			}
		}

		/// <summary>
		/// Returns the count recorded for the specified type.
		/// </summary>
		/// <returns>The requested count or its default value if it is not exist.</returns>
		public int GetCount(Type type)
		{
			// Unlike the other members this read does not take the lock.
			return this.properties.Get<int>(type);
		}

		/// <summary>
		/// Gets the types recorded.
		/// </summary>
		/// <returns>The recorded types.</returns>
		public Type[] GetTypes()
		{
			lock (this.sync)
			{
				return this.properties.GetNames();
			}
		}
		#endregion

		#region Private fields
		private readonly object sync = new object();
		private PropertyRegistry<Type> properties = new PropertyRegistry<Type>();
		#endregion
	}
}
