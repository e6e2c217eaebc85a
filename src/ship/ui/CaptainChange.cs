/*
 * Shows a paged panel of captains not assigned to any ship and puts the chosen one on a given
 * ship. Show(ShipDetail) sets the target ship before the panel's own Show builds the unassigned
 * list, computes the page count and draws page one. The prev and next buttons move the page and
 * redraw it through ShowCaptain. Choosing an item calls ChangeCaptain, which unequips any current
 * captain, equips the choice if there is one, and closes the Lv2 layer through EquipDone when an
 * equip call completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using framework;
using framework.gui;
using UnityEngine;
using UnityEngine.UI;
using managers;
using framwork.cc;
using uihandler;
using DG.Tweening;
using messages.down;
using messages.up;

namespace ship.ui{
    public class CaptainChange:Panel
    {
        List<CaptainChangeItem> iconList;
        PageUI page;

        List<CaptainInfo> captainlist;
        ShipDetail ship;

        public CaptainChange()
        {
        }

        public static CaptainChange Show(ShipDetail ship)
        {
            CaptainChange panel = InitPanel<CaptainChange>("captainchange", MonoWapper.LayerDistance.Lv2);
            panel.ship = ship;
            panel.Show();
            return panel;
        }

        protected override void InitFace()
        {
            SetTitle(C.c("更换船长"));
            var iconGroup = Find("iconG");
            var faceGroup = Find("faceGroup");
            var txtListG = Find("txtListG");
            var bgG = Find("bgG");
            var iconNum = iconGroup.childCount;

            iconList = new List<CaptainChangeItem>(iconNum - 1);
            for ( int i = 0 ; i<iconNum; i++)
            {
                CaptainChangeItem item = new CaptainChangeItem(txtListG.GetChild(i), 
                                            iconGroup.GetChild(i),bgG.GetChild(i),faceGroup,ChangeCaptain);
                // Slot 0 becomes the uninstall button and is kept out of iconList, so a page shows
                // childCount - 1 captains.
                if (i == 0)
                {
                    //卸载船长按钮
                    item.ShowUninstall();
                } else{
                    iconList.Add(item);
                }
            }

            page = new PageUI(Find("page"), ClickPrev, ClickNext, null, null);
            SetVisible(true, false);
        }
    
        void Show()
        {
            captainlist = new List<CaptainInfo>();
            foreach (CaptainInfo captainInfo in Proxies.captain.captainlist.Where((captainInfo) => {
				return captainInfo.shipid == 0;
			})){
                captainlist.Add(captainInfo);
            }
			// Example: 7 free captains with 3 slots give ceil(7/3) = 3 pages, and with no free
			// captains the count is 0.
			int lastpagenum = Mathf.CeilToInt((float)captainlist.Count/(float)iconList.Count);

			page.UpdatePage(1, lastpagenum, 1);
			ShowCaptain(1);
        }

		void ClickPrev()
		{
			page.UpdatePage(page.pagenum - 1, page.pagecount, 1);
			ShowCaptain(page.pagenum);
		}

		void ClickNext()
		{
			page.UpdatePage(page.pagenum + 1, page.pagecount, 1);
			ShowCaptain(page.pagenum);
		}

        void ChangeCaptain(CaptainInfo captain)
        {
            if (ship.captain != 0)
            {
                Proxies.ship.Unequip(ship.shipid, EquipDone, 0, ship.captain);
            }

            // With a null captain only the unequip runs, which leaves the ship without a captain.
            if (captain != null)
            {
                Proxies.ship.Equip(ship.shipid, EquipDone, 0, captain.captainid);
            }
        }

        void EquipDone()
        {
            Panel.CloseLv(MonoWapper.LayerDistance.Lv2);
        }

        void ShowCaptain(int pageNum)
		{
            int captainNum = iconList.Count;

			// Example: 7 captains, 3 slots and page 3 give num = 7 - 6 = 1, so GetRange(6, 1) runs
			// and the other two slots close.
			int num = captainlist.Count - (pageNum - 1) * captainNum;
			if (num >= captainNum)
				num = captainNum;
			List<CaptainInfo> showList = captainlist.GetRange((pageNum - 1) * captainNum, num);

			for (int i = 0; i < iconList.Count; ++i){
                CaptainChangeItem item = iconList[i];
				if (showList.Count > i){
					item.ShowData(showList[i]);
				}else{
					item.Close();
				}
			}
		}
	}
}
