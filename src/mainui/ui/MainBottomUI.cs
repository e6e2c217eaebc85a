/*
 * Drives the bottom button bars: it wraps each button of a horizontal and a vertical row in a
 * MainBtnItem, toggles the red dots for camp fight and activities, and collapses or expands both
 * rows from the expand button. The expanded state is kept in the static LAST_EXPAND. A new
 * instance restores that state instantly through ShowStatus, while a click animates through
 * ShowAni and then AniDone. OnActive subscribes to player and activity events and runs each
 * handler once so the bar matches the current state; Disabled removes the same subscriptions. The
 * static instance lets other code ask for the depot position.
 */
using managers;
using managers.events;
using System.Collections.Generic;
using uihandler;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using framework.mvc;
using mainui.ui.btns;
using DG.Tweening;

namespace mainui.ui
{
    public class MainBottomUI : UIItem
    {
        /// <summary>
        /// Assigned in the constructor, so it always points at the most recently built bar.
        /// </summary>
        public static MainBottomUI instance;
        Transform expandBtn;

        RectTransform btnHContent;
        RectTransform btnVContent;

        bool isExpand;
        List<MainBtnItem> list;
        /// <summary>
        /// Starts as true, so the first bar opens expanded and every later instance inherits the
        /// user's last choice.
        /// </summary>
        public static bool LAST_EXPAND = true;
        public Transform depotTransform;
        Transform campfightPoint;
        Transform actPoint;

        public MainBottomUI(Transform v) : base(v)
        {
            instance = this;
            var hContent = Find("btnsH/content");
            var vContent = Find("btnsV/content");

            depotTransform = hContent.Find("depotBtn");
            // Each entry pairs a button transform with a number that MainBtnItem consumes.
            // RefreshBtns and LevelChanged walk this list in order.
            list = new List<MainBtnItem>() {
                new MainBtnItem(hContent.Find("businessBtn"),11),
                new MainBtnItem(depotTransform,12),
                new MainBtnItem(hContent.Find("hireBtn"),8),
                new MainBtnItem(hContent.Find("shipBtn"),6),
                new MainBtnItem(hContent.Find("heroBtn"),7),
                new MainBtnItem(hContent.Find("strengthBtn"),10),
                new MainBtnItem(hContent.Find("fubenBtn"),9),
                new MainBtnItem(hContent.Find("treeBtn"),5),

                new MainBtnItem(vContent.Find("actBtn"),18),
                new MainBtnItem(vContent.Find("campFightBtn"),17),
                new MainBtnItem(vContent.Find("guildBtn"),16),
            };
            campfightPoint = vContent.Find("campFightBtn/point");
            actPoint = vContent.Find("actBtn/point");

            btnHContent = hContent.GetComponent<RectTransform>();
            btnVContent = vContent.GetComponent<RectTransform>();

            expandBtn = Find("expandBtn");
            expandBtn.GetComponent<Button>().onClick.AddListener(ClickExpand);
            isExpand = LAST_EXPAND;
            // Only the collapsed state needs snapping into place here; in the expanded case the
            // layout is left as built.
            if (!isExpand)
            {
                ShowStatus();
            }
        }

        public void OnActive()
        {
            Proxies.player.AddEventListener("LEVEL_CHANGE", LevelChanged);
            Proxies.player.AddListener(PlayerEvent.DARE_AWARD_CHANGE, CampfightUpdate);
            Proxies.act.AddListener("活动状态变换", WeekActUpdate);
            Proxies.act.AddListener("限时活动状态变换", LimitActUpdate);
            // LevelChanged is called directly with null, so the handler must not read its event
            // argument; the other three handlers are called directly for the same reason, to sync
            // state at once.
            LevelChanged(null);
            CampfightUpdate();
            WeekActUpdate();
            LimitActUpdate();
        }

        public void Disabled()
        {
            Proxies.player.RemoveEventListener("LEVEL_CHANGE", LevelChanged);
            Proxies.player.RemoveListener(PlayerEvent.DARE_AWARD_CHANGE, CampfightUpdate);
            Proxies.act.RemoveListener("活动状态变换", WeekActUpdate);
            Proxies.act.RemoveListener("限时活动状态变换", LimitActUpdate);
        }

        void CampfightUpdate()
        {
            campfightPoint.gameObject.SetActive(Proxies.player.vo.dareAwardStatus == 1);
        }

        void WeekActUpdate()
        {
            // The dot shows if any weekly activity is open, any limited activity is open, or
            // timedLoginStatus is 1. LimitActUpdate computes the same value, so either event
            // refreshes it.
            actPoint.gameObject.SetActive(Proxies.act.HasOpenAct() || Proxies.act.HasLimitOpenAct() || Proxies.player.vo.timedLoginStatus == 1);
        }

        void LimitActUpdate()
        {
            actPoint.gameObject.SetActive(Proxies.act.HasOpenAct() || Proxies.act.HasLimitOpenAct() || Proxies.player.vo.timedLoginStatus == 1);
        }

        public Vector3 GetDepotPos()
        {
            // When the bar is collapsed the depot button is hidden, so the expand button's
            // position stands in for it.
            if (isExpand)
            {
                return depotTransform.position;
            }
            else
            {
                return expandBtn.position;
            }
        }


        internal void RefreshBtns(int usedDialog)
        {
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                item.Show(usedDialog);
            }
        }

        internal void RefreshBtns(List<int> usedDialogList)
        {
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                item.Show(usedDialogList);
            }
        }

        private void ClickExpand()
        {
            isExpand = !isExpand;
            // Stored statically so the next instance reopens in this state.
            LAST_EXPAND = isExpand;
            ShowAni();
        }

        void ShowAni()
        {
            // The face icon points to -45 degrees when expanded and -180 when collapsed.
            Vector3 rotation = new Vector3(0, 0, isExpand ? -45 : -180);
            expandBtn.FindChild("face").DORotate(rotation, 0.5f, RotateMode.Fast);

            // The parents are enabled before the slide-in so the movement is visible; hiding them
            // waits for AniDone after the slide-out.
            if (isExpand)
            {
                btnHContent.parent.gameObject.SetActive(isExpand);
                btnVContent.parent.gameObject.SetActive(isExpand);
            }

            // When collapsing, the horizontal row slides right by its own width (a width of 600
            // moves x to 600) and the vertical row slides down by its height. Both tweens last 0.5
            // s, so only the horizontal one carries the completion callback.
            Vector2 btnHPos = new Vector2(isExpand ? 0 : btnHContent.sizeDelta.x, btnHContent.anchoredPosition.y);
            var tween = btnHContent.DOAnchorPos(btnHPos, 0.5f);


            Vector2 btnVPos = new Vector2(btnVContent.anchoredPosition.x, isExpand ? 0 : -btnVContent.sizeDelta.y);
            btnVContent.DOAnchorPos(btnVPos, 0.5f);

            tween.OnComplete(AniDone);
        }

        void AniDone()
        {
            // isExpand is read when the tween ends, not when it starts, so the rows are hidden
            // only if the bar is still collapsed at that moment.
            if (!isExpand)
            {
                btnHContent.parent.gameObject.SetActive(isExpand);
                btnVContent.parent.gameObject.SetActive(isExpand);
            }
        }

        void ShowStatus()
        {
            Vector3 rotation = new Vector3(0, 0, isExpand ? -45 : -180);
            // Uses the same angles and offsets as ShowAni but applies them instantly and sets the
            // parents' visibility at the same time.
            expandBtn.FindChild("face").transform.rotation = Quaternion.Euler(rotation);


            Vector2 btnHPos = new Vector2(isExpand ? 0 : rect.sizeDelta.x, btnHContent.anchoredPosition.y);
            btnHContent.anchoredPosition = btnHPos;
            btnHContent.parent.gameObject.SetActive(isExpand);

            Vector2 btnVPos = new Vector2(btnVContent.anchoredPosition.x, isExpand ? 0 : -btnVContent.sizeDelta.y);
            btnVContent.anchoredPosition = btnVPos;
            btnVContent.parent.gameObject.SetActive(isExpand);
        }


        void LevelChanged(com.jallevia.events.Event e)
        {
            // The expand button stays hidden until roleLevel reaches the newbie level from
            // VariableData. Each button then re-checks its own level rule.
            expandBtn.gameObject.SetActive(managers.Proxies.player.vo.roleLevel >= managers.data.VariableData.NewbieLevel());

            foreach (var item in list)
            {
                item.RefreshLv();
            }
        }
    }
}
