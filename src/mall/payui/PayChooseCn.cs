/*
 * Quantity dialog for one charge product. Show opens the panel and stores the product's id,
 * currency format, fee, coin amount and purchase limit, which OnLive later reads to set up the
 * slider and the price text. Moving the slider rewrites the count and the total. The pay button
 * then either sends the count to the WeChat purchase or, on the facebook platform, calls the
 * Google purchase with the product id alone.
 */
using framework.gui;
using framwork.cc;
using UnityEngine.UI;
using uihandler;
using UnityEngine.Events;
using UnityEngine;
using managers.plat;
using managers;

namespace mall.payui {
    public class PayChooseCn : Panel {

        private InputField inputTxt;
        private Text totalTxt;
        private Slider slider;
        private string currency;
        private string rid;
        private int fee;
        private int tongbao;
        private int limitNum;

        /// <summary>
        /// The fields are assigned after InitPanel returns, so they must be in place before OnLive
        /// reads them.
        /// </summary>
        public static void Show(string rid, string currency, int fee, int tongbao, int limitNum) {
            PayChooseCn p = Panel.InitPanel<PayChooseCn>("payChooseCn", MonoWapper.LayerDistance.Lv2);
            p.rid = rid;
            p.currency = currency;
            p.fee = fee;
            p.tongbao = tongbao;
            p.limitNum = limitNum;
        }

        protected override void InitFace() {
            this.SetTitle(C.c("商城"));
            this.SetVisible(true, false);

            //描述
            GetChild<Text>("t0").text = C.c("共计：");
            GetChild<Text>("t1").text = C.c("购买数量");
            this.inputTxt = this.GetChild<InputField>("inputTxt");
            this.totalTxt = this.GetChild<Text>("totalTxt");

            // On this platform the slider is hidden and the input is locked, so the shown count
            // stays at 1.
            if (Plat.facebook.name == "facebook") {
                new uihandler.XButton(this.Find("btnWx"), framwork.cc.C.c("支付"), this.ClickGoogle, null);
                this.slider = this.GetChild<Slider>("slider");
                slider.onValueChanged.AddListener(this.SliderValueChaned);
                slider.gameObject.SetActive(false);
                inputTxt.interactable = false;
            } else {
                new uihandler.XButton(this.Find("btnWx"), framwork.cc.C.c("微信支付"), this.ClickWx, null);
                this.slider = this.GetChild<Slider>("slider");
                slider.onValueChanged.AddListener(this.SliderValueChaned);
            }
        }

        protected override void OnLive() {
            // A limitNum of 0 means no limit here, so the slider tops out at 100.
            if (limitNum == 0) {
                slider.maxValue = 100;
            } else {
                slider.maxValue = limitNum;
            }
            slider.value = 1;
            inputTxt.text = "1";
            GetChild<UnityEngine.UI.Text>("tongbaoTxt").text = string.Format(C.c("{0}金币"), tongbao);
            // currency serves as the format string and fee is in hundredths, so fee 650 shows as
            // "6.5".
            totalTxt.text = string.Format(this.currency, (fee / 100f).ToString("0.##"));
        }

        private void SliderValueChaned(float v) {
            inputTxt.text = Mathf.FloorToInt(v).ToString();
            if (v > slider.maxValue) {
                v = slider.maxValue;
                inputTxt.text = v.ToString();
            }
            // The total is fee times count: fee 600 with v 3 gives 1800 / 100 = "18".
            totalTxt.text = string.Format(currency, (fee * v / 100f).ToString("0.##"));
        }

        private void ClickWx() {
            int count;
            // Non-numeric, zero or negative counts are dropped without a message.
            if (!int.TryParse(inputTxt.text, out count) || count <= 0) {
                return;
            }
            if (limitNum != 0 && count > limitNum) {
                Alert.ShowNotice("购买数量超过限购数");
            } else {
                Proxies.pay.PurchaseWeixin(rid, count);
            }
        }

        private void ClickGoogle() {
            Proxies.pay.PurchaseGoogle(rid);
        }
    }
}
