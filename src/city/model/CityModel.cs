/*
 * Sends a LeavePort request over conn. When Errors.CheckOk accepts the reply, the reply's zone is
 * passed to Proxies.player.ChangeZone.
 */
using framework.mvc;
using managers;
using messages;
using messages.down;
using service.events;
using uihandler;
using UnityEngine;

namespace city.model
{
    public class CityModel:Model
    {
        public CityModel()
        {

        }

		public void LeavePort(){
			messages.up.LeavePort vo = new messages.up.LeavePort ();
			conn.Fetch (CMD.LeavePort, ResultLeavePort, vo);
		}
		private void ResultLeavePort(RecvEvent recv){
			if (framework.service.Errors.CheckOk (recv)) {
				// The as cast yields null for any other param type, and vo.zone would then throw.
				LeavePort vo = recv.param as LeavePort;
				Proxies.player.ChangeZone (vo.zone);
			}
		}
    }
}
