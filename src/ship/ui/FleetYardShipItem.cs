/*
 * Fills one row with a ship's name, level, power and captain, and wires a separate button whose
 * click passes the whole row to the owner's callback, so the callback can read the row's ship.
 * currShip stays null until Show runs, so a click before that hands the callback a row with no
 * ship. SetActive keeps the button shown or hidden together with the row.
 */
using System;
using framwork.cc;
using framework.utils;
using managers;
using messages.down;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace ship.ui {
    /// <summary>
    /// 船坞一行：名称、等级、战力、船长，操作按钮出战
    /// </summary>
    public class FleetYardShipItem : UIItem {
        public ShipDetail currShip;
        private Text nameTxt;
        private Text lvTxt;
        private Text powerTxt;
        private Text captainTxt;
        private XButton btn;
        private Action<FleetYardShipItem> selectHandler;

        public FleetYardShipItem(Transform txtT, Transform btnT, Action<FleetYardShipItem> selectAct) : base(txtT) {
            selectHandler = selectAct;
            nameTxt = GetChild<Text>("nameTxt");
            lvTxt = GetChild<Text>("lvTxt");
            powerTxt = GetChild<Text>("powerTxt");
            captainTxt = GetChild<Text>("captainTxt");
            btn = new XButton(btnT, C.c("出战"), ClickBtn);
        }

        private void ClickBtn() {
            selectHandler(this);
        }

        public void Show(ShipDetail ship) {
            currShip = ship;
            nameTxt.text = DisStyle.GetQualityName(ship.data.name, ship.data.quality);
            lvTxt.text = ship.level.ToString();
            powerTxt.text = ship.power.ToString();
            // A captain id of 0 means no captain is assigned, so the captain lookup is skipped and
            // the label gets the placeholder text from C.c.
            if (ship.captain == 0) {
                captainTxt.text = C.c("无");
            } else {
                captainTxt.text = ProtobufUtils.GetName(Proxies.captain.GetCaptain(ship.captain));
            }
        }

        /// <summary>
        /// 按钮在另一个节点下，随行一起显示隐藏
        /// </summary>
        public override void SetActive(bool bl) {
            base.SetActive(bl);
            btn.SetActive(bl);
        }
    }
}
