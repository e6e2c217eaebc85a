/*
 * Displays one material slot of a ship recipe, which is either a required ship or a required item,
 * with its icon, name and an owned/required counter. ShowShip or ShowMaterial picks the material.
 * ShowMakeNum then recomputes the counter for a build amount and exposes curr, max, costNum and
 * the matching owned ships or item for the caller.
 */
using framework.utils;
using framwork.cc;
using managers;
using messages.down;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using Param = protobufdata.Param;

namespace factory.ui
{
    public class FactoryMaterialIcon : UIItem
    {
        private Icon icon;
        private Text txt;
        public Param.ItemCount itemCount;
        public Param.Ship ship;
        private Text nameTxt;
        public int costNum;
        public int curr;
        public int max;
        public UpdateItem item;
        public List<ShipDetail> ships;

        public FactoryMaterialIcon(Transform iconT, Transform iconLvTxt, Transform txtT, Transform nameTxtT, Transform faceGroup) : base(iconT)
        {
            icon = new Icon(iconT, 150, 150, iconLvTxt, faceGroup);
            txt = txtT.GetComponent<Text>();
            nameTxt = nameTxtT.GetComponent<Text>();
        }

        public void ShowShip(Param.Ship ship)
        {
            this.ship = ship;
            icon.ShowData(ship);
            string intro = C.c(string.Format("等级:{0}", ship.level_max));
            icon.ShowIntro(intro);
            SetActive(true);
            nameTxt.text = DisStyle.GetQualityName(ship.name, ship.quality);
        }

        public void ShowMaterial(Param.ItemCount itemCount)
        {
            this.itemCount = itemCount;
            // Clearing ship is what makes ShowMakeNum treat this slot as an item.
            this.ship = null;
            UpdateItem showItem = new UpdateItem();
            showItem.itemsn = itemCount.itemsn;
            icon.ShowData(showItem);
            icon.ShowIntro(null);
            SetActive(true);
            nameTxt.text = DisStyle.GetQualityName(showItem.data.name, showItem.data.quality);
        }

        public void ShowMakeNum(int makeNum)
        {
            // Hidden slots return early and keep their previous counts.
            if (!gameObject.activeSelf)
                return;

            if (ship != null)
            {
                // A ship material needs two owned ships of that sn per build, so makeNum 3 gives
                // max 6.
                ships = Proxies.ship.GetShipBySn(ship.id);
                curr = ships.Count;
                max = makeNum * 2;
            }
            else
            {
                item = Proxies.item.GetItemBySn(itemCount.itemsn);
                if (item != null)
                    curr = item.count;
                else
                    curr = 0;
                // For an item, makeNum 3 with itemCount.count 4 gives max 12, and owning 5 shows
                // 5/12 in red with costNum 7; costNum is negative when there is a surplus.
                max = makeNum * itemCount.count;
            }

            txt.text = Style.SetColor(curr + "/" + max, curr >= max ? "#00FF00" : "#FF0000");
            costNum = max - curr;
        }

        /// <summary>
        /// Toggles the counter, icon and name text without calling the base SetActive.
        /// </summary>
        public override void SetActive(bool bl)
        {
            txt.gameObject.SetActive(bl);
            icon.SetActive(bl);
            nameTxt.gameObject.SetActive(bl);
        }

        public void Close()
        {
            SetActive(false);
        }
    }
}
