/*
 * A tab button for the fleet screen's left list that shows one ship's name, an optional face image
 * and a marker that appears only when the ship proxy reports the ship as a master ship. A click
 * reports the tab to the owner's callback with false.
 */
using factory.ui;
using messages.down;
using protobufdata;
using UnityEngine;
using UnityEngine.UI;
using managers;
using uihandler;

namespace ship.ui {
    /// <summary>
    /// 出战界面 左侧列表标签
    /// </summary>
    public class FleetShipTabItem : TabBtn {
        private System.Action<FleetShipTabItem, bool> selectHandler;

        public ShipDetail ship;
        private ShipFace face;
        private bool isMaster;
        private Transform masterT;

        public FleetShipTabItem(Transform transformV, Transform txtT, Transform warT, Transform imageT, System.Action<FleetShipTabItem, bool> selectAct) : base(
                transformV, txtT) {
            this.selectHandler = selectAct;
            if (imageT != null) {
                this.face = new ShipFace(imageT.GetComponent<UnityEngine.UI.Image>());
            }
            this.masterT = warT;
        }

        protected sealed override void SelectHandler() {
            selectHandler(this,false);
        }

        public void ShowData( ShipDetail currShip) {
            this.ship = currShip;
            isMaster = Proxies.ship.IsMaster(currShip.shipid);
            if (face != null) {
                face.Show(currShip.id);
            }
            SetActive(true);
            ShowText(currShip.data.name);
            // This line must follow SetActive(true), which turns the marker on together with the
            // tab; otherwise a non-master ship would keep showing it.
            masterT.gameObject.SetActive(isMaster);
        }

        public void ShowText(string str)
        {
            txt.text = str;
        }

        public void Close() {
            SetActive(false);
        }

        /// <summary>
        /// Showing or hiding the tab also toggles the marker and the face image, so Close hides all
        /// three.
        /// </summary>
        public override void SetActive(bool bl) {
            base.SetActive(bl);
            masterT.gameObject.SetActive(bl);
            if (face != null) {
                face.image.gameObject.SetActive(bl);
            }
        }
    }
}
