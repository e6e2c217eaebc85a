/*
 * Collects everything one award carries: currency amounts, item changes, snum, a ship stat change
 * and a captain change.
 */
using System.Collections.Generic; 
using messages.down;

using static protobufdata.Param;

using managers.data;

namespace managers.vo
{
	// 掉落道具，船，船长
	public class AwardVo
	{
		public int honor; //成就
		public int level; //贵族等级 
		public long money;
		public long feiqian;
		public long tongbao;
		public long shell;
		public List<AwardItemVO> updateItems;
		public int snum;
		public AwardShipVO updateShip;
		public AwardCaptainVO captain;
	}
}
