// Stand-in for websocket-sharp's event argument classes.
using System;

namespace WebSocketSharp
{
	public class MessageEventArgs : EventArgs
	{
		internal MessageEventArgs(byte[] rawData)
		{
			RawData = rawData;
		}

		/// <summary>The whole message; a text message as its UTF-8 bytes.</summary>
		public byte[] RawData { get; private set; }
	}

	public class ErrorEventArgs : EventArgs
	{
		internal ErrorEventArgs(string message)
		{
			Message = message;
		}

		public string Message { get; private set; }
	}

	public class CloseEventArgs : EventArgs
	{
	}
}
