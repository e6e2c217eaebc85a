/*
 * Builds a fixed test battle: two fighters with five ships each, stored in Proxies.fight.pkData,
 * followed by its action list. The finished list has twelve entries: ten effect-2 acts alternating
 * between the sides, then the two scripted attacks.
 */
using fight.model;
using framework.utils;
using managers;
using map.model;
using messages.down;
using UnityEngine;
using utils;

namespace fight.model
{
    public class FightImitate
    {
        public FightImitate()
        {
        }

        public Pk GetData()
        {
            Pk pk = new Pk();
            pk.fighter1 = new Fighter();
            pk.fighter2 = new Fighter();
            pk.fighter1.id = 1;
            pk.fighter1.name = "测试甲";
            pk.fighter1.power = 2048;
            pk.fighter1.campid = 1;
            pk.fighter1.roleLevel = 123;
            pk.fighter1.resid = "captain_128tx13.psd";

            pk.fighter2.id = 2;
            pk.fighter2.name = "测试乙";
            pk.fighter2.power = 10086;
            pk.fighter2.campid = 2;
            pk.fighter2.roleLevel = 223;
            pk.fighter2.resid = "captain_128tx13.psd";

            // Both sides use the same ship ids and give shipid 0 to 4 by index, and actions
            // address ships by shipid.
            int[] shipidlist = {15, 2, 4, 6, 8};

            for (int i = 0; i < 5; i++)
            {
                ShipDetail ship;
                ship = new ShipDetail();
                ship.id = shipidlist[i];
                ship.shipid = i;
                ship.power = 10086;
                ship.life = 1000;
                ship.lifemax = 1000;
                // Each ship gets a random captain, so captainlist must not be empty.
                int r = XMath.GetRandom(0, Proxies.captain.captainlist.Count);
                Debug.Log("r" + r);
                ship.captainDetail = Proxies.captain.captainlist[r];
                pk.fighter1.shiplist.Add(ship);

                ship = new ShipDetail();
                ship.id = shipidlist[i];
                ship.shipid = i;

                ship.power = 10086;
                ship.life = 1000;
                ship.lifemax = 1000;
                r = XMath.GetRandom(0, Proxies.captain.captainlist.Count);
                Debug.Log("r" + r);
                ship.captainDetail = Proxies.captain.captainlist[r];
                pk.fighter2.shiplist.Add(ship);
            }

            // The Pk is stored before its actions are added; because it is the same object, later
            // additions also show up in pkData.
            Proxies.fight.pkData = pk;
            Act p;
            // First scripted act: fighter 2's shipid 4 shoots fighter 1's shipid 2 with effect 0
            // and also damages shipids 3 and 1 through scatter.
            p = new Act();
            p.id = 2;
            p.objId = 1;
            p.shipid = 4;
            p.objShipid = 2;
            p.effect = 0;
            p.damage = 400;
            p.objLife = 600;
            p.kungfu.Add(231);
            p.kungfu.Add(232);
            p.kungfu.Add(233);
            p.objKungfu.Add(149); //装盾
            p.objKungfu.Add(181); //治疗
            Act.ScatterInfo scatter;
            scatter = new Act.ScatterInfo();
            scatter.damage = 100;
            scatter.shipid = 3;
            scatter.life = 900;
            p.scatter.Add(scatter);
            scatter = new Act.ScatterInfo();
            scatter.damage = 100;
            scatter.shipid = 1;
            scatter.life = 900;
            p.scatter.Add(scatter);
            pk.actionlist.Add(p);


            // Second scripted act: the same pair with effect 1, which leaves the target at 2 life
            // and restores 200 life to the attacker.
            p = new Act();
            p.id = 2;
            p.objId = 1;
            p.shipid = 4;
            p.objShipid = 2;
            p.effect = 1;
            p.damage = 700;
            p.objLife = 2;
            p.restoreLife = 200;

            p.life = 1000;
            p.round = 2;
            pk.actionlist.Add(p);

            // This is added after the Act went into the list, but the list holds the same object,
            // so skill 112 is still included.
            p.kungfu.Add(112);

            // Ten nulls pushed in front move the two scripted acts to indexes 10 and 11; the two
            // loops below overwrite indexes 0 to 9, so no null remains.
            for (int i = 0; i < 10; i++)
            {
                pk.actionlist.Insert(0, null);
            }
            for (int i = 0; i < 5; i++)
            {
                // Even indexes: fighter 2 attacks with effect 2, the miss case in HitParticle and
                // ShowDamage.
                p = new Act();
                p.id = 2;
                p.objId = 1;
                p.shipid = i;
                p.objShipid = i;
                p.effect = 2;
                p.damage = 700;
                p.objLife = 2;
                p.restoreLife = 200;

                p.life = 1000;
                p.round = 2;
                pk.actionlist[i * 2] = p;
            }

            for (int i = 0; i < 5; i++)
            {
                // Odd indexes: fighter 1 answers, ship for ship.
                p = new Act();
                p.id = 1;
                p.objId = 2;
                p.shipid = i;
                p.objShipid = i;
                p.effect = 2;
                p.damage = 700;
                p.objLife = 2;
                p.restoreLife = 200;

                p.life = 1000;
                p.round = 2;
                pk.actionlist[i * 2 + 1] = p;
            }

            return pk;
        }
    }
}
