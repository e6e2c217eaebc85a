/*
 * Wraps the server messages of the loot-picking stage. Init and Dispose add and remove the
 * listener for choice updates, which passes both fighters' current picks to chooseUpdate.
 * GoodsChoose and GoodsUndo send a pick or a return by booty id.
 */
using framework.mvc;
using com.jallevia.events;
using service.events;
using framework.service;
using messages;
using messages.down;
using messages.up;
using GoodsChoose = messages.up.GoodsChoose;
using GoodsUndo = messages.up.GoodsUndo;

namespace fightend.model
{
    /// <summary>
    /// 
    /// 抢宝物之旅
    /// 
    /// </summary>
    public class FightRobModel : Model
    {
        public System.Action<ChooseInfo, ChooseInfo> chooseUpdate;

        public void Init()
        {
            conn.AddEventListener (CMD.ChooseUpdate, ChooseUpdate);
        }

        public void Dispose()
        {
            conn.RemoveEventListener(CMD.ChooseUpdate, ChooseUpdate);
        }

        void ChooseUpdate(Event e)
        {
            RecvEvent recv = e as RecvEvent;
            if (Errors.CheckOk(recv, true))
            {
                ChooseUpdate data = recv.param as ChooseUpdate;
                chooseUpdate(data.fighter1, data.fighter2);
            }
        }

        public void GoodsChoose (int id)
        {
            GoodsChoose up = new GoodsChoose();
            up.id = id;
            conn.Fetch (CMD.GoodsChoose, ResultGoodsChoose, up);
        }

        public void GoodsUndo(int id)
        {
            GoodsUndo up = new GoodsUndo();
            up.id = id;
            conn.Fetch(CMD.GoodsUndo, ResultGoodsChoose, up);
        }

        /// <summary>
        /// Both requests share this result handler, which only runs the error check; the new picks
        /// reach the panel through the ChooseUpdate event.
        /// </summary>
        void ResultGoodsChoose(RecvEvent recv)
        {
            if (Errors.CheckOk(recv, true))
            {
            }
        }
    }
}
