using System.Collections.Generic;

namespace UIControls
{
	/// <summary>
	/// Key and Value structure
	/// </summary>
	/// <typeparam name="T">Key</typeparam>
	/// <typeparam name="U">Value</typeparam>
	public class KeyValuePair<T, U>
	{
		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="key">Key object</param>
		/// <param name="value">Value object</param>
		public KeyValuePair(T key, U value)
		{
			this._key = key;
			this._value = value;
		}
		/// <summary>
		/// Value stays default(U), which is null for reference types and zero for numbers, until it
		/// is set through Value.
		/// </summary>
		public KeyValuePair(T key)
		{
			this._key = key;
		}

		#region properties
		/// <summary>
		/// Key is fixed at construction, while Value can be replaced.
		/// </summary>
		private readonly T _key;
		/// <summary>
		/// Gets key object
		/// </summary>
		public T Key { get { return _key; } }
		private U _value;
		/// <summary>
		/// Gets or sets value object
		/// </summary>
		public U Value { get { return _value; } set { _value = value; } }
		#endregion
	}
}
