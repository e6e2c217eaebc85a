/*
 * Sends the two trade-navigation requests over conn and hands each reply's decoded message to a
 * stored callback. Each request has a single callback field, so calling it again before the reply
 * arrives replaces the earlier callback. When a reply fails Errors.CheckOk, the callback is
 * neither called nor cleared.
 */
using framework.mvc;
using framework.service;
using System;

namespace business.model
{
    public class BusinessModel : Model
    {
        public BusinessModel()
        {
            
        }

        Action<messages.down.EgEnter> egDoneFunc;
        public void EgEnter(Action<messages.down.EgEnter> doneFunc)
        {
            egDoneFunc = doneFunc;
            messages.up.EgEnter up = new messages.up.EgEnter();
            conn.Fetch(messages.CMD.EgEnter, ResultEgEnter, up);
        }

        void ResultEgEnter(service.events.RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                // The param is cast with as, so the callback receives null if the reply carries a
                // different message type; the field is cleared after the call.
                egDoneFunc(recv.param as messages.down.EgEnter);
                egDoneFunc = null;
            }
        }

        Action<messages.down.EgUpdate> egUpdateFunc;
        public void EgUpdate(int shipid, Action<messages.down.EgUpdate> doneFunc)
        {
            egUpdateFunc = doneFunc;
            messages.up.EgUpdate up = new messages.up.EgUpdate();
            // The update is requested for the ship whose id is passed in; EgUI passes the ship it
            // picked in Init.
            up.shipid = shipid;
            conn.Fetch(messages.CMD.EgUpdate, ResultEgUpdate, up);
        }

        void ResultEgUpdate(service.events.RecvEvent recv)
        {
            if (Errors.CheckOk(recv))
            {
                egUpdateFunc(recv.param as messages.down.EgUpdate);
                egUpdateFunc = null;
            }
        }
    }
}
