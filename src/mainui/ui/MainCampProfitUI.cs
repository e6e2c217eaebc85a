/*
 * Shows the two camps' profit totals, coloured by which one leads, and pops a banner for each
 * profit toast the model forwards. Banners are cloned from a template "player" child when the pool
 * is empty, and each one returns itself to the queue when its object is disabled, so later toasts
 * reuse it. OnActive activates the model, subscribes to player profit updates and pulls the
 * current totals once.
 */
using messages.down;
using System;
using System.Collections;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using UnityEngine.UI;
using framework.utils;
using DG.Tweening;
using managers;
using managers.constant;
using framework.gui;
using com.jallevia.events;
using managers.events;
using framwork.cc;
using managers.plat;



namespace mainui.ui
{
    public class MainCampProfitUI : UIItem
    {
        Text camp1Txt, camp2Txt;
        Color winColor, loseColor;
        GameObject basePlayer;

        /// <summary>
        /// Holds idle banners; it is filled only through ReturnAni when a banner's object is
        /// disabled.
        /// </summary>
        Queue<PlayerAni> list = new Queue<PlayerAni>();
        MainCampProfitModel pm = new MainCampProfitModel();
        public MainCampProfitUI(Transform transformV) : base(transformV)
        {
            pm.profitToast = ProfitToast;
            camp1Txt = GetChild<Text>("camp1Txt");
            camp2Txt = GetChild<Text>("camp2Txt");
            loseColor = new Color(0.8f, 0.8f, 0.69f);//冷色调
            winColor = new Color(1, 0.78f, 0.51f);//暖色调

            GetChild<Button>("bg").onClick.AddListener(ClickHandler);
            basePlayer = Find("player").gameObject;

        }

        private PlayerAni GetPlayerAni()
        {
            if (list.Count > 0)
            {
                return list.Dequeue();
            }
            else
            {
                // The clone goes under the template's own parent so it shares the same layout.
                // returnAct is wired once here, when the banner is created.
                var v = GameObject.Instantiate(basePlayer, basePlayer.transform.parent);
                var ani = v.AddComponent<PlayerAni>();
                ani.returnAct = ReturnAni;
                return ani;
            }
        }

        private void ReturnAni(PlayerAni ani)
        {
            list.Enqueue(ani);
        }

        private void ClickHandler()
        {
            if (Proxies.player.IsNewbie())
            {
                // Newbies get a notice instead of the camp profit view.
                Alert.ShowNotice(C.c("暂时不能查看贸易战，请先完成主线任务"));
                return;
            }
            Proxies.menu.ShowCampProfit();
        }

        void ProfitToast(CampProfitToast data)
        {
            var ani = GetPlayerAni();
            ani.Show(data);

            ProfitUpdate(data.profit2, data.profit1);
        }

        void ProfitUpdate(long camp1, long camp2)
        {
            camp1Txt.text = camp1.ToString();
            camp2Txt.text = camp2.ToString();

            // The comparison is strict, so equal totals such as 500 and 500 show loseColor on both
            // texts.
            camp1Txt.color = camp1 > camp2 ? winColor : loseColor;
            camp2Txt.color = camp2 > camp1 ? winColor : loseColor;
        }

        public void OnActive()
        {
            pm.OnActive();
            Proxies.player.AddListener(managers.events.PlayerEvent.CAMP_PROFIT_UPDATE, CampProfitUpdate);
            CampProfitUpdate();
        }

        void CampProfitUpdate()
        {
            ProfitUpdate(Proxies.player.camp1Profit, Proxies.player.camp2Profit);
        }

        public void Disabled()
        {
            pm.Disabled();
        }

    }

    /// <summary>
    /// Banner placed on each clone. Its texts are filled only after Awake has cached the Text
    /// children and Show has supplied data, so whichever of the two happens second does the
    /// filling.
    /// </summary>
    class PlayerAni : MonoWapper
    {
        Text roleTxt;
        Text introTxt;


        internal Action<PlayerAni> returnAct;

        bool isInit;
        bool isShow;
        CampProfitToast data;
        void Awake()
        {
            roleTxt = transform.Find("roleTxt").GetComponent<Text>();
            introTxt = transform.Find("introTxt").GetComponent<Text>();
            isInit = true;

            ShowData();
        }

        internal void Show(CampProfitToast data)
        {
            this.data = data;
            gameObject.SetActive(true);
            isShow = true;
            ShowData();
        }

        void ShowData()
        {
            // For a new clone, Awake and Show can arrive in either order; this guard makes the
            // earlier call do nothing.
            if (!isInit || !isShow)
            {
                return;
            }

            // Moves the banner to the last sibling so the newest one draws on top of the others.
            transform.SetAsLastSibling();
            roleTxt.text = data.rolename;
            // Profit 120 renders as the camp name followed by "+120".
            introTxt.text = CampType.GetCampName(data.campid) + "+" + data.profit;
        }

        protected override void Disabled()
        {
            data = null;
            // Disabling the object is what returns the banner to the pool; data is cleared first
            // so the pooled banner does not keep the old toast.
            returnAct(this);
        }



    }
}
