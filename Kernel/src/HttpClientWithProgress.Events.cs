using System;

namespace MyCore
{
	public partial class HttpClientWithProgress
	{
		public delegate void ProgressChangedHandler(object sender, ProgressChangedEventArgs e);
	}

	/// <summary>
	/// bytes read so far of the total (null when the server gives no length), and the last text line received
	/// </summary>
	public class ProgressChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Text events carry both counts as 0; count events carry the last completed line, or null
		/// before any.
		/// </summary>
		public ProgressChangedEventArgs(long? totalBytes, long bytesRead, string text)
		{
			TotalBytes = totalBytes;
			BytesRead = bytesRead;
			Text = text;
		}

		public long? TotalBytes { get; }
		public long BytesRead { get; }
		public string Text { get; }
	}
}
