/*
 * Runs one attack once both ships are ready. The attacker fires, one Ball is made per fire
 * position, and the ball events drive the defender's shield, its hit reaction and the final damage
 * display. After FireDone, a timeout calls the done callback given to Begin. Clear must follow
 * Begin, because it walks the ball list that Begin creates.
 */
using System;
using fight.effect;
using fight.model;
using framework.utils;
using map.model;
using managers;
using messages.down;
using UnityEngine;

namespace fight.view
{
    public class FightAtk
    {
        FightShip defShip;
        FightShip atkShip;
        Delay delay;
        public float4[] firePos;
        Act act;

        System.Collections.Generic.List<FightShip> scatterShipList;
        Action doneFunc;
        System.Collections.Generic.List<Ball> ballList;

        public FightAtk(FightShip atkShip, FightShip defShip, System.Collections.Generic.List<FightShip> scatterShipList, Delay delay, float4[] firePos, Act act)
        {
            this.atkShip = atkShip;
            this.defShip = defShip;
            this.delay = delay;
            this.firePos = firePos;
            this.act = act;
            this.scatterShipList = scatterShipList;
        }

        public void Begin(Action done)
        {
            this.doneFunc = done;
            atkShip.FireAct();
            defShip.ShowDefSkill();
            int life = firePos.Length;
            ballList = new System.Collections.Generic.List<Ball>(life);

            for (int i = 0; i < life; i++)
            {
                float4 pos = firePos[i];
                float4 faceRect = defShip.face.fightData.sufferPos_Size;
                Ball ball = new Ball(pos, faceRect, delay, i, life, act.effect, atkShip, defShip);
                ball.AddListener(FighEffectEvent.Fire_Begin, FireBegin, true);
                ball.AddListener(FighEffectEvent.Fire_Hit, FireBit, true);
                ball.AddListener(FighEffectEvent.Fire_Done, FireDone, true);
                ballList.Add(ball);
            }
        }

		void FireBegin()
		{
			this.defShip.FirstSuffer();
		}

        void FireBit()
        {
            // Effect 2 is the miss case, so no hit reaction is played.
            if (act.effect != 2)
            {
                this.defShip.HitAct();
            }
        }

        void FireDone()
        {
            // The wait is 0.5 s by default and 1 s when there is healing or a ship died; for
            // example, a heal of 200 with no deaths waits 1 s.
            float time = 0.5f;
            if (act.restoreLife > 0)
            {
                atkShip.ShowRemedy(act.restoreLife);
                time = 1f;
            }
            atkShip.FireDone();

            defShip.EndSuffer();
            defShip.ShowDamage(act.damage, act.effect);

            // Life was already set from the act in FightEffect.ShowAct, so a value of 0 here means
            // the act leaves this ship dead.
            if (defShip.data.life == 0)
            {
                defShip.DieAct();
                time = 1f;
            }
            for (int i = 0; i < scatterShipList.Count; i++)
            {
                FightShip s = scatterShipList[i];
                // This relies on scatterShipList being built in the same order as act.scatter.
                Act.ScatterInfo scatter = act.scatter[i];
                s.ShowDamage(scatter.damage, act.effect);
                if (s.data.life == 0)
                {
                    s.DieAct();
                    time = 1f;
                }
            }
            delay.SetTimeOut(Done, time);
        }

        void Done()
        {
            doneFunc();
        }

        public void Clear()
        {
            for (int i = 0; i < ballList.Count; i++)
            {
                Ball ball = ballList[i];
                ball.Clear();
            }
            // Clears pending timeouts on the Delay shared with FightEffect.
            delay.ClearTimeOut();
            this.ballList = null;
        }
    }
}
