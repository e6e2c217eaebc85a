/*
 * Shows a two-choice panel in which each button carries its own label, price, currency and
 * callback. Show opens "MoneyAlert2" and stores these values, InitFace binds btn0/btn1 and the
 * money0/money1 labels, and OnLive writes the message, the title and both prices. Either button
 * runs its own callback, if one was given, and then closes the panel, so the two choices exclude
 * each other.
 */
using UnityEngine;
using UnityEngine.UI;
using component;
using System;

using framework.utils;
using framework.gui;


namespace uihandler {
    public class MoneyAlert2 : Panel {

        private Action call0;
        private Action call1;
        private string msg;
        private string label0;
        private string label1;
        private string titleLabel;
        private int cost0;
        private int currency0;
        private int cost1;
        private int currency1;
        /// <summary>
        /// m0 and btn0 belong to choice 0, and m1 and btn1 to choice 1. A currency code other than
        /// 1, 3 or 4 hides that choice's price label.
        /// </summary>
        private MoneyLabel m0, m1;
        private XButton btn0, btn1;


        private Text txt;
        private Text titleTxt;

        public static void Show(string msg, Action call0, Action call1, string label0, string label1, int cost0,
                int cost1,int currency0,int currency1,string titleLabel=null) {

            // Unlike the one-button alerts, this panel's layer is fixed at Lv10 rather than passed
            // in.
            MoneyAlert2 pa = InitPanel<MoneyAlert2>("MoneyAlert2", LayerDistance.Lv10);
            pa.call0 = call0;
            pa.call1 = call1;
            pa.msg = msg;
            pa.label0 = label0;
            pa.label1 = label1;
            pa.cost0 = cost0;
            pa.cost1 = cost1;
            pa.currency0=currency0;
            pa.currency1=currency1;
            pa.titleLabel = titleLabel;
        }

        protected override void InitFace() {
            this.btn0 = new XButton(Find("btn0"),"", Click0);
            this.btn1 = new XButton(Find("btn1"),"", Click1);
            m0 = new MoneyLabel(Find("money0"),null);
            m1 = new MoneyLabel(Find("money1"), null);
            this.txt=GetChild<Text>("txt");
            this.titleTxt=GetChild<Text>("titleTxt");
            
            this.SetVisible(true,false);
        }

        protected override void OnLive() {
            this.btn0.SetLabel(this.label0);
            this.btn1.SetLabel(this.label1);
            this.txt.text=this.msg;
            this.titleTxt.text=this.titleLabel??framwork.cc.C.c("提示");
            m0.ShowVaule(this.cost0,this.currency0);
            m1.ShowVaule(this.cost1,this.currency1);
           
        }

        private void Click0() {
            if(this.call0 != null) {
                this.call0();
            }
            this.Close();
        }

        private void Click1() {
            if(this.call1 != null) {
                this.call1();
            }
            this.Close();
        }
    }
}
