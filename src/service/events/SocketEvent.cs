/*
 * Raised through the shared dispatcher once SocketService sees its WebSocket become connected.
 */
using com.jallevia.events;
#pragma warning disable 168
#pragma warning disable 219
namespace service.events
{
	class SocketEvent : Event
	{
		public static string CONNECTED = "connected";
		
		public SocketEvent(string type) : base(type)
		{
		}
	}
}
