/*
 * Trade-navigation panel with two tabs that share one BusinessModel: tab 0 shows EpUI and tab 1
 * EgUI. Both views start hidden. Each time the panel goes live, it selects tab 1 if the player's
 * ships carry cargo and tab 0 otherwise; the tab group was built with SelecteTab as its callback,
 * which hides the other view and calls Init on the chosen one.
 */
using framework.gui;
using framework.service;
using framework.utils;
using framwork.cc;
using managers;
using messages;
using messages.down;
using UnityEngine.UI;

using business.ui;
using business.model;
using uihandler;

namespace business
{
    public class Business : Panel
    {
        TabGroup tab;

        EpUI epUI;
        EgUI egUI;

        readonly BusinessModel pm = new BusinessModel();


        public static void Show()
        {
            InitPanel<Business>("business", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace()
        {
            SetTitle(C.c("贸易导航"));
            tab = new TabGroup(transform.Find("tab"), SelecteTab,Find("tabTxt"));
            // Label order must match SelecteTab: index 0 is EpUI, index 1 EgUI.
            string[] arr = new string[2] { C.c("买入导航"), C.c("卖出导航") };
            tab.SetData(arr);

            epUI = new EpUI(transform.FindChild("ep"), pm);
            egUI = new EgUI(transform.FindChild("eg"), pm);
            epUI.SetActive(false);
            egUI.SetActive(false);


            SetVisible(true);
        }

        void SelecteTab(int index)
        {
            if (index == 0)
            {
                ShowEp();
            }
            else
            {
                ShowEg();
            }
        }

        protected override void OnLive()
        {
            // Runs on every OnLive, so reopening the panel re-picks the tab from the current
            // cargo.
            if (Proxies.ship.HasCargo())
            {
                tab.Select(1, true);
            }
            else
            {
                tab.Select(0, true);
            }
        }

        void ShowEp()
        {
            // Only the other view is hidden here; EgUI shows itself when its EgEnter reply
            // arrives.
            egUI.SetActive(false);
            epUI.Init();
        }

        void ShowEg()
        {
            epUI.SetActive(false);
            egUI.Init();
        }
    }

}
