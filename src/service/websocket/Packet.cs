/*
 * One outgoing message before encoding. INFO packets carry cid 0 and get no reply callback; FETCH
 * packets carry an id that the reply echoes.
 */
using ProtoBuf;
#pragma warning disable 168
#pragma warning disable 219
namespace service.websocket
{
	public class Packet
	{
		public enum Mode
		{
			
			INFO,
			
			FETCH
		}
		
		public IExtensible msg;
		
		/// <summary>
		/// Left unset by the constructor; SocketService.Emit assigns it at the moment the packet is
		/// written, so pids follow actual send order.
		/// </summary>
		public ushort pid;
		
		public ushort cid;
		
		public string cmd;
		
		public Packet.Mode mode;
		
		public string roleid;
		
		public Packet(string cmd, IExtensible msg, ushort cid, string roleid, Packet.Mode mode = Packet.Mode.INFO)
		{
			this.cmd = cmd;
			this.msg = msg;
			this.cid = cid;
			this.mode = mode;
			this.roleid = roleid;
		}
	}
}
