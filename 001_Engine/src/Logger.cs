/*
 * Writes log text to a UTF-8 file in the temp folder, opened lazily on the first write. Every
 * write first passes CheckCanwriteLog, which refuses while paused or when cannotLog is set, and
 * otherwise opens the file once and reuses the static writer.
 */
namespace Engine
{
	using System;
	using System.IO;
	using System.Text;

	public static class Logger
	{
		private static StreamWriter file;

		private static bool cannotLog = false;

		private static bool paused = false;

		public static bool Paused
		{
			get { return paused; }
		}

		public static void Write(string message)
		{
			if (!CheckCanwriteLog())
				return;

			file.Write(message);
		}

		public static void WriteFormat(string format, params object[] args)
		{
			Write(string.Format(format, args));
		}

		public static void WriteLine()
		{
			if (!CheckCanwriteLog())
				return;

			file.WriteLine();
		}

		public static void WriteLine(string line)
		{
			if (!CheckCanwriteLog())
				return;
			
			// Only this overload stamps the time of day, e.g. "14.05.09 - text"; Write and the
			// empty WriteLine do not.
			string lineWithTimestamp = DateTime.Now.ToString("HH.mm.ss - ") + line;

			file.WriteLine(lineWithTimestamp);
		}

		private static bool CheckCanwriteLog()
		{
			if (paused)
				return false;
			
			if (cannotLog)
				return false;

			// A failed open leaves file null, so the next write tries to open it again.
			if (file == null)
				file = OpenLogginFile();

			return !(file == null);
		}

		private static StreamWriter OpenLogginFile()
		{
			var processTempLocation = Path.GetTempPath(); 
			int number = 0;

			StreamWriter reader = null;
			while (reader == null)
			{
				string numberText = string.Empty;

				// Candidate names are EvteVia.log, then EvteVia1.log, EvteVia2.log
				// and so on.
				if (number != 0)
					numberText = number.ToString();

				string fileName = Path.Combine(processTempLocation, string.Format("EvteVia{0}.log", numberText));

				number++;

				try
				{
					reader = new StreamWriter(fileName, false, Encoding.UTF8);
				}
				catch
				{
				}

				// number is already incremented here, so at most 51 names are tried, EvteVia.log
				// through EvteVia50.log.
				if (number > 50)
					return null;
			}

			// Every write is flushed immediately, with no explicit Flush or Close needed.
			reader.AutoFlush = true;
			// file must be set before WriteLogHead, whose WriteLine calls re-enter
			// CheckCanwriteLog and would otherwise open another file.
			file = reader;
			WriteLogHead();
			return reader;
		}

		// write info message into the file to identify version details.

		private static void WriteLogHead()
		{
			var identity = Services.Get<ZenIdentity>();

			WriteLine("EvteVia log file.");
			WriteLine("Created: " + DateTime.Now.ToString("yyyy.MM.dd. HH.mm.ss"));
			WriteLine("Version: " + identity.Version.ToString(2) + "(" + identity.ReleaseDate.ToShortDateString() + ")");
			WriteLine("---------------------------------------------------------------------------------");
		}
	}
}
