/*
 * Holds a From and a To value of any type; neither constructor checks their order.
 */
using System;

namespace Engine.Tools
{
	public class Range<T>
	{
		#region Private data

		private T from;
		private T to;

		#endregion Private data

		#region Public properties

		public T From
		{
			get { return this.from; }
			set { this.from = value; }
		}
		public T To
		{
			get { return this.to; }
			set { this.to = value; }
		}

		#endregion Public properties

		#region Constructor

		/// <summary>
		/// Leaves both ends at default(T).
		/// </summary>
		public Range()
		{
		}
		public Range(T from, T to)
		{
			this.From = from;
			this.To = to;
		}

		#endregion Constructor

	} // Range<T>
}
