/*
 * Runs battle playback as a single instance. Show creates it on first use and starts the
 * scene-change animation. Activation then lays out both fleets from Proxies.fight.pkData, and
 * FightBegin's intro calls BeginDone to start playing actions. FightEffect calls ActDone after
 * each action, which advances FightActionModel until none remain and then ends through PKEnd.
 * While active, every other root object of the scene is hidden. Disabling restores them, along
 * with the earlier music and the in-fight flag, unless another fight follows straight away.
 */
using UnityEngine;
using fight.model;
using fight.view;
using framework.gui;
using framework.utils;
using messages.down;
using System.Collections.Generic;
using scene;
using managers;
using managers.data;
using managers.events;

namespace fight
{
    public class Fight : MonoWapper
    {
        /// <summary>
        /// Set by Show and cleared by Dispose; Close and SetRootActive use it without a null check.
        /// </summary>
        public static Fight instance;
        private FightActionModel actPm;
        private FightEffect eft;
        private Pk data;
        private List<FightShip> ship1List;
        private List<FightShip> ship2List;
        private FightUI ui;
        private FightBegin begin;
        /// <summary>
        /// This is the number of slots per side, and the slot lookups in GetShipT assume five.
        /// </summary>
        private int len = 5;
        private bool isInit;
        private bool isAwake;
        private bool continuousFight; //是否为连续战斗
        private string lastBgm;

        /// <summary>
        /// Toggles every root object in the fight's scene except the fight object itself.
        /// </summary>
        public static void SetRootActive(bool bl)
        {
            foreach (GameObject obj in instance.gameObject.scene.GetRootGameObjects())
            {
                if (obj != instance.gameObject)
                    obj.gameObject.SetActive(bl);
            }
        }

        public static void Show()
        {
            if (instance == null)
            {
                // InitTrue waits for both Awake and Init, so setup happens whether Awake runs
                // during AddComponent or only when the object is first activated.
                GameObject obj = MonoWapper.GetView("module/Fight");
                instance = obj.AddComponent<Fight>();
                instance.Init();
            }
            instance.ShowBegin(); 
        }
        public static void Close()
        {
            instance.gameObject.SetActive(false);
        }

        public static void Dispose()
        {
            GameObject.Destroy(instance.gameObject);
            instance = null;
        }

        void Awake()
        {
            isAwake = true;
            InitTrue();
        }

        private void Init()
        {
            isInit = true;
            InitTrue();
        }

        private void InitTrue()
        {
            if (!isInit || !isAwake)
                return;

            // FightBegin and FightEffect share one Delay, driven by a MonoFrameObject on a child
            // object named delay.
            GameObject obj = new GameObject("delay");
            obj.transform.SetParent(transform);

            ui = new FightUI();
            Delay delay = new Delay(obj.AddComponent<MonoFrameObject>());
            begin = new FightBegin(base.gameObject.transform, ui, BeginDone, delay);

            Transform shipT = transform.Find("ships");
            ship1List = new List<FightShip>(len);
            ship2List = new List<FightShip>(len);
            // The near slots hold fighter1's ships and the far slots hold fighter2's, matching how
            // OnActive fills them.
            for (int i = 0; i < len; i++)
            {
                Transform tr = shipT.Find("near" + i);
                FightShip ship = tr.gameObject.AddComponent<FightShip>();
                ship.Init(true);
                ship1List.Add(ship);

                tr = shipT.Find("far" + i);
                ship = tr.gameObject.AddComponent<FightShip>();
                ship.Init(false);
                ship2List.Add(ship);
            }

            eft = new FightEffect(ship1List, ship2List, ActDone, delay);

            actPm = new FightActionModel();
        }



        private void ShowBegin()
        {
            Proxies.fight.IsInFight = true;

            // If a fight is already showing, it is deactivated first and marked continuous, so
            // Disabled skips restoring the scene; the reactivation after the animation then runs
            // OnActive again.
            if (gameObject.activeSelf)
            {
                continuousFight = true;
                gameObject.SetActive(false);
            } else
            {
                continuousFight = false;
            }
            SceneChangeAni.Play(BeginAniDone);
        }

        private void BeginAniDone()
        {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Runs on each activation, and every slot is hidden first so that no ships from an
        /// earlier, larger fight remain visible.
        /// </summary>
        protected override void OnActive()
        {
            ui.Active();

            Panel.CloseLv(MonoWapper.LayerDistance.Lv1);

            Proxies.fight.Dispatch(FightEvent.FIGHT_SHOW);
            SetRootActive(false);

            begin.ShowAni();

            ShowBgm();
            data = Proxies.fight.pkData;

            eft.data = data;
            
            ui.Show(data.fighter1, data.fighter2);

            for (int i = 0; i < len; i++)
            {
                ship1List[i].gameObject.SetActive(false);
                ship2List[i].gameObject.SetActive(false);
            }

            string name = null;

            // For a side with foo equal to 1, every captain name is replaced by the NPC name
            // looked up from fooId before the ship is shown.
            if (data.fighter1.foo == 1)
            {
                name = FubenData.GetNpcName(data.fighter1.fooId).name;
            }
            for (int i = 0; i < data.fighter1.shiplist.Count; i++)
            {
                FightShip fs = GetShipT(i, data.fighter1.shiplist.Count, ship1List) ;
                fs.gameObject.SetActive(true);
                ShipDetail shipD = data.fighter1.shiplist[i];

                if (data.fighter1.foo == 1)
                    shipD.captainDetail.name = name;

                fs.ShowShip(shipD);
            }
            if (data.fighter2.foo == 1)
            {
                name = FubenData.GetNpcName(data.fighter2.fooId).name;
            }
            for (int i = 0; i < data.fighter2.shiplist.Count; i++)
            {
                FightShip fs = GetShipT(i, data.fighter2.shiplist.Count, ship2List);
                fs.gameObject.SetActive(true);
                ShipDetail shipD = data.fighter2.shiplist[i];

                if (data.fighter2.foo == 1)
                    shipD.captainDetail.name = name;

                fs.ShowShip(shipD);
            }

            actPm.SetAction(data.actionlist);
        }

        private FightShip GetShipT(int i, int count, List<FightShip> list)
        {
            int[] der;
            // Smaller fleets are centered in the five slots: one ship uses slot 2, two use slots 1
            // and 3, three use slots 1 to 3, and any other count uses slots 0 to 4. For example,
            // count 2 with i 1 returns list[3].
            switch(count)
            {
                case 1:
                    der = new int[] { 2 };
                    break;
                case 2:
                    der = new int[] { 1,  3};
                    break;
                case 3:
                    der = new int[] { 1,  2, 3};
                    break;
                default:
                    der = new int[] { 0, 1, 2, 3, 4 };
                    break;

            }
            return list[der[i]];
        }

        /// <summary>
        /// Called by FightBegin when the intro ends; it starts wave effects on all ten slots, then
        /// shows the first action's round and plays that action.
        /// </summary>
        private void BeginDone()
        {
            for (int i = 0; i < ship1List.Count; i++)
            {
                FightShip fs = ship1List[i];
                fs.ShowWave();
            }
            for (int i = 0; i < ship2List.Count; i++)
            {
                FightShip fs = ship2List[i];
                fs.ShowWave();
            }

            ShowRound(actPm.currAct.round);

            eft.ShowAct(actPm.currAct);
        }
        /// <summary>
        /// Called by FightEffect after each action, and when NextAct leaves no current action, the
        /// playback ends.
        /// </summary>
        private void ActDone()
        {
            actPm.NextAct();
            if (actPm.currAct == null)
            {
                Debug.Log("战斗完成了的");
                PKEnd();
                return;
            }

            ShowRound(actPm.currAct.round);

            eft.ShowAct(actPm.currAct);
        }

        public void ShowRound(int round)
        {
            ui.ShowRound(round);
        }

        /// <summary>
        /// 战斗表演结束
        /// </summary>
        public void PKEnd()
        {
            // Restores the normal time scale before reporting the end to Proxies.fight.
            Time.timeScale = 1;
            Proxies.fight.PkAniEnd();
        }

        private void ShowBgm()
        {
            string bgm = "战斗音乐";

            // Remembers a non-fight track that is playing so Disabled can resume it, and if
            // several are playing, the last one enumerated wins.
            foreach (string key in Proxies.sound.bgmDict.Keys)
            {
                if (key == bgm)
                    continue;
                AudioSource source = Proxies.sound.bgmDict[key];
                if (source.isPlaying)
                    lastBgm = key;
            }

            Proxies.sound.ShowBgm(bgm);

        }

        /// <summary>
        /// Runs on every deactivation. Slots and effects are always cleared, but the scene, close
        /// event, saves, music and in-fight flag are restored only when no new fight follows.
        /// </summary>
        protected override void Disabled()
        {
            ui.Disable();

            for (int i = 0; i < ship1List.Count; i++)
            {
                FightShip fs = ship1List[i];
                fs.Clear();
            }
            for (int i = 0; i < ship2List.Count; i++)
            {
                FightShip fs = ship2List[i];
                fs.Clear();
            }
            eft.Clear();

            if (!continuousFight)
            {
                SetRootActive(true);

                Proxies.fight.Dispatch(FightEvent.FIGHT_CLOSE);
                

                Proxies.dialog.TouchSave();
                Proxies.fight.TouchSave();
                Proxies.notice.TouchSave();

                if (lastBgm != null)
                {
                    Proxies.sound.ShowBgm(lastBgm);
                    lastBgm = null;
                }
                Proxies.fight.IsInFight = false;
            } else
            {
                // The continuous flag is consumed here, so the next ending restores normally.
                continuousFight = false;
            }
        }

        /// <summary>
        /// Destroy in Dispose leads here, which clears the fight pool and disposes the UI.
        /// </summary>
        void OnDestroy()
        {
            FightPool.Clear();
            ui.Dispose();
        }

    }
}
