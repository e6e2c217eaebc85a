/*
 * Runs the loot-picking stage after a battle. The player's hold and the opponent's hold each show
 * a goods row and a scrollable treasure row, and clicks move loot between them through
 * FightRobModel. OnLive fills all four groups from Proxies.fight.pkEndData and registers the
 * model's listener, which OnDead removes again. Server updates then come back through
 * UpdateChoose. A fifteen-second countdown ends the stage through ClickClose, which also handles
 * the end button.
 */
using UnityEngine;
using framework.gui;
using fightend.model;
using UnityEngine.UI;
using messages.down;
using fightend.ui;
using framework.utils;
using framwork.cc;
using managers;

namespace fightend
{
    /// <summary>
    /// 
    /// 战斗收割
    /// 
    /// </summary>
    public class FightRob : Panel
    {
        /// <summary>
        /// The model lives as long as the panel; Init and Dispose tie its update listener to each
        /// showing.
        /// </summary>
        FightRobModel pm = new FightRobModel();
        const int TIME = 15000;
        PkEnd data;

        RobGoodsGroup fighter1Goods;
        RobGoodsGroup fighter2Goods;
        RobTreasureGroup fighter1Treasure;
        RobTreasureGroup fighter2Treasure;

        XTimer timer;
        Text timeTxt;

        string loseStr;
        string winStr;

        public static void Show()
        {
            InitPanel<FightRob>("fightrob", MonoWapper.LayerDistance.Lv1);
        }

	    protected override void InitFace()
		{
            SetTitle(C.c("选取战利品"));
            // This is set before any Init, so the first ChooseUpdate from the server has a
            // handler.
            pm.chooseUpdate = UpdateChoose;

            winStr = C.c("点击图标选取你的战利品({0})");
            loseStr = C.c("等待对方选择战利品({0})");

            Transform faceTs = Find("faceGroup");
            // Only the player's goods group gets return markers; fighter1 is labelled as the
            // player's hold and fighter2 as the opponent's.
            fighter1Goods = new RobGoodsGroup(Find("goodses1"), Find("goodsesTxt1"), Find("lessGroup"), faceTs, ClickGoods, true);
            fighter2Goods = new RobGoodsGroup(Find("goodses2"), Find("goodsesTxt2"), null, faceTs, ClickGoods, false);
            fighter1Treasure = new RobTreasureGroup(Find("treasure1"), ClickGoods, true);
            fighter2Treasure = new RobTreasureGroup(Find("treasure2"), ClickGoods, false);

            timeTxt = GetChild<Text>("timeTxt");
            Transform newTs = Find("fighter1");
            newTs.Find("title").GetComponent<Text>().text = C.c("我方船舱");
            newTs.Find("t0").GetComponent<Text>().text = C.c("货物舱");
            newTs.Find("t1").GetComponent<Text>().text = C.c("宝物舱");

            newTs = Find("fighter2");
            newTs.Find("title").GetComponent<Text>().text = C.c("对方船舱");
            newTs.Find("t0").GetComponent<Text>().text = C.c("货物舱");
            newTs.Find("t1").GetComponent<Text>().text = C.c("宝物舱");

            GetChild<Text>("tipsTxt").text = C.c("宝物舱可左右滑动");

            new uihandler.XButton(Find("btn"), C.c("结束"), ClickClose, Find("btnTxt"));

            MonoFrameObject moMgr = gameObject.AddComponent<MonoFrameObject>();
            timer = new XTimer(moMgr, 1000, OnTimer, false);

            SetVisible(true);
		}

        protected override void OnLive()
        {
            pm.Init();
            data = Proxies.fight.pkEndData;
            // Each goods row gets one slot per master ship in masterList, and each treasure row
            // gets treasureNum slots.
            fighter1Goods.InitGoods(data.fighter1.updateGoods, data.fighter1.masterList.Count);
            fighter2Goods.InitGoods(data.fighter2.updateGoods, data.fighter2.masterList.Count);
            fighter1Treasure.InitTreasure(data.fighter1.updateTreasure, data.fighter1.treasureNum);
            fighter2Treasure.InitTreasure(data.fighter2.updateTreasure, data.fighter2.treasureNum);
            timer.Start();
            OnTimer();
        }

        protected override void OnDead()
        {
            timer.Stop();
            pm.Dispose();
        }

        /// <summary>
        /// Clicking the player's own loot undoes a pick when the icon allows a return, and clicking
        /// the opponent's loot picks it. Empty slots have no booty and are ignored. The display
        /// changes only when the server's update reaches UpdateChoose.
        /// </summary>
        void ClickGoods (BootyIcon icon)
        {
            if (icon.booty == null)
                return;
            if (icon.isMy)
            {
                if (icon.canReturn)
                    pm.GoodsUndo(icon.booty.id);
            }
            else
            {
                if (!icon.isMy)
                    pm.GoodsChoose(icon.booty.id);
            }
            
        }

        /// <summary>
        /// 更新战利品
        /// </summary>
        /// <param name="fighter1"></param>
        /// <param name="fighter2"></param>
        void UpdateChoose (ChooseInfo fighter1, ChooseInfo fighter2)
        {
            // Each side's update is applied by booty id, so only the listed slots change.
            fighter1Goods.UpdateGoods(fighter1.updateGoods);
            fighter2Goods.UpdateGoods(fighter2.updateGoods);

            fighter1Treasure.UpdateTreasure(fighter1.updateTreasure);
            fighter2Treasure.UpdateTreasure(fighter2.updateTreasure);
        }

        void OnTimer()
        {
            int passedMillisecond = TIME - timer.runningTime;
            int sec = Mathf.RoundToInt(passedMillisecond / 1000f);
            // The timer stops once the rounded seconds reach 0. That can happen up to half a
            // second before the time runs out, so the close below uses the same condition and
            // is reached on that last tick.
            if (sec <= 0)
            {
                timer.Stop();
            }
            // A win of 1 shows the prompt to pick loot; any other value shows the waiting text.
            timeTxt.text = string.Format((data.win == 1) ? winStr : loseStr, sec);
            if (sec <= 0)
            {
                ClickClose();
            }
        }

        protected override void ClickClose()
        {
            // With win -1 this side can't end the stage: both the end button and the timeout only
            // show a notice.
            if (data.win == -1)
            {
                uihandler.Alert.ShowNotice(C.c("等待对方选择战利品"));
                return;
            }
            Proxies.fight.ChooseEnd();
        }

        public override void ClickBlock()
        {
            
        }
    }
}
