/*
 * Shows the player's VIP level and the coins still needed to reach the next level, plus a button
 * that hands a fixed value to the goTab callback.
 */
using System;
using UnityEngine;
using uihandler;

namespace mall.ui {
    public class VipBar : UIItem {
        private Transform bg;
        private Transform powerBtn;
        private UnityEngine.UI.Text txt;
        private UnityEngine.UI.Text introTxt;
        private Action<int> goTabFunc;

        public VipBar(Transform transformV, Transform powerBtn, Transform bg, Action<int> goTab) : base(transformV) {
            this.bg = bg;
            goTabFunc = goTab;
            this.powerBtn = powerBtn;
            new XButton(powerBtn, framwork.cc.C.c("查看权限"), ClickBtn, Find("btnTxt"));
            introTxt = GetChild<UnityEngine.UI.Text>("introTxt");
            txt = GetChild<UnityEngine.UI.Text>("txt");
        }

        public void SetVip(int lv, int vtb) {
            txt.text = string.Format("VIP {0}", lv);
            // Looks up the next level's data; null means lv is already the top level.
            var vipData = managers.data.VipData.GetDataByVipLevel(lv + 1);
            if (vipData == null) {
                introTxt.text = framwork.cc.C.c("以达到最高等级");
            } else {
                // The remaining coins are that level's threshold minus vtb, for example 3000 -
                // 1200 = 1800.
                introTxt.text = string.Format(framwork.cc.C.c("再购买{0}金币即可升级到VIP{1}"), vipData.tongbao - vtb, vipData.level);
            }
        }

        private void ClickBtn() {
            goTabFunc(3);
        }

        /// <summary>
        /// bg and powerBtn are passed in separately, so they are toggled here along with the item.
        /// </summary>
        public override void SetActive(bool bl) {
            base.SetActive(bl);
            bg.gameObject.SetActive(bl);
            powerBtn.gameObject.SetActive(bl);
        }
    }
}
