/*
 * Controls when the main HUD and its sub-panels are visible and live. The constructor subscribes
 * to scene, fight and factory events, so the root object is shown only in the "City" or "Map"
 * scenes and stays hidden while a fight or factory view is open. When the object becomes active,
 * OnActive registers the task and dialog listeners, activates each sub-panel and refreshes button
 * visibility from saved dialog progress. Disabled removes the same listeners and deactivates the
 * same panels. The panel wrappers built in Awake must exist before OnActive runs.
 */
using com.jallevia.events;
using framework;
using framework.gui;
using framework.mvc;
using framework.log;
using mainui.ui;
using messages;
using messages.down;
using UnityEngine;
using UnityEngine.UI;
using uihandler;
using utils;
using managers;
using managers.events;
using service.events;
using framework.utils;
using task;

namespace mainui
{
    public class MainUI : MonoWapper
    {
        /// <summary>
        /// Static, so it outlives any single MainUI: the first-login popup chain is scheduled once
        /// per process, not every time the HUD reactivates.
        /// </summary>
        static bool firstLogin;
        MainTopUI top;
        MainBottomUI bottom;
        MainInfoUI info;
        MainTaskUI task;
        MainNoticeUI notice;
        MainCampProfitUI campProfit;


        public MainUI()
        {
            // These subscriptions are made in the constructor rather than in OnActive because
            // their handlers must be able to switch the object back on while it is inactive.
            Proxies.scene.AddListener("sceneChanged", SceneChanged);

            Proxies.fight.AddListener(FightEvent.FIGHT_SHOW, FightShow);
            Proxies.fight.AddListener(FightEvent.FIGHT_CLOSE, FightClose);

            Proxies.scene.AddListener("FACTORY_SHOW", FactoryShow);
            Proxies.scene.AddListener("FACTORY_CLOSE", FactoryClose);
        }

        void Awake()
        {
            top = new MainTopUI(Find("top"));
            bottom = new MainBottomUI(Find("bottom"));
            info = new MainInfoUI(Find("info"));
            task = new MainTaskUI(Find("task"));
            // Unlike the other panels, notice is looked up under the parent transform, so it is a
            // sibling of this HUD rather than a child.
            notice = new MainNoticeUI(transform.parent.Find("notice"));
            campProfit = new MainCampProfitUI(Find("campProfit"));
        }

        void SceneChanged()
        {
            if (Proxies.scene.currScene == "City" || Proxies.scene.currScene == "Map")
            {
                gameObject.SetActive(true);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        void FightClose()
        {
            // Applies the same scene rule as SceneChanged. For example, closing a fight while
            // currScene is "Map" shows the HUD again, and any other scene keeps it hidden.
            gameObject.SetActive(Proxies.scene.currScene == "City" || Proxies.scene.currScene == "Map");
        }

        void FightShow()
        {
            gameObject.SetActive(false);
        }

        void FactoryClose()
        {
            gameObject.SetActive(Proxies.scene.currScene == "City" || Proxies.scene.currScene == "Map");
        }

        void FactoryShow()
        {
            gameObject.SetActive(false);
        }


        protected override void OnActive()
        {
            Proxies.task.AddListener(TaskEvent.TASK_NEW_WANTED, NewWanted1);
            Proxies.dialog.AddListener("显示台词", DiaLogUpdate);

            info.OnActive();
            task.OnActive();
            top.OnActive();
            bottom.OnActive();
            campProfit.OnActive();

            if (!firstLogin)
            {
                firstLogin = true;
                // Runs FirstLogin 0.2 s later instead of calling it straight away.
                Core.delay.SetTimeOut(FirstLogin, 0.2f);
            }

            // Both bars get the whole list of used dialogs here, while DiaLogUpdate later passes
            // only the current dialog id to the single-id overload.
            var usedDialog = managers.Proxies.save.GetUsedDialog();
            top.RefreshBtns(usedDialog);
            bottom.RefreshBtns(usedDialog);
        }

        private void DiaLogUpdate()
        {
            top.RefreshBtns(managers.Proxies.dialog.currDialog.id);
            bottom.RefreshBtns(managers.Proxies.dialog.currDialog.id);
        }

        void FirstLogin()
        {
            // Non-newbies see the wanted-task popup first and reach Booty through NewWantedDone;
            // newbies go straight to Booty.
            if (!Proxies.player.IsNewbie())
            {
                NewWanted();
            }
            else
            {
                Booty();
            }
        }

        void NewWanted1()
        {
            TaskNew.Show(null);
        }

        void NewWanted()
        {
            TaskNew.Show(NewWantedDone);
        }

        void NewWantedDone()
        {
            if (!Booty())
            {
                // The system notice is shown only when there is no raw treasure, so the treasure
                // popup and this notice are not both opened from here.
                Proxies.menu.ShowSysNotice(LayerDistance.Lv2);
            }
        }

        bool Booty()
        {
            // The popup needs both conditions, but the return value checks only the treasure
            // count. With isFubenLeave set and two raw treasures, nothing is shown, yet the method
            // returns true and NewWantedDone skips the notice.
            if (!Proxies.player.isFubenLeave && Proxies.player.vo.rawTreasure.Count > 0)
            {
                fuben.FubenBooty.Show(Proxies.player.vo.treasure, Proxies.player.vo.rawTreasure);
            }
            return Proxies.player.vo.rawTreasure.Count > 0;
        }

        protected override void Disabled()
        {
            // Removes exactly the two listeners added in OnActive and disables the same five
            // panels.
            Proxies.task.RemoveListener(TaskEvent.TASK_NEW_WANTED, NewWanted1);
            Proxies.dialog.RemoveListener("显示台词", DiaLogUpdate);

            info.Disabled();
            task.Disabled();
            top.Disabled();
            bottom.Disabled();
            campProfit.Disabled();
        }
    }
}
