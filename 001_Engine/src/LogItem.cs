namespace Engine
{
	using System;

	/// <summary>
	/// A log event: message, type and local creation time. The format constructor runs
	/// string.Format immediately, so a malformed format throws at construction.
	/// </summary>
	public class LogItem
	{
		#region Members

		/// <summary>
		/// Holds the message_field.
		/// </summary>
		private readonly string message;

		/// <summary>
		/// Gets the message of the event.
		/// </summary>
		/// <value>The message.</value>
		public string Message
		{
			get { return this.message; }
		}

		/// <summary>
		/// Holds the type_field.
		/// </summary>
		private readonly LogItemType type = LogItemType.Information;

		/// <summary>
		/// Gets the type of the event.
		/// </summary>
		/// <value>The type.</value>
		public LogItemType Type
		{
			get { return this.type; }
		}

		/// <summary>
		/// Captured when the instance is created, in local time.
		/// </summary>
		private readonly DateTime timeStamp = DateTime.Now;

		public DateTime TimeStamp
		{
			get { return this.timeStamp; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Defaults the type to LogItemType.Information.
		/// </summary>
		public LogItem(string message)
			: this(LogItemType.Information, message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LogItem"/> class.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="message">The message.</param>
		public LogItem(LogItemType type, string message)
		{
			this.message = message;
			this.type = type;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LogItem"/> class.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="messageFormat">The message format.</param>
		/// <param name="messageParams">The message params.</param>
		public LogItem(LogItemType type, string messageFormat, params object[] messageParams)
			: this(type, string.Format(messageFormat, messageParams))
		{
		}

		#endregion
	}
}
