/*
 * Shows a confirmation panel with a price. Show opens the "MoneyAlert" panel and stores the
 * message, labels, cost, currency and callbacks. InitFace binds the button, the text fields and a
 * MoneyLabel, and OnLive writes the stored values into them. The confirm button runs call and
 * closes the panel only when autoClose is true, so a caller can keep it open; the close action
 * runs cancelCall and then closes.
 */
using UnityEngine;
using UnityEngine.UI;
using component;
using System;
using framework.gui;
using framework.utils;

namespace uihandler {
    public class MoneyAlert : Panel {

        private Action call;
        private Action cancelCall;
        private string msg;
        private string label;
        private string titleLabel;
        private int cost;

        private MoneyLabel m;
        private XButton btn;
        /// <summary>
        /// Currency code handed to MoneyLabel.ShowVaule: 1, 3 and 4 each select an icon, and any
        /// other code hides the price label.
        /// </summary>
        private int currency;
        private Text txt;
        private Text titleTxt;
        private bool autoClose;

        public static void Show(string msg, Action call, Action cancel, string label, int cost,
                int currency=1, string titleLabel=null, MonoWapper.LayerDistance distance = MonoWapper.LayerDistance.Lv10,bool autoClose=true) {

            MoneyAlert pa = InitPanel<MoneyAlert>("MoneyAlert", distance);
            pa.call = call;
            pa.autoClose=autoClose;
            pa.msg = msg;
            pa.label = label;
            pa.cost = cost;
            pa.currency=currency;
            pa.titleLabel = titleLabel;
            pa.cancelCall = cancel;
        }

        protected override void InitFace() {
            this.btn = new XButton(Find("btn0"), "", Click);
            this.m = new MoneyLabel(Find("money"), null);
            this.txt = GetChild<Text>("txt");
            this.titleTxt = GetChild<Text>("titleTxt");
            this.SetVisible(true, false);
        }

        protected override void OnLive() {
            this.btn.SetLabel(this.label);
            this.txt.text = this.msg;
            // A null title falls back to framwork.cc.C.c applied to a fixed string.
            this.titleTxt.text = this.titleLabel??framwork.cc.C.c("提示");

            this.m.ShowVaule(this.cost, this.currency);
        }

        private void Click() {
            if(this.call != null) {
                this.call();
            }
            if(autoClose) {
                this.Close();
            }
        }

        protected override void ClickClose() {
            if(this.cancelCall != null) {
                this.cancelCall();
            }
            this.Close();
        }
    }
}
