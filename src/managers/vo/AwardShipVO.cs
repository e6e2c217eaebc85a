/*
 * Holds five integer ship stat increments from an award.
 */
using static protobufdata.Param;

namespace managers.vo
{
	public class AwardShipVO
	{
		public int addAck;
		public int addLife;
		public int addDef;
		public int addAspd;
		public int addExp;
	}
}
