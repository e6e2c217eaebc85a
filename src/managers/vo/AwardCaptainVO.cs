/*
 * Records one captain change from an award and looks up the captain's Commando data by id when
 * constructed.
 */
using static protobufdata.Param; 

using managers.data;
using messages.down;

namespace managers.vo
{
	public class AwardCaptainVO
	{
		public enum AwardCaptainState 
		{
			Add=0,
			Remove=1,
			LvUp=2,
			Demote=3
		} 

		public AwardCaptainState state;
		public CaptainInfo info;
		public Commando data;

		public AwardCaptainVO(CaptainInfo info, AwardCaptainState state)
		{
			this.info = info; this.state = state;
			this.data = CaptainData.GetCommando(info.id);
		}
	}
}
