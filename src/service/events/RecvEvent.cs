/*
 * Carries one decoded server frame as an event whose type is the command name. param holds the
 * protobuf body. status is the server's result code, 0 for success. cid matches the id of the
 * Fetch it answers.
 */
using com.jallevia.events;
using messages;
using ProtoBuf;
#pragma warning disable 168
#pragma warning disable 219
namespace service.events
{
	public class RecvEvent : Event
	{
		public string cmd;
		
		public IExtensible param;
		
		public ushort status;
		
		public ushort cid;
		
		public RecvEvent(string type, IExtensible param, ushort status, ushort cid) : base(type)
		{
			this.cmd = type;
			this.param = param;
			this.status = status;
			this.cid = cid;
		}
	}
}
