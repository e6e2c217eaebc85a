/*
 * Plain data holder for one player's state: platform and server, profile, currencies, VIP and
 * counter values, and the captain, ship and master lists. The captain and ship entries use types
 * from messages.down.
 */
using System.Collections.Generic;

namespace managers.vo
{
	public class PlayerVo
	{
		public string plat;
		public string server;
		public string name;
		public int sex;
		public int campid;
		public string resid;
		public int honor; //成就
		public int roleLevel; //贵族等级 
		public long money;
		public long feiqian;
		public long tongbao;
		public messages.down.Zone zone;
		public int vipLevel;
		public int vtb;
		public bool gamemaster;
		public bool isCombo;
		public int snum;
		public int snumTongbao;
		public int freeAddsnum;
		public int stockNum;
		public int treasureNum;
		public List<messages.down.CaptainInfo> captainlist;
		public List<messages.down.ShipDetail> shiplist;
		public List<int> masterList;
	}
}
