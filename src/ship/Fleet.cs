/*
 * Shows the player's fleet as a left list of ship tabs, with one tab selected and its name, level
 * and captain shown, and a right queue of the ships that are not out. Refresh is the single
 * rebuild path. It runs on OnLive, on every ship property update from the ship proxy while the
 * panel lives, and whenever FleetModel reports a replace. Tabs are only ever added, by reusing or
 * cloning prefab rows, and tabs beyond the ship count are closed. The captain button opens
 * CaptainChange for the selected ship.
 */
using System.Collections.Generic;
using System.Linq;
using framework.gui;
using framework.utils;
using framwork.cc;
using managers;
using managers.events;
using messages.down;
using ship.model;
using ship.ui;
using uihandler;
using UnityEngine;
using UnityEngine.UI;

namespace ship {
    /// <summary>
    /// 舰队：左侧船只列表，选中船只可更换船长；右侧出征队列和船坞
    /// </summary>
    public class Fleet : Panel {
        private FleetModel pm;
        private FleetQueue queue;
        private List<FleetShipTabItem> tabs;
        private ShipDetail selectedShip;
        private Transform tabG;
        private Transform tabTxtG;
        private Transform warG;
        private Transform imageG;
        private Text nameTxt;
        private Text lvTxt;
        private Text captainTxt;
        /// <summary>
        /// 左侧列表行距
        /// </summary>
        private const float spNum = 100f;

        public static void Show() {
            InitPanel<Fleet>("fleet", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace() {
            SetTitle(C.c("舰队"));
            pm = new FleetModel();
            pm.replaceDone = Refresh;
            queue = new FleetQueue(Find("queue"), pm);
            tabG = Find("tabG");
            tabTxtG = Find("tabTxtG");
            warG = Find("warG");
            imageG = Find("imageG");
            tabs = new List<FleetShipTabItem>();
            nameTxt = GetChild<Text>("nameTxt");
            lvTxt = GetChild<Text>("lvTxt");
            captainTxt = GetChild<Text>("captainTxt");
            new XButton(Find("captainBtn"), C.c("更换船长"), ClickCaptain, Find("captainBtnTxt"));
            SetVisible(true, false);
        }

        protected override void OnLive() {
            // Paired with the removal in OnDead, so a closed panel stops refreshing.
            Proxies.ship.AddEventListener(ShipEvent.SHIP_PROP_UPDATE, ShipChange);
            Refresh();
        }

        protected override void OnDead() {
            Proxies.ship.RemoveEventListener(ShipEvent.SHIP_PROP_UPDATE, ShipChange);
        }

        /// <summary>
        /// 更换船长后船只数据被整条替换，列表要重新读取
        /// </summary>
        private void ShipChange(com.jallevia.events.Event e) {
            Refresh();
        }

        private void Refresh() {
            var ships = Proxies.ship.shiplist;
            // Only grows the list; tabs built for an earlier, longer ship list stay and are closed
            // in the loop below.
            for (int i = tabs.Count; i < ships.Count; i++) {
                tabs.Add(new FleetShipTabItem(GetRow(tabG, i), GetRow(tabTxtG, i), GetRow(warG, i), GetRow(imageG, i), SelectShip));
            }
            FleetShipTabItem selectTab = null;
            for (int i = 0; i < tabs.Count; i++) {
                var tab = tabs[i];
                if (ships.Count > i) {
                    tab.ShowData(ships[i]);
                    // Matched by shipid rather than by reference because ship records are replaced
                    // whole, so the previous selection survives a refresh.
                    if (selectedShip != null && ships[i].shipid == selectedShip.shipid) {
                        selectTab = tab;
                    }
                } else {
                    tab.Close();
                }
            }
            // Falls back to the first tab when nothing was selected or the selected ship is no
            // longer in the list.
            SelectShip(selectTab ?? tabs[0], true);
            //船坞为未出战的船只
            queue.Show(ships.Where(ship => !Proxies.ship.IsMaster(ship.shipid)).ToList());
        }

        /// <summary>
        /// 预制里的行不够时复制第0行并下移
        /// </summary>
        private Transform GetRow(Transform group, int i) {
            if (group.childCount > i) {
                return group.GetChild(i);
            }
            var baseT = group.GetChild(0);
            var t = GameObject.Instantiate(baseT, group, false);
            // Each clone sits spNum times its index below row 0; with row 0 at y 0, row 6 goes to
            // y −600.
            t.localPosition = new Vector3(baseT.localPosition.x, baseT.localPosition.y - spNum * i, 0);
            return t;
        }

        private void SelectShip(FleetShipTabItem tab, bool isMust) {
            for (int i = 0; i < tabs.Count; i++) {
                tabs[i].Select(tabs[i] == tab);
            }
            // The selected ShipDetail is kept so Refresh can find its tab again by shipid.
            selectedShip = tab.ship;
            nameTxt.text = DisStyle.GetQualityName(selectedShip.data.name, selectedShip.data.quality);
            lvTxt.text = string.Format(C.c("等级:{0}"), selectedShip.level);
            // A captain of 0 means none; any other value is an id looked up in the captain proxy.
            if (selectedShip.captain == 0) {
                captainTxt.text = string.Format(C.c("船长:{0}"), C.c("无"));
            } else {
                captainTxt.text = string.Format(C.c("船长:{0}"), ProtobufUtils.GetName(Proxies.captain.GetCaptain(selectedShip.captain)));
            }
        }

        private void ClickCaptain() {
            CaptainChange.Show(selectedShip);
        }
    }
}
