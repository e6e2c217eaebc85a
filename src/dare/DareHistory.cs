/*
 * Lists recent challenge records, each with a watch button that asks the shared DareModel to
 * replay that fight. Show stores the record list and model on the panel. OnLive trims the list to
 * the first ten, grows a pool of DareHistoryItem rows by cloning the template text and button,
 * then fills or hides each row. A row's text and its button sit under different groups, so
 * DareHistoryItem toggles both together.
 */
using System.Collections.Generic;
using dare.model;
using framework.gui;
using framwork.cc;
using managers;
using messages.down;
using UnityEngine;
using uihandler;
using utils;

namespace dare
{
    public class DareHistory : Panel
    {
        /// <summary>
        /// Vertical spacing between rows; row i sits i * 76 below the template, so row 2 sits at
        /// 152.
        /// </summary>
        private const int space = 76;
        private List<DareHistoryItem> items;
        private List<Fsa> texts;

        private Transform btnGroup;
        private Transform txtGroup;
        private Transform baseTxtG;
        private Transform baseBtn;
        private DareModel pm;

        public static void Show(List<Fsa> texts,DareModel pm)
        {
            var panel = InitPanel<DareHistory>("dareHistory", MonoWapper.LayerDistance.Lv2);
            panel.texts = texts;
            panel.pm = pm;
        }

        protected override void InitFace()
        {
            SetTitle(C.c("查看记录"));
            txtGroup = Find("txtGroup");
            btnGroup = Find("btnGroup");

            baseTxtG = txtGroup.GetChild(0);
            baseBtn = btnGroup.GetChild(0);
            items = new List<DareHistoryItem>(10);
            items.Add(new DareHistoryItem(baseTxtG, baseBtn, WatchFight));
        }

        protected override void OnLive()
        {
            SetVisible(true, false);

            // At most ten records are shown; the trimmed list replaces the field.
            if (texts.Count > 10)
            {
                texts = texts.GetRangeList(0, 10);
            }

            // The pool only grows, so rows past the record count stay on later opens and are
            // hidden below.
            for (int i = items.Count; i < texts.Count; i++)
            {
                Transform txt = Object.Instantiate(baseTxtG, baseTxtG.transform.parent, false);
                Transform btn = Object.Instantiate(baseBtn, baseBtn.transform.parent, false);
                Vector3 pos = baseTxtG.localPosition;
                pos.y -= i * space;
                txt.localPosition = pos;
                pos = baseBtn.localPosition;
                pos.y -= i * space;
                btn.localPosition = pos;
                DareHistoryItem item = new DareHistoryItem(txt, btn, WatchFight);
                items.Add(item);
            }

            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];

                if (texts.Count > i)
                {
                    item.Show(texts[i]);
                    // SetActive comes after Show because a row may have been hidden on an earlier
                    // open.
                    item.SetActive(true);
                }
                else
                {
                    item.SetActive(false);
                }
            }
        }

        private void WatchFight(string sid)
        {
            pm.FightWatch(sid);
        }

        protected override void OnDead()
        {

            SetVisible(false, false);
        }
    }

    class DareHistoryItem : UIItem
    {
        private UnityEngine.UI.Text txt;
        private Fsa fsa;
        private Transform btnT;
        private System.Action<string> watchFunc;

        public DareHistoryItem(Transform transformV, Transform btnT,System.Action<string> watch) : base(transformV)
        {
            txt = GetChild<UnityEngine.UI.Text>("txt");
            this.btnT = btnT;
            new XButton(btnT, C.c("观战"), ClickHandler, Find("btnTxt"));

            watchFunc = watch;
        }

        public void Show(Fsa fsa)
        {
            this.fsa = fsa;
            txt.text = Proxies.notice.GetFsa(fsa);
        }

        private void ClickHandler()
        {
            // fsa is set by Show; the button replays the fight whose sid that record carries.
            watchFunc(fsa.sid);
        }

        public override void SetActive(bool bl)
        {
            // The button lives under btnGroup, outside this row's transform, so it must be toggled
            // separately.
            base.SetActive(bl);
            btnT.gameObject.SetActive(bl);
        }

    }
}
