/*
 * Drives the fleet screen's sortie queue. Five fixed slots show the ships from the ship proxy's
 * master list, and a seven-row paged shipyard list shows the ShipDetail list passed to Show.
 * Clicking a yard row appends that ship's id to a Clone of masterList, and clicking a filled slot
 * removes its id. In both cases the resulting id list goes to the FleetModel through ReplaceShip
 * instead of being applied here. Show must run before the page buttons are used, because
 * ShowYardShip reads shipyardList.
 */
using System.Collections.Generic;
using messages.down;
using protobufdata;
using ship.model;
using UnityEngine;
using uihandler;
using utils;

namespace ship.ui {
    /**
     * 出征队列
     */

    public class FleetQueue : UIItem {
        //出征船只
        private List<FleetShipItem> shipIconList;
        private List<FleetYardShipItem> yardItems;
        private PageUI page;
        private FleetModel pm;
        private List<ShipDetail> shipyardList;

        public FleetQueue(Transform transformV, FleetModel pm) : base(transformV) {
            this.pm = pm;
            // The capacity of 5 is the slot count, and the loop below adds one item per slot, so
            // iconG, nameTxtG and powerTxtG each need at least five children, while every slot
            // shares faceGroup.
            shipIconList = new List<FleetShipItem>(5);
            var iconG = Find("iconG");
            var faceGroup = Find("faceGroup");
            var nameTxtG = Find("nameTxtG");
            var powerTxtG = Find("powerTxtG");
            for (int i = 0; i < shipIconList.Capacity; i++) {
                shipIconList.Add(new FleetShipItem(iconG.GetChild(i), faceGroup, nameTxtG.GetChild(i), powerTxtG.GetChild(i),
                                                   UnEquipShip));
            }

            //船坞
            var txtListG = Find("txtListG");
            var btnG = Find("btnG");
            // Seven rows per shipyard page; this count is also the page size used in ShowYardShip,
            // and txtListG and btnG each need at least seven children.
            yardItems = new List<FleetYardShipItem>(7);
            for (int i = 0; i < yardItems.Capacity; i++) {
                yardItems.Add(new FleetYardShipItem(txtListG.GetChild(i), btnG.GetChild(i), SelectYardShip));
            }

            GetChild<UnityEngine.UI.Text>("t0").text = framwork.cc.C.c("名称");
            GetChild<UnityEngine.UI.Text>("t1").text = framwork.cc.C.c("等级");
            GetChild<UnityEngine.UI.Text>("t2").text = framwork.cc.C.c("战力");
            GetChild<UnityEngine.UI.Text>("t3").text = framwork.cc.C.c("船长");
            GetChild<UnityEngine.UI.Text>("t4").text = framwork.cc.C.c("操作");
            page = new PageUI(Find("page"), PrevHandler, NextHandler, null, Find("pageTxt"));
            // Starting at page 1 makes the first ShowYardShip read from index 0.
            page.pagenum = 1;
        }

        void PrevHandler() {
            page.UpdatePage(page.pagenum - 1, page.pagecount, 1);
            ShowYardShip();
        }

        void NextHandler() {
            page.UpdatePage(page.pagenum + 1, page.pagecount, 1);
            ShowYardShip();
        }

        /// <summary>
        /// The argument fills only the shipyard list; the sortie slots come from the proxy, and
        /// slots beyond its count are closed.
        /// </summary>
        public void Show(List<ShipDetail> list) {
            //出战列表
            var shipList = managers.Proxies.ship.GetMasterList();
            for (int i = 0; i < shipIconList.Count; i++) {
                var item = shipIconList[i];
                if (shipList.Count > i) {
                    item.ShowData(shipList[i]);
                } else {
                    item.Close();
                }
            }
            //船坞

            shipyardList = list;
            ShowYardShip();
        }

        private void ShowYardShip() {
            int len = yardItems.Count;
            // The page count is the list size over seven, rounded up: 15 ships give ceil(15/7f) =
            // 3 pages, and page 3 starts at index 14, shows one row and hides the other six.
            page.UpdatePage(page.pagenum, Mathf.CeilToInt(shipyardList.Count / (len * 1f)), 1);
            var vos = ObjectUtils.GetRangeList(shipyardList, (page.pagenum - 1) * len, len);
            for (int i = 0; i < len; i++) {
                var item = yardItems[i];
                if (vos.Count > i) {
                    item.Show(vos[i]);
                    item.SetActive(true);
                } else {
                    item.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 选择船坞船只
        /// </summary>
        private void SelectYardShip(FleetYardShipItem item) {
            // Five matches the number of sortie slots, so a full queue gets a notice and no
            // request is sent.
            if (managers.Proxies.ship.masterList.Count == 5) {
                uihandler.Alert.ShowNotice(framwork.cc.C.c("出战队列已满,请先卸下出战船只"));
                return;
            }
            var list = utils.ObjectUtils.Clone(managers.Proxies.ship.masterList);
            list.Add(item.currShip.shipid);
            pm.ReplaceShip(list);
        }

        private void UnEquipShip(FleetShipItem item) {
            Debug.Log("卸载船只");
            // An empty slot has no currShip, so clicking it sends nothing.
            if (item.currShip != null) {
                var list = utils.ObjectUtils.Clone(managers.Proxies.ship.masterList);
                list.Remove(item.currShip.shipid);
                pm.ReplaceShip(list);
            }
        }
    }

    internal class ShipLvUpCalcVo {
        public int level;
        public messages.down.CaptainInfo captain;
        public int count;
        public Param.Ship data;
    }
}
