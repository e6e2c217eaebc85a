/*
 * Sends factory requests through conn.Fetch and handles each reply in a private callback. Tree and
 * boatyard replies go to caller-supplied actions. A compose reply is applied directly to the
 * player, ship, captain and item proxies before the Lv1 panel layer is closed. Every reply is
 * checked with Errors.CheckOk first, and a failed one is ignored, except for boatyard, where
 * failure closes the Lv1 panels.
 */
using framework.mvc;
using framework.service;
using managers;
using messages;
using messages.down;
using messages.up;
using IdNum = messages.up.IdNum;
using service.events;
using System;
using System.Collections.Generic;
using framework.gui;

namespace factory.model
{
    public class FactoryModel : Model
    {
        /// <summary>
        /// ResultUpgradeTree invokes this without a null check, so it must be assigned before
        /// UpgradeTree is called.
        /// </summary>
        public Action<messages.down.UpgradeTree> resultTreeFunc;

        public void UpgradeTree()
        {
            messages.up.UpgradeTree up = new messages.up.UpgradeTree();
            conn.Fetch(CMD.UpgradeTree, ResultUpgradeTree, up);
        }

        void ResultUpgradeTree(RecvEvent recv)
        {
            if (Errors.CheckOk(recv, true))
            {
                messages.down.UpgradeTree dr = recv.param as messages.down.UpgradeTree;
                resultTreeFunc(dr);
            }

        }


        /// <summary>
        /// Only the latest callback is kept, so a second Boatyard call before the first reply
        /// arrives replaces it.
        /// </summary>
        private Action<messages.down.Boatyard> boatyardDone;

        public void Boatyard(int id, Action<messages.down.Boatyard> doneFunc)
        {
            boatyardDone = doneFunc;
            messages.up.Boatyard up = new messages.up.Boatyard();
            up.id = id;
            conn.Fetch(CMD.Boatyard, ResultBoatyard, up);
        }

        private void ResultBoatyard(RecvEvent recv)
        {
            if (Errors.CheckOk(recv, true))
                boatyardDone(recv.param as messages.down.Boatyard);
            else
                Panel.CloseLv(MonoWapper.LayerDistance.Lv1);

        }


        /// <summary>
        /// shipsn is the ship to build and makeNum how many to build, and the material ship ids and
        /// item id/count pairs are copied into the request.
        /// </summary>
        public void Compose(int shipsn, int makeNum, List<int> myMaterialShiplist, List<IdNum> myMaterialItemList)
        {
            messages.up.Compose up = new messages.up.Compose();
            up.id = shipsn;
            up.shiplist.AddRange(myMaterialShiplist);
            up.stocklist.AddRange(myMaterialItemList);
            up.count = makeNum;
            conn.Fetch(CMD.Compose, ResultCompose, up);
        }

        private void ResultCompose(RecvEvent recv)
        {
            if (Errors.CheckOk(recv, true))
            {
                messages.down.Compose dr = recv.param as messages.down.Compose;
                Proxies.player.UpdateAssets(recv.param);
                // Consumed ships are removed before new ones are added, and each new ship that has
                // a captain sets that captain's shipid to itself.
                foreach (int ship in dr.removeShiplist)
                    Proxies.ship.RemoveShip(ship);

                foreach (ShipDetail shipD in dr.newShiplist)
                {
                    Proxies.ship.AddShip(shipD);

                    if (shipD.captain != 0)
                        Proxies.captain.GetCaptain(shipD.captain).shipid = shipD.shipid;
                }
                Proxies.ship.UpdateMaster(dr.masterList);

                // Equipment and captains freed by the compose are unbound by setting shipid to 0,
                // and a stock not found locally is skipped.
                foreach (int stock in dr.idleEquiplist)
                {
                    UpdateItem item = Proxies.item.GetItemByStock(stock);
                    if (item != null)
                        item.shipid = 0;
                }
                foreach (int captain in dr.idleCaptainlist)
                {
                    Proxies.captain.GetCaptain(captain).shipid = 0;
                }
                Proxies.ship.UpdateMaster(dr.masterList);

                // Plays the build animation for the first new ship, then replaces changed ships
                // and closes the Lv1 panels.
                ani.ShipAni.Show(dr.newShiplist[0].id);

                foreach (ShipDetail shipD in dr.updateShiplist)
                    Proxies.ship.ReplaceShip(shipD);

                Panel.CloseLv(MonoWapper.LayerDistance.Lv1);
            } 
        }
    }
}
