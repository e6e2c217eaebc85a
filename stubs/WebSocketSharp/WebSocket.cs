// Stand-in for websocket-sharp's WebSocket client, over System.Net.WebSockets.ClientWebSocket.
using System;
using System.IO;
using System.Net.WebSockets;
using System.Threading;

namespace WebSocketSharp
{
	public class WebSocket
	{
		private readonly Uri uri;

		private readonly string[] protocols;

		private readonly object sendLock = new object();

		private volatile ClientWebSocket client;

		public event EventHandler OnOpen;

		public event EventHandler<MessageEventArgs> OnMessage;

		public event EventHandler<ErrorEventArgs> OnError;

		public event EventHandler<CloseEventArgs> OnClose;

		public WebSocket(string url, params string[] protocols)
		{
			this.uri = new Uri(url);
			this.protocols = protocols;
		}

		/// <summary>Sent as the Origin header of the handshake.</summary>
		public string Origin { get; set; }

		public bool IsConnected
		{
			get
			{
				ClientWebSocket socket = this.client;
				return socket != null && socket.State == WebSocketState.Open;
			}
		}

		/// <summary>Connects synchronously; on failure raises OnError and OnClose.</summary>
		public void Connect()
		{
			ClientWebSocket socket = new ClientWebSocket();
			// The socket goes straight to its host, whatever proxy the HTTP requests use.
			socket.Options.Proxy = null;
			if (this.Origin != null)
			{
				socket.Options.SetRequestHeader("Origin", this.Origin);
			}
			foreach (string protocol in this.protocols)
			{
				socket.Options.AddSubProtocol(protocol);
			}
			try
			{
				socket.ConnectAsync(this.uri, CancellationToken.None).GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				socket.Dispose();
				this.RaiseError("An exception has occurred while connecting: " + e.Message);
				this.RaiseClose(new CloseEventArgs());
				return;
			}
			this.client = socket;
			if (this.OnOpen != null)
			{
				this.OnOpen(this, EventArgs.Empty);
			}
			Thread receiver = new Thread(() => this.Receive(socket));
			receiver.IsBackground = true;
			receiver.Start();
		}

		/// <summary>Sends one binary message.</summary>
		public void Send(byte[] data)
		{
			ClientWebSocket socket = this.client;
			if (socket == null || socket.State != WebSocketState.Open)
			{
				this.RaiseError("The current state of the connection is not Open.");
				return;
			}
			try
			{
				lock (this.sendLock)
				{
					socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
				}
			}
			catch (Exception e)
			{
				this.RaiseError("An error has occurred during a send: " + e.Message);
			}
		}

		private void Receive(ClientWebSocket socket)
		{
			byte[] buffer = new byte[8192];
			MemoryStream message = new MemoryStream();
			try
			{
				while (true)
				{
					WebSocketReceiveResult result = socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).GetAwaiter().GetResult();
					if (result.MessageType == WebSocketMessageType.Close)
					{
						socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None).GetAwaiter().GetResult();
						break;
					}
					// Text and binary frames are gathered alike, and only the bytes reach
					// MessageEventArgs; websocket-sharp's message arguments tell which of the two
					// a message was.
					message.Write(buffer, 0, result.Count);
					if (result.EndOfMessage)
					{
						byte[] rawData = message.ToArray();
						message.SetLength(0);
						try
						{
							if (this.OnMessage != null)
							{
								this.OnMessage(this, new MessageEventArgs(rawData));
							}
						}
						catch (Exception e)
						{
							this.RaiseError("An exception has occurred during an OnMessage event: " + e.Message);
						}
					}
				}
			}
			catch (Exception e)
			{
				this.RaiseError("The connection has been lost: " + e.Message);
			}
			socket.Dispose();
			// OnClose gets CloseEventArgs made with no arguments, so the peer's close status and
			// description in result are not passed on; websocket-sharp's CloseEventArgs carries
			// the close code and reason received.
			this.RaiseClose(new CloseEventArgs());
		}

		private void RaiseError(string message)
		{
			if (this.OnError != null)
			{
				this.OnError(this, new ErrorEventArgs(message));
			}
		}

		private void RaiseClose(CloseEventArgs e)
		{
			if (this.OnClose != null)
			{
				this.OnClose(this, e);
			}
		}
	}
}
