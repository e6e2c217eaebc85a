/*
 * One slot of the fleet's battle line. ShowData binds a ship and shows its icon, quality name and
 * power, and Close turns the slot into an empty one. A click on the icon passes the item itself to
 * the handler, which can read currShip to get the ship, or null for an empty slot.
 */
using System;
using framwork.cc;
using messages.down;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace ship.ui {
    /// <summary>
    /// 出战船只格子，点击卸下
    /// </summary>
    public class FleetShipItem : UIItem {
        public ShipDetail currShip;
        private Icon icon;
        private Text nameTxt;
        private Text powerTxt;
        private Action<FleetShipItem> clickHandler;

        public FleetShipItem(Transform iconT, Transform faceGroup, Transform nameT, Transform powerT, Action<FleetShipItem> clickAct) : base(iconT) {
            clickHandler = clickAct;
            icon = new Icon(iconT, 100, 100, null, faceGroup);
            // The icon reports its click with itself; ClickIcon swaps that for this item.
            icon.OnClick = ClickIcon;
            nameTxt = nameT.GetComponent<Text>();
            powerTxt = powerT.GetComponent<Text>();
        }

        private void ClickIcon(Icon obj) {
            clickHandler(this);
        }

        public void ShowData(ShipDetail ship) {
            currShip = ship;
            icon.ShowData(ship.data);
            nameTxt.text = DisStyle.GetQualityName(ship.data.name, ship.data.quality);
            powerTxt.text = string.Format(C.c("战力:{0}"), ship.power);
        }

        /// <summary>
        /// 空位
        /// </summary>
        public void Close() {
            // currShip is public and set to null here, marking the slot empty for click handlers.
            currShip = null;
            icon.ShowNone();
            nameTxt.text = C.c("空");
            powerTxt.text = string.Empty;
        }
    }
}
