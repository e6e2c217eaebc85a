/*
 * Plays one Act between the two fleets. ShowAct finds the attacker, the target and the scatter
 * ships, writes their new life values, then starts a chain: the target's ReadySuffer dispatches
 * Suffer_Ready, AtkReady then starts the attacker's ReadyFire, Fire_Ready calls Atk, and FightAtk
 * runs the attack and finally calls roundDoneFunc. data must be set before ShowAct.
 */
using fight.model;
using framework.gui;
using framework.utils;
using managers;
using messages.down;
using static protobufdata.Param;
using UnityEngine;
using System.Collections.Generic;
using System;
using fight.effect;
using map.model;

namespace fight.view
{
    public class FightEffect
    {
        System.Collections.Generic.List<FightShip> ship2List;
        public Pk data;
        System.Collections.Generic.List<FightShip> ship1List;
        Delay delay;
        public Action roundDoneFunc;
        FightShip atkShip;
        FightShip defShip;
        System.Collections.Generic.List<FightShip> scatterShipList;
        Act act;
        FightAtk atk;

        public FightEffect(System.Collections.Generic.List<FightShip> ship1List,
            System.Collections.Generic.List<FightShip> ship2List, Action roundDone, Delay delay)
        {
            this.delay = delay;
            this.roundDoneFunc = roundDone;
            this.ship1List = ship1List;
            this.ship2List = ship2List;
        }

        public void ShowAct(Act act)
        {
            this.act = act;
            // act.id names the attacking fighter; with act.id 2 and fighter1.id 1, ship2List
            // attacks and ship1List defends.
            System.Collections.Generic.List<FightShip> atkshiplist = act.id == data.fighter1.id ? ship1List : ship2List;
            System.Collections.Generic.List<FightShip> defshiplist = act.id != data.fighter1.id ? ship1List : ship2List;
            for (int i = 0; i < atkshiplist.Count; i++)
            {
                FightShip s = atkshiplist[i];
                // Ships are matched by shipid, and slots with null data are skipped.
                if (s.data != null && s.data.shipid == act.shipid)
                {
                    atkShip = s;
                    break;
                }
            }
            for (int i = 0; i < defshiplist.Count; i++)
            {
                FightShip s = defshiplist[i];
                if (s.data != null && s.data.shipid == act.objShipid)
                {
                    defShip = s;
                    break;
                }
            }
            // Life values are written before any animation, so the later damage display refreshes
            // to the new totals.
            atkShip.data.life = act.life;
            defShip.data.life = this.act.objLife;


            this.scatterShipList = new System.Collections.Generic.List<FightShip>(act.scatter.Count);
            // The list is built in act.scatter order, which FightAtk relies on, and every scatter
            // shipid must match a defending ship.
            foreach (Act.ScatterInfo scatterInfo in act.scatter)
            {
                FightShip s = null;

                for (int i = 0; i < defshiplist.Count; i++)
                {
                    FightShip ss = defshiplist[i];
                    if (ss.data != null && ss.data.shipid == scatterInfo.shipid)
                    {
                        s = ss;
                        break;
                    }
                }
                s.data.life = scatterInfo.life;
                this.scatterShipList.Add(s);
            }

            // The listener is added before ReadySuffer because ReadySuffer may dispatch
            // Suffer_Ready within the call.
            defShip.AddListener(FighEffectEvent.Suffer_Ready, AtkReady, true);
            defShip.ReadySuffer(act.objKungfu);
        }

        void AtkReady()
        {
            // Same ordering here: ReadyFire dispatches Fire_Ready within the call.
            atkShip.AddListener(FighEffectEvent.Fire_Ready, Atk, true);
            atkShip.ReadyFire(act.kungfu);
        }

        void Atk()
        {
            FightData data = atkShip.face.fightData;
            atk = new FightAtk(atkShip, defShip, this.scatterShipList, delay, data.firePos_Scale, act);
            atk.Begin(roundDoneFunc);
        }

        public void Clear()
        {
            if (atk != null)
            {
                this.atk.Clear();
                this.delay.ClearTimeOut();
            }
        }
    }
}
