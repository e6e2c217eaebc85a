/*
 * Player leader that also reports its grid cell to Proxies.map whenever it is placed or moves;
 * MoveHandler negates ly.
 */
using System;
using map.model;
using managers;
using messages.down;

namespace map.view.ship
{
	public class MapPlayerItem:MapRoleItem
    {
        public MapPlayerItem(MapAb mapAb, EnterInfo.TeamRes res,String name, System.Action downFunc)
            : base(mapAb,res,name,downFunc)
        {
        }

        public override void SetPos(int x, int y)
        {
            base.SetPos(x,y);
            Proxies.map.SetCurrPos(x, y);
        }


        protected override void MoveHandler() {
            Proxies.map.SetCurrPos(lx,-ly);
        }
    }
}
