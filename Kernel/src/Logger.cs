/*
 * Helpers that write log text and flush immediately. The path overload creates or appends to the
 * file and closes it on each call, while the writer overloads leave closing to the caller.
 */
using System.IO;

namespace MyCore
{
    public static class Logger
    {
		public static void WriteLog(string message, string logPath)
		{
			FileInfo logFile = new FileInfo(logPath);
			StreamWriter sw;
			if(!logFile.Exists)
			{
				sw = logFile.CreateText();
			}
			else
				sw = logFile.AppendText();
			sw.WriteLine(message);
			sw.Flush();
			sw.Close();
		}
		public static void WriteLineLog(StreamWriter sw, string message)
		{
			sw.WriteLine(message);
			sw.Flush();
		}

		public static void WriteLog(StreamWriter sw, string message)
		{
			sw.Write(message);
			sw.Flush();
		}
	}
}
