/*
 * Tracks which goods ids are open, and requests EpCity data for a city, passing the reply back
 * through a callback. Init or UpdateOpen must set the open list before IsOpen is used, because
 * Contains on a null list throws.
 */
using framework.mvc;
using messages;
using messages.down;
using messages.up;
using System;
using System.Collections.Generic;
using Message = service.events.RecvEvent;

namespace managers
{
	public class GoodsProxy : Model
	{
        private List<int> openGoods;
        private Action<messages.down.EpCity> epDoneFunc;

        public GoodsProxy()
		{
        }

        public void Init(List<int> goodses)
        {
            openGoods = goodses;
        }

        public bool IsOpen(int goodsid)
        {
            return openGoods.Contains(goodsid);
        }

        public void UpdateOpen(List<int> goodses)
        {
            openGoods = goodses;
        }

        public void EpCity(int cityid, Action<messages.down.EpCity> doneFunc)
        {
            // Only one callback is held. A second request before the reply overwrites it, and
            // after the first successful reply it is cleared, so a later reply finds none.
            epDoneFunc = doneFunc;

            messages.up.EpCity msg = new messages.up.EpCity();
            msg.cityid = cityid;
		
			conn.Fetch(CMD.EpCity, ResultEpCity, msg);
		}
		
		private void ResultEpCity(Message recv)
        {
            // On failure the callback stays stored and is not called.
            if (framework.service.Errors.CheckOk(recv))
            {
                if (epDoneFunc != null) epDoneFunc((recv.param as messages.down.EpCity));
                epDoneFunc = null;
            }
        }
    }
}
