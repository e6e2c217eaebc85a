/*
 * Runs the in-battle HUD: two fighter headers, a remaining-round counter, a sliding function panel
 * with speed and call-for-help buttons, and a banner when a helper joins. Active shows the HUD and
 * sets Time.timeScale to 2, or applies the saved fast choice of 4 when the fight allows speed
 * changes. Disable restores 1 and hides it. FightUIModel listens for the server's PkJoin message
 * and passes successful ones to PkJoin, and Dispose must be called to remove that listener before
 * the object is destroyed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using com.jallevia.events;
using service;
using service.events;
using framework.utils;
using framwork.cc;
using uihandler;
using managers;
using messages;
using messages.down;
using DG.Tweening;
using UnityEngine.SceneManagement;

namespace fight.view
{
    public class FightUI : UIItem
    {
        const int TOTAL_ROUND = 15;
        Button closeBtn;
        Button openBtn;
        RectTransform panel;
        const float endX = 39f;
        /// <summary>
        /// Panel x when opened, which works out to -104; endX 39 is the closed position.
        /// </summary>
        const float startX = -263f + 159f;
        FightHeadUI headUI1;
        FightHeadUI headUI2;
        Text roundTxt;
        FightUIModel pm;
        Text helpTxt;
        public FightUI() : base(GetUI())
        {
            pm = new FightUIModel(PkJoin);

            var functionT = Find("function/panel");
            panel = functionT.GetComponent<RectTransform>();
            openBtn = functionT.Find("btn/open").GetComponent<Button>();
            closeBtn = functionT.Find("btn/close").GetComponent<Button>();
            openBtn.onClick.AddListener(ClickOpen);
            closeBtn.onClick.AddListener(ClickClose);
            // Button labels are set in code through C.c.
            functionT.Find("quickTxt").GetComponent<Text>().text = C.c("快进");
            functionT.Find("quick/btn0").GetComponent<Button>().onClick.AddListener(ClickSoon);
            functionT.Find("quick/btn1").GetComponent<Button>().onClick.AddListener(ClickSlow);
            functionT.Find("helpTxt").GetComponent<Text>().text = C.c("呼救");
            functionT.Find("help/btn0").GetComponent<Button>().onClick.AddListener(ClickHelp);

            headUI1 = new FightHeadUI(Find("bg/head1"), Find("bg/camp1"), Find("power1"), Find("txt1"));
            headUI2 = new FightHeadUI(Find("bg/head2"), Find("bg/camp2"), Find("power2"), Find("txt2"));
            GetChild<Text>("round/t0").text = C.c("剩余");
            GetChild<Text>("round/t1").text = C.c("回合");
            roundTxt = GetChild<Text>("round/txt");
            roundTxt.text = string.Empty;
            helpTxt = GetChild<Text>("helpTips/txt");

            // OpenDone puts the buttons in the opened state, showing close and hiding open.
            OpenDone();
            gameObject.SetActive(false);
        }
        static Transform GetUI()
        {
            var obj = Proxies.res.Load("Prefabs/module/fightUI") as GameObject;
            var gameObject = UnityEngine.Object.Instantiate(obj, framework.Core.uiCanvas.transform);
            return gameObject.transform;
        }
        public void Active()
        {
            gameObject.SetActive(true);
            // Each activation hides the helper banner and brings back the first help button.
            helpTxt.transform.parent.gameObject.SetActive(false);
            Find("function/panel/help/btn0").gameObject.SetActive(true);
            Find("function/panel/help/btn1").gameObject.SetActive(false);
            // PvP fights and fights without speed-up stay fixed at 2; otherwise the saved
            // preference picks 4 or 2.
            if (Proxies.fight.pkData.isPvp || !Proxies.fight.pkData.isSpeedUp)
            {
                Time.timeScale = 2.0f;
            }
            else
            {
                if (Proxies.save.useFastFight) SetSoon(); else ClickSlow();
            }
            // Moving the HUD to first sibling draws it beneath the other canvas children.
            transform.SetAsFirstSibling();
        }
        public void Disable()
        {
            // Time.timeScale is global, so it is set back to 1 when the HUD is hidden.
            Time.timeScale = 1f;
            gameObject.SetActive(false);
        }
        void ClickOpen()
        {
            var v = new Vector2(startX, 0);
            var tweener = panel.DOAnchorPos(v, 0.3f);
            tweener.OnComplete(OpenDone);
        }
        void OpenDone()
        {
            openBtn.gameObject.SetActive(false);
            closeBtn.gameObject.SetActive(true);
        }
        void ClickClose()
        {
            var v = new Vector2(endX, 0);
            var tweener = panel.DOAnchorPos(v, 0.3f);
            tweener.OnComplete(CloseDone);
        }
        void CloseDone()
        {
            closeBtn.gameObject.SetActive(false);
            openBtn.gameObject.SetActive(true);
        }
        void ClickHelp()
        {
            // In the Windows editor, the fight's PkAniEnd is also called before the help request.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                Proxies.fight.PkAniEnd();
            }
            Proxies.fight.Sos(SosDone);
        }
        void SosDone()
        {
            // Once the help request completes, btn0 is swapped for btn1.
            Find("function/panel/help/btn0").gameObject.SetActive(false);
            Find("function/panel/help/btn1").gameObject.SetActive(true);
        }
        void ClickSoon()
        {
            if (Proxies.fight.pkData.isPvp || !Proxies.fight.pkData.isSpeedUp)
            {
                Alert.ShowNotice(C.c("本次战斗不能改变速度"));
                return;
            }
            // Fast speed also needs the player's VIP level entry to have quickfight set.
            var vipData = managers.data.VipData.GetDataByVipLevel(Proxies.player.vo.vipLevel);
            if (!vipData.quickfight)
            {
                Alert.ShowNotice(C.c("成为VIP1才能使用战斗快进"));
                return;
            }
            SetSoon();
        }
        void SetSoon()
        {
            // The int cast compares the whole part of the scale; when it is already 4, nothing
            // changes, including the saved flag and the buttons.
            if ((int)Time.timeScale == 4)
            {
                return;
            }
            Proxies.save.useFastFight = true;
            Find("function/panel/quick/btn0").gameObject.SetActive(false);
            Find("function/panel/quick/btn1").gameObject.SetActive(true);
            Time.timeScale = 4f;
        }
        void ClickSlow()
        {
            // Returns early when already at 2, so Active leaves the buttons as they were if
            // timeScale is 2 on entry.
            if ((int)Time.timeScale == 2)
            {
                return;
            }
            Proxies.save.useFastFight = false;
            Find("function/panel/quick/btn0").gameObject.SetActive(true);
            Find("function/panel/quick/btn1").gameObject.SetActive(false);
            Time.timeScale = 2f;
        }
        public void Show(Fighter fighter1, Fighter fighter2)
        {
            headUI1.Show(fighter1);
            headUI2.Show(fighter2);
        }
        public void ShowRound(int round)
        {
            // Shows the rounds left out of 15, so round 3 displays 12.
            roundTxt.text = (TOTAL_ROUND - round).ToString();
        }
        void PkJoin(PkJoin data)
        {
            string txt;
            // The wording depends on whether the player who asked for help is the local player,
            // matched by name.
            if (data.sos.name == Proxies.player.vo.name)
            {
                txt = string.Format(C.c("{0}来救你了"), DisStyle.GetRoleName(data.help.name, data.help.server, false));
            }
            else
            {
                txt = string.Format(C.c("{0}来救{1}了"), 
                    DisStyle.GetRoleName(data.help.name, data.help.server, false),
                    DisStyle.GetRoleName(data.sos.name, data.sos.server, false));
            }
            helpTxt.text = txt;
            helpTxt.transform.parent.gameObject.SetActive(true);
        }
        public void Dispose()
        {
            // The model is disposed first so its network listener is detached.
            pm.Dispose();
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    class FightUIModel : framework.mvc.Model
    {
        Action<PkJoin> pkJoin;
        public FightUIModel(Action<PkJoin> joinFunc)
        {
            this.pkJoin = joinFunc;
            conn.AddEventListener(CMD.PkJoin, ResultPkJoin);
        }
        void ResultPkJoin(com.jallevia.events.Event e)
        {
            var ev = e as RecvEvent;
            // Only messages that pass the error check reach the callback.
            if (framework.service.Errors.CheckOk(ev))
            {
                pkJoin(ev.param as PkJoin);
            }    
        }
        public void Dispose()
        {
            conn.RemoveEventListener(CMD.PkJoin, ResultPkJoin);
        }
    }
}
