/*
 * Sends a list of ship ids to the server and, once the reply passes the error check, stores the
 * returned list in the ship proxy and fires replaceDone.
 */
using messages;
using messages.up;
using messages.down;
using System;
using System.Collections.Generic;
using managers;
using framework.mvc;

namespace ship.model{
    public class FleetModel:Model{
        public Action replaceDone;

        public FleetModel(){
        }

        public void ReplaceShip(List<int> masterList)
        {
            messages.up.ReplaceShip msg = new messages.up.ReplaceShip();
            masterList.ForEach((int shipid)=> { 
                msg.masterList.Add(shipid);
            });
            conn.Fetch(CMD.ReplaceShip, ResultReplaceShip, msg);
        }

        private void ResultReplaceShip(service.events.RecvEvent recv)
        {
            if (framework.service.Errors.CheckOk(recv, true))
            {
                messages.down.ReplaceShip msg = recv.param as messages.down.ReplaceShip;
                Proxies.ship.UpdateMaster(msg.masterList);
                // replaceDone is invoked with no null check, so callers must assign it before
                // ReplaceShip's reply arrives.
                replaceDone();
            }
        }
    }

    public class FleetShip{
        public ShipDetail ship;    
    }
}
