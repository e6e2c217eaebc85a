/*
 * Tracks the client side of a fight, driven by server replies. A Pk reply stores pkData and opens
 * the fight view. PkEnd stores the result, plays win or lose feedback, then opens either booty
 * selection or the experience screen. The ChooseEnd reply leads to the experience screen, and the
 * ShowExpEnd reply leads to FightDone. FightDone applies asset changes, saves dialog event 8 when
 * the player was robbed, closes the fight and clears the stored fight data. Save and TouchSave
 * hold one deferred action.
 */
using System;
using System.Collections.Generic;
using com.jallevia.events;
using messages.down;
using framework.service;
using fight;
using messages;
using framework.mvc;
using framework.gui;
using messages.up;
using PkAniEnd = messages.up.PkAniEnd;
using RobQuick = messages.up.RobQuick;
using Bao = messages.up.Bao;
using Sos = messages.up.Sos;
using protobufdata;
using utils;
using framwork.cc;
using uihandler;
using managers.constant;
using service.events;

namespace managers 
{
	public class FightProxy : Model
	{
        /// <summary>
        /// Holds at most one deferred action; a second Save replaces the first.
        /// </summary>
        private Action savedAct;
        public bool IsInFight;
        public DareEnd dareEndData;
        public Pk pkData;
        public PkEnd pkEndData;
        public List<Booty> fubenBootyItem;
        public messages.down.ChooseEnd chooseEndData;

        public void Save(Action act)
        {
            savedAct = act;
        }

        public void TouchSave()
        {
            if (savedAct != null)
            {
                savedAct();
                // Cleared after running, so each saved action runs only once.
                savedAct = null;
            }
        }

        public void Init()
		{
            conn.AddEventListener(CMD.Pk, ResultPK);
            conn.AddEventListener(CMD.PkEnd, ResultPkEnd);
            conn.AddEventListener(CMD.ShowExpEnd, ResultShowExpEnd);
            conn.AddEventListener(CMD.ChooseEnd, ResultChooseEnd);
            conn.AddEventListener(CMD.DareEnd, ResultDareEnd);
		}

        private void ResultDareEnd(Event e)
        {
            RecvEvent recv = e as RecvEvent;
            // Stored without the error check the other replies use.
            dareEndData = recv.param as DareEnd;
        }

        private void ResultPK(Event e)
        {
            RecvEvent recv = e as RecvEvent;
            if (Errors.CheckOk(recv))
            {
                pkData = recv.param as Pk;
                Fight.Show();
            }
        }

        private void ResultPkEnd(Event e)
        {
            RecvEvent recv = e as RecvEvent;
            if (Errors.CheckOk(recv))
            {
                pkEndData = recv.param as PkEnd;
                // A win of 1 plays the win sound and animation, and -1 plays the lose pair. Any
                // other value plays only the win sound, with no animation.
                if (pkEndData.win == 1)
                {
                    Proxies.sound.ShowSound("战斗胜利");
                    Proxies.ani.ShowWin();
                }
                else if (pkEndData.win == -1)
                {
                    Proxies.sound.ShowSound("战斗失败");
                    Proxies.ani.ShowLose();
                }
                else
                {
                    Proxies.sound.ShowSound("战斗胜利");
                }
                if (pkEndData.isSelectbooty)
                {
                    fightend.FightRob.Show();
                }
                else
                {
                    // In a ZONE_TYPE_FUBTN zone the booty list is kept for the experience screen;
                    // in any other zone it is set to null.
                    if (Proxies.player.vo.zone.type == ZoneType.ZONE_TYPE_FUBTN)
                    {
                        fubenBootyItem = pkEndData.bootyItem;
                    }
                    else
                    {
                        fubenBootyItem = null;
                    }
                    ShowExp();
                }
            }
        }

        private void ShowExp()
        {
            fightend.FightEndExp.Show();
        }

        public void PkAniEnd()
        {
            // Quick fights, or a call with no pkData, finish locally; otherwise the server is told
            // the animation has ended.
            if (pkData == null || pkData.isQuick)
            {
                FightDone();
            }
            else
            {
                conn.Send(CMD.PkAniEnd, new PkAniEnd());
            }
        }

        public void ChooseEnd()
        {
            conn.Send(CMD.ChooseEnd, new messages.up.ChooseEnd());
        }

        private void ResultChooseEnd(Event e)
        {
            RecvEvent recv = e as RecvEvent;
            if (Errors.CheckOk(recv))
            {
                chooseEndData = recv.param as messages.down.ChooseEnd;
                // Closes the Lv1 panel layer before opening the experience screen.
                Panel.CloseLv(MonoWapper.LayerDistance.Lv1);
                ShowExp();
            }
        }

        public void ShowExpEnd()
        {
            conn.Send(CMD.ShowExpEnd, new messages.up.ShowExpEnd());
        }

        private void ResultShowExpEnd(Event e)
        {
            RecvEvent recv = e as RecvEvent;
            // This reply passes false as CheckOk's second argument, unlike the other replies.
            if (Errors.CheckOk(recv, false))
            {
                Panel.CloseLv(MonoWapper.LayerDistance.Lv1);
                FightDone();
            }
        }

        private void FightDone()
        {
            // Assets are updated before the pkData check. With no pkData the method returns here,
            // leaving the fight view open and the other stored data in place.
            if (pkEndData != null)
            {
                Proxies.player.UpdateAssets(pkEndData);
            }
            if (pkData == null)
            {
                return;
            }
            // Event 8 is only saved here, not shown, and waits for a later DialogProxy.TouchSave.
            if (pkData.isRobbed)
            {
                Proxies.dialog.SaveEvent(8);
            }
            Fight.Close();
            pkData = null;
            pkEndData = null;
            chooseEndData = null;
        }

        public void RobQuick(int id)
        {
            RobQuick r = new RobQuick();
            r.id = id;
            conn.Send(CMD.RobQuick, r);
        }

        public void Bao()
        {
            conn.Send(CMD.Bao, new Bao());
        }

        /// <summary>
        /// Only the latest callback is kept, so a second Sos before the reply replaces the first.
        /// </summary>
        private Action sosDone;

        public void Sos(Action doneFunc)
        {
            sosDone = doneFunc;
            Sos msg = new Sos();

            conn.Fetch(CMD.Sos, ResultSos, msg);
        }

        private void ResultSos(RecvEvent recv)
        {
            // The callback runs only on success and is not cleared afterwards.
            if (Errors.CheckOk(recv) && sosDone != null)
            {
                sosDone();
            }
        }
    }
}
